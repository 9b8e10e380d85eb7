/*
 * Sets up the image tab for the outer sheathing start-to-end connection. It fills in the base
 * class's tag, localized caption, image folder and base image name, then loads the default images.
 */
using ZalvoRo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs;

namespace ZalvoRo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.F
{
    public class FreeStartEndOuter : MouseMoveChangeImageTabBase
    {
        public FreeStartEndOuter()
        {
            // Same tag string as the other connection tabs here, so only the caption and images
            // tell these tabs apart.
            TAG = "PartConnectionSettingsTab";
            DisplayName = Ac.Mui.Localization.GetString("globalCaptionStartEndConnectionOuterSheathing");
            BaseImagePath = "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\EndConnection\\Start-End-Connection-Outer\\";
            BaseImageName = "EndConnectionTree_Tab2";
            SetDefaultImages();
        }
        public void RefreshTabImages(SheathingConfigurationVM settings)
        {

        }
    }
}
