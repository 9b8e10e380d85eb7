/*
 * Sets up the image tab for the inner sheathing start-to-end connection. It assigns the base
 * class's tag, localized caption, image folder and base image name, then loads the default images.
 */
using ZalvoRo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

namespace ZalvoRo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    public class FreeStartEndInner : MouseMoveChangeImageTabBase
    {
        public FreeStartEndInner()
        {
            TAG = "PartConnectionSettingsTab";
            DisplayName = Ac.Mui.Localization.GetString("globalCaptionStartEndConnectionInnerSheathing");
            // WPF pack URI into this assembly's resources. The trailing backslash leaves the
            // folder path ending in a separator, ready for an image file name.
            BaseImagePath = "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Start-End-Connection-Inner\\";
            BaseImageName = "EndConnectionTree_Tab1";
            SetDefaultImages();
        }
        public void RefreshTabImages(SheathingConfigurationVM settings)
        {

        }
    }
}
