/*
 * Defines the element identification tab for the CNC settings. Its constructor assigns the tag, a
 * localized caption with an English default text, the CNC image folder and the CNC_Mark_Tab image
 * name. SetDefaultImages is called only after both image values are in place; no group-box caption
 * is set.
 */
using ZalvoRo.Revit.FramingExtensions4D.Classes.Utils;

namespace ZalvoRo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class ElementIdNameConfigTab : MouseMoveChangeImageTabBase
    {
        public ElementIdNameConfigTab()
        {
            TAG = "ElementIdNameConfigTab";
            DisplayName = FramingLocalizationUtils.GetString(
                "globalCaptionElementIdentification",
                "Element Identification");
            BaseImagePath = "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;" +
                            "component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Mark_Tab";
            SetDefaultImages();
        }

        public void RefreshTabImages(SheathingConfigurationVM settings)
        {
        }
    }
}
