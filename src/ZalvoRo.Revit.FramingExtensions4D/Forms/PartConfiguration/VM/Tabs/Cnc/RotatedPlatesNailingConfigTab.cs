/*
 * Defines the rotated plates tab for the CNC settings, with its own tag, a localized caption
 * defaulting to Rotated Plates and the RotatedPlatesNailing_Tab image name. As in the pads tab,
 * the image folder is set before the caption, and SetDefaultImages runs after both image values
 * are assigned.
 */
using ZalvoRo.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using ZalvoRo.Revit.FramingExtensions4D.Classes.Utils;

namespace ZalvoRo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class RotatedPlatesNailingConfigTab : MouseMoveChangeImageTabBase
    {
        public RotatedPlatesNailingConfigTab()
        {
            TAG = "RotatedPlatesNailingConfigTab";
            BaseImagePath = "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;" +
                            "component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            DisplayName = FramingLocalizationUtils.GetString(
                "globalCaptionRotatedPlatesConfigTab",
                "Rotated Plates");
            BaseImageName = "RotatedPlatesNailing_Tab";

            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }
}
