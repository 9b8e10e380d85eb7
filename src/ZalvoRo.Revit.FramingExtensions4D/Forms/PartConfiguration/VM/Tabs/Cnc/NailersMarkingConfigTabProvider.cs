/*
 * Defines the tab captioned from globalCaptionNailersMarking, with the English default Position
 * Marking. Its tag, NailersMarkingConfigTab, drops the Provider suffix of the class name. The
 * constructor then sets the CNC image folder and the NailersMarking_Tab image name before calling
 * SetDefaultImages.
 */
using ZalvoRo.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;
using ZalvoRo.Revit.FramingExtensions4D.Classes.Utils;

namespace ZalvoRo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class NailersMarkingConfigTabProvider : MouseMoveChangeImageTabBase
    {
        public NailersMarkingConfigTabProvider()
        {
            TAG = "NailersMarkingConfigTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionNailersMarking",
                "Position Marking");
            BaseImagePath = "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;" +
                            "component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "NailersMarking_Tab";
            SetDefaultImages();
        }

        public void RefreshTabImages(AdvancedConfigVM settings)
        {
        }
    }
}
