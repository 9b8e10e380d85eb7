using ZalvoRo.Wpf.Extensions.Base;

namespace ZalvoRo.CommonControls.LoadFamilies;

/// <summary>
/// One file the user may choose, by its display name; BrowseCommand picks another file for it.
/// </summary>
public class MultiSelectItemWithBrowseCommandModel : ViewModelBase
{
    private string _displayName;

    /// <summary>
    /// Notifies, so the row shows the name of a re-browsed file.
    /// </summary>
    public string DisplayName
    {
        get => _displayName;
        set
        {
            _displayName = value;
            OnPropertyChanged();
        }
    }

    public string Path { get; set; }

    public bool IsSelected { get; set; }

    public RelayCommand BrowseCommand { get; set; }
}
