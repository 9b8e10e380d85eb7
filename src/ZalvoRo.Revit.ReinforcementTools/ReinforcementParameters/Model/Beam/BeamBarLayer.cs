using ZalvoRo.Common.Model;
using ZalvoRo.Revit.ReinforcementTools.Enums;

namespace ZalvoRo.Revit.ReinforcementTools.ReinforcementParameters.Model.Beam
{
    /// <summary>
    /// Bars of one rebar bar type, chosen by its name.
    /// </summary>
    public abstract class BeamBars : IRebarBarType
    {
        public OwnerProperty Owner { get; set; }

        public DisplayModel RebarBarType { get; set; } = new DisplayModel();

        public bool IsRebarReset { get; set; }

        protected T CopyBars<T>() where T : BeamBars
        {
            var copy = (T)MemberwiseClone();
            copy.RebarBarType = new DisplayModel { Name = RebarBarType?.Name };
            return copy;
        }
    }

    /// <summary>
    /// A layer of longitudinal bars, spread evenly across the beam's width.
    /// </summary>
    public class BeamBarLayer : BeamBars
    {
        public int BarCount { get; set; } = 2;

        public BeamBarLayer Copy()
        {
            return CopyBars<BeamBarLayer>();
        }
    }

    /// <summary>
    /// Closed stirrups along the beam, no farther apart than the maximum spacing (feet).
    /// </summary>
    public class BeamStirrups : BeamBars
    {
        public double MaxSpacing { get; set; } = 0.5;

        public BeamStirrups Copy()
        {
            return CopyBars<BeamStirrups>();
        }
    }
}
