using ZalvoRo.Revit.ReinforcementTools.Enums;

namespace ZalvoRo.Revit.ReinforcementTools
{
    /// <summary>
    /// The reinforcement tool the running command belongs to.
    /// </summary>
    public static class GlobalToolHelper
    {
        public static ToolType ToolType { get; set; }
    }
}
