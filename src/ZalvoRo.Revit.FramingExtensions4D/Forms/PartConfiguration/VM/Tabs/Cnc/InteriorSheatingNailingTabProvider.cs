/*
 * Defines the interior and exterior sheathing nailing tabs, which differ only in their tag. Each
 * constructor takes a localization code and a default text for the tab caption, and another pair
 * for the group-box caption, and resolves both pairs through FramingLocalizationUtils.GetString.
 * It then points at the CNC image folder with the shared CNC_Nailing_Tab1 image name and calls
 * SetDefaultImages last.
 */
using ZalvoRo.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using ZalvoRo.Revit.FramingExtensions4D.Classes.Utils;

namespace ZalvoRo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class InteriorSheatingNailingTab : MouseMoveChangeImageTabBase
    {
        /// <summary>
        /// With no parameterless constructor this type cannot be the T of TreeConfigTabBuilder,
        /// which creates tabs through Activator.CreateInstance; it must be built directly with its
        /// four caption arguments.
        /// </summary>
        public InteriorSheatingNailingTab(
            string displayNameMlCode,
            string displayNameDefault,
            string groupBoxNameMlCode,
            string groupBoxNameDefault)
        {
            TAG = "InteriorSheatingNailingTab";
            DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
            GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);
            BaseImagePath = "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;" +
                            "component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Nailing_Tab1";
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }

    public class ExteriorSheatingNailingTab : MouseMoveChangeImageTabBase
    {
        public ExteriorSheatingNailingTab(
            string displayNameMlCode,
            string displayNameDefault,
            string groupBoxNameMlCode,
            string groupBoxNameDefault)
        {
            // The captions come from the caller, so two exterior tabs can show different text
            // while sharing this one tag.
            TAG = "ExteriorSheatingNailingTab";
            DisplayName = FramingLocalizationUtils.GetString(displayNameMlCode, displayNameDefault);
            GroupBoxDisplayName = FramingLocalizationUtils.GetString(groupBoxNameMlCode, groupBoxNameDefault);
            BaseImagePath = "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;" +
                            "component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Nailing_Tab1";
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }
}
