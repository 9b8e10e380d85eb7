/*
 * Defines the CNC nailing tab. The constructor sets its tag and takes both the tab caption and the
 * group-box caption from the same localization code. It then points the image base at the CNC tab
 * images folder and calls SetDefaultImages once the image path and name are set.
 */
using ZalvoRo.Revit.FramingExtensions4D.Classes.Utils;

namespace ZalvoRo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs.Cnc
{
    public class CncNailingTab : MouseMoveChangeImageTabBase
    {
        public CncNailingTab()
        {
            TAG = "CncNailingTab";
            DisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing", "");
            GroupBoxDisplayName = FramingLocalizationUtils.GetString("globalCaptionSheathingCncNailing", "");
            BaseImagePath = "pack://application:,,,/ZalvoRo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images\\Tabs\\CNC\\";
            BaseImageName = "CNC_Nailing_Tab1";
            SetDefaultImages();
        }
    }
}
