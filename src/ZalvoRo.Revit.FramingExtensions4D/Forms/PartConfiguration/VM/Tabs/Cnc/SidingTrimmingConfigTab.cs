/*
 * Defines the siding trimming tab for the CNC settings. Its constructor sets the tag, a localized
 * caption with the English default Siding Trimming, and the CNC image folder with the
 * SidingTrimming_Tab image name. SetDefaultImages is called once both image values are assigned;
 * no group-box caption is set.
 */
using ZalvoRo.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using ZalvoRo.Revit.FramingExtensions4D.Classes.Utils;

namespace ZalvoRo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class SidingTrimmingConfigTab : MouseMoveChangeImageTabBase
    {
        public SidingTrimmingConfigTab()
        {
            TAG = "SidingTrimmingConfigTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionSidingTrimming",
                "Siding Trimming");
            BaseImagePath = "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;" +
                            "component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "SidingTrimming_Tab";
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }
}
