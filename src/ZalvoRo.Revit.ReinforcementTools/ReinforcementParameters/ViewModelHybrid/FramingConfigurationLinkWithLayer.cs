/*
 * Two-valued Fixed/Variable choice, each member tagged with a localization key and an English
 * fallback caption.
 */
using ZalvoRo.Wpf.Extensions.Attributes;

namespace ZalvoRo.Revit.ReinforcementTools.ReinforcementParameters.ViewModelHybrid;

public enum FramingConfigurationLinkWithLayer
{
    [LocalizationKey("globalCaptionFixed", "Fixed", "", null)]
    Fixed = 0,

    [LocalizationKey("globalCaptionVariable", "Variable", "", null)]
    Variable = 1
}
