/*
 * Defines the L-connection tab for outer corner, inner sheathing; the constructor assigns the
 * inherited tag, caption, image folder and base name, then calls SetDefaultImages.
 */
namespace ZalvoRo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.L
{
    public class LOutterCornerInnerTabProvider : MouseMoveChangeImageTabBase
    {
        public LOutterCornerInnerTabProvider()
        {
            TAG = "PartConnectionSettingsTab";
            DisplayName = Ac.Mui.Localization.GetString("globalCaptionOuterInnerSheating");
            BaseImagePath =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\L\\Outer-Corner-Inner-Sheating\\";
            BaseImageName = "LConnectionTree_Tab1";

            SetDefaultImages();
        }


        /// <summary>
        /// Takes no action, so the images set by the constructor stay as they are.
        /// </summary>
        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
