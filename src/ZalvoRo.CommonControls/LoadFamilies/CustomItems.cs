using System.Collections.Generic;
using Ac.Mui;

namespace ZalvoRo.CommonControls.LoadFamilies;

public class CustomItems
{
    /// <summary>
    /// Looked up once when the instance is created, not on each read.
    /// </summary>
    public string DisplayColumnCaption { get; set; } = Localization.GetString("globalCaptionCompanyCatalogName");

    public List<MultiSelectItemWithBrowseCommandModel> Items { get; set; } = new();
}
