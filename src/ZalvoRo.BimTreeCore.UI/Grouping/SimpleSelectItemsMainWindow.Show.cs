using ZalvoRo.Wpf.Extensions.Base;

namespace ZalvoRo.BimTreeCore.UI.Grouping
{
    public partial class SimpleSelectItemsMainWindow
    {
        /// <summary>
        /// Shows <paramref name="content"/> as a modal dialog run by <paramref name="viewModel"/>;
        /// true when the view model closed it with OK.
        /// </summary>
        public static bool ShowView(ViewModelBase viewModel, object content, string title)
        {
            var window = new SimpleSelectItemsMainWindow { DataContext = viewModel, Content = content, Title = title };
            viewModel.Close += window.CloseView;
            return window.ShowDialog() == true;
        }
    }
}
