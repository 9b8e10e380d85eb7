/*
 * Holds a Z value, a position name and three offsets as settable properties, with no logic or
 * validation.
 */
using ZalvoRo.Revit.ReinforcementTools.Enums;

namespace ZalvoRo.Revit.ReinforcementTools.ReinforcementCreator.CommonTools
{
    public class ColumnCheckPoint
    {        
        public double MidPtZ { get; set; }
        public PositionName Pos { get; set; }
        public double HorOffset { get; set; }
        public double VerOffset { get; set; }
        public double SideOffset { get; set; }
    }
}
