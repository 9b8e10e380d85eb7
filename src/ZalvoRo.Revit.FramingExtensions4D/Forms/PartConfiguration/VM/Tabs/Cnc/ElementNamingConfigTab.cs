/*
 * Defines a second element identification tab whose constructor sets the same tag, caption code,
 * image folder and image name as ElementIdNameConfigTab, then calls SetDefaultImages. It differs
 * from that class only in that its RefreshTabImages accepts an AdvancedConfigVM, so TAG alone does
 * not tell the two apart.
 */
using ZalvoRo.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using ZalvoRo.Revit.FramingExtensions4D.Classes.Utils;

namespace ZalvoRo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class ElementNamingConfigTab : MouseMoveChangeImageTabBase
    {
        public ElementNamingConfigTab()
        {
            TAG = "ElementIdNameConfigTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionElementIdentification",
                "Element Identification");
            BaseImagePath =
                "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Mark_Tab";
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }
}
