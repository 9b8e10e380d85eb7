/*
 * Defines the sheathing nesting tab, a plain TreeViewTabProviderBase rather than an
 * image-switching tab. Its constructor only sets the tag and the tab and group-box captions, each
 * resolved from a localization code and default text that the caller supplies. No image path is
 * set and SetDefaultImages is not called. Like the sheathing nailing tabs, it has no parameterless
 * constructor.
 */
using ZalvoRo.CommonControls.UI.TreeConfiguration.Classes;
using ZalvoRo.CommonControls.UI.TreeConfiguration.Classes.Interfaces;
using ZalvoRo.Revit.FramingExtensions4D.Classes.CNC;
using ZalvoRo.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using ZalvoRo.Revit.FramingExtensions4D.Classes.Utils;
using ZalvoRo.Wpf.Extensions.ObservableCollections;

namespace ZalvoRo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class SheathingNestingConfigTab : TreeViewTabProviderBase
    {
        public SheathingNestingConfigTab(
            string displayNameMlCode,
            string displayNameDefault,
            string groupBoxNameMlCode,
            string groupBoxNameDefault)
        {
            TAG = "SheathingNestingTab";
            DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
            GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);
        }
    }
}
