using ZalvoRo.Wpf.Extensions.Base;

namespace ZalvoRo.BimTreeCore.ViewModels.BIM
{
    /// <summary>
    /// View model of the quick-hide pane. The pane calls ViewLoaded itself when the model has no
    /// parent view that does it.
    /// </summary>
    public class QuickHideRepresenterModel : ViewModelBaseWithUIValidation
    {
        public object ParentView { get; set; }
    }
}
