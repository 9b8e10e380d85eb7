/*
 * Defines the pads tab for the CNC settings, with a localized caption and the PadsNailing_Tab
 * image name. The constructor assigns the CNC image folder before the caption. SetDefaultImages
 * still comes last, after BaseImagePath and BaseImageName both hold this tab's values.
 */
using ZalvoRo.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using ZalvoRo.Revit.FramingExtensions4D.Classes.Utils;

namespace ZalvoRo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class PadsNailingConfigTab : MouseMoveChangeImageTabBase
    {
        public PadsNailingConfigTab()
        {
            TAG = "PadsNailingConfigTab";
            BaseImagePath = "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;" +
                            "component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            DisplayName = FramingLocalizationUtils.GetString(
                "globalCaptionPadsConfigTab",
                "Pads");
            BaseImageName = "PadsNailing_Tab";

            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }
}
