/*
 * Defines the inner and outer sheathing tabs for the division profile page. Both use the tag
 * DivisionProfileTab and the sheathing layout image folder. The inner tab takes the inner
 * sheathing caption and Sheathing_LayoutTree_Tab1, and the outer tab takes the outer caption and
 * Sheathing_LayoutTree_Tab2. Each calls SetDefaultImages once its image path and name are
 * assigned.
 */
using ZalvoRo.Revit.FramingExtensions4D.Classes.Utils;

namespace ZalvoRo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Layout
{
    public class DivisionProfileInnerTabProvider : MouseMoveChangeImageTabBase
    {
        public DivisionProfileInnerTabProvider()
        {
            TAG = "DivisionProfileTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionInnerSheating", "");
            BaseImagePath = "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
            BaseImageName = "Sheathing_LayoutTree_Tab1";
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }

    /// <summary>
    /// Shares its tag with the inner provider; only the caption code and image name set the two
    /// apart.
    /// </summary>
    public class DivisionProfileOuterTabProvider : MouseMoveChangeImageTabBase
    {
        public DivisionProfileOuterTabProvider()
        {
            TAG = "DivisionProfileTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionOuterSheating", "");
            BaseImagePath = "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\SheathingLayout\\";
            BaseImageName = "Sheathing_LayoutTree_Tab2";
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
