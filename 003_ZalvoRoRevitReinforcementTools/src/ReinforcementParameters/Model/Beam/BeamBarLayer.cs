using ZalvoRo.Common.Model;
using ZalvoRo.Revit.ReinforcementTools.Enums;

namespace ZalvoRo.Revit.ReinforcementTools.ReinforcementParameters.Model.Beam
{
    /// <summary>
    /// A layer of longitudinal bars, spread evenly across the beam's width.
    /// </summary>
    public class BeamBarLayer : IRebarBarType
    {
        public int BarCount { get; set; } = 2;

        public OwnerProperty Owner { get; set; }

        public DisplayModel RebarBarType { get; set; } = new DisplayModel();

        public bool IsRebarReset { get; set; }

        public BeamBarLayer Copy()
        {
            var copy = (BeamBarLayer)MemberwiseClone();
            copy.RebarBarType = new DisplayModel { Name = RebarBarType?.Name };
            return copy;
        }
    }

    /// <summary>
    /// Closed stirrups along the beam, no farther apart than the maximum spacing (feet).
    /// </summary>
    public class BeamStirrups : IRebarBarType
    {
        public double MaxSpacing { get; set; } = 0.5;

        public OwnerProperty Owner { get; set; }

        public DisplayModel RebarBarType { get; set; } = new DisplayModel();

        public bool IsRebarReset { get; set; }

        public BeamStirrups Copy()
        {
            var copy = (BeamStirrups)MemberwiseClone();
            copy.RebarBarType = new DisplayModel { Name = RebarBarType?.Name };
            return copy;
        }
    }
}
