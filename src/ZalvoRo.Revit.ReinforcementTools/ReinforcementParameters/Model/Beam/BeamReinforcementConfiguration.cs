using System.Collections.Generic;
using System.Linq;
using ZalvoRo.Repository.Repositories.Implementations;

namespace ZalvoRo.Revit.ReinforcementTools.ReinforcementParameters.Model.Beam
{
    /// <summary>
    /// How a beam is reinforced: longitudinal bars in a top and a bottom layer (either may be
    /// absent) and stirrups, all inside the cover. Lengths are feet.
    /// </summary>
    public class BeamReinforcementConfiguration
    {
        public string Name { get; set; } = "";

        public double Cover { get; set; }

        public BeamBarLayer TopLayer { get; set; }

        public BeamBarLayer BottomLayer { get; set; }

        public BeamStirrups Stirrups { get; set; } = new BeamStirrups();

        /// <summary>
        /// The configurations of the current unit system (GLOBAL_PARAMETERS.CONF_PREFIX).
        /// </summary>
        public static XmlRepository<BeamReinforcementConfiguration> Repository()
        {
            return new XmlRepository<BeamReinforcementConfiguration>("BeamReinforcementConfigurations." + GLOBAL_PARAMETERS.CONF_PREFIX + ".xml");
        }

        public static BeamReinforcementConfiguration Find(string name)
        {
            return Repository().GetAll().FirstOrDefault(c => c.Name == name);
        }

        public BeamReinforcementConfiguration Copy(string name)
        {
            var copy = (BeamReinforcementConfiguration)MemberwiseClone();
            copy.Name = name;
            copy.TopLayer = TopLayer?.Copy();
            copy.BottomLayer = BottomLayer?.Copy();
            copy.Stirrups = Stirrups?.Copy();
            return copy;
        }
    }
}
