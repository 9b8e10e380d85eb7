using ZalvoRo.Wpf.Extensions.Base;

namespace ZalvoRo.CommonControls.LoadFamilies;

public class MultiSelcectModel<T> : MultiSelectModelBase<T>
{
    public RelayCommand LoadAdditionalTypesCommand { get; set; }
       
    public RelayCommand NewFamiliesHelpCommand { get; set; }

    public bool OverwriteParameters { get; set; }

    /// <summary>
    /// Created empty so catalog entries can be added without a null check.
    /// </summary>
    public CustomItems CustomItems { get; set; } = new();
}
