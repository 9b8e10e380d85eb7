using ZalvoRo.CollectionExtensions;
using ZalvoRo.Wpf.Extensions.Base;

namespace ZalvoRo.CommonControls.LoadFamilies;

public class MultiSelectModelBase<T>
{
    public RelayCommand OkCommand { get; set; }

    public RelayCommand CancelCommand { get; set; }

    /// <summary>
    /// Starts empty so the list exists before the caller fills or replaces it.
    /// </summary>
    public MultiSelectItemsWithColumnCaptions<T> Items { get; set; } = new();
}
