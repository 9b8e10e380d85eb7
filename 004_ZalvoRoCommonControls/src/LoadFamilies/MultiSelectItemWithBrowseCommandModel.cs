using ZalvoRo.Wpf.Extensions.Base;

namespace ZalvoRo.CommonControls.LoadFamilies;

/// <summary>
/// One file the user may choose, by its display name; BrowseCommand picks another file for it.
/// </summary>
public class MultiSelectItemWithBrowseCommandModel
{
    public string DisplayName { get; set; }

    public string Path { get; set; }

    public bool IsSelected { get; set; }

    public RelayCommand BrowseCommand { get; set; }
}
