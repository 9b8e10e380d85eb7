using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ZalvoRo.Repository.Repositories.Implementations;

namespace ZalvoRo.Revit.ReinforcementTools.RebarHost
{
    /// <summary>
    /// Which configuration a beam family type uses; kept beside the configurations, per unit system.
    /// </summary>
    public class BeamLink
    {
        public string FamilyName { get; set; }

        public string TypeName { get; set; }

        public string ConfigurationName { get; set; }
    }

    public static class RebarHostTypesConfig
    {
        static XmlRepository<BeamLink> Repository()
        {
            return new XmlRepository<BeamLink>("BeamLinks." + GLOBAL_PARAMETERS.CONF_PREFIX + ".xml");
        }

        public static List<BeamLink> GetAllLinkInfo()
        {
            return Repository().GetAll();
        }

        public static void SaveLinks(List<BeamLink> links)
        {
            Repository().SaveAll(links);
        }

        /// <summary>
        /// The configuration linked to the beam type, or null.
        /// </summary>
        public static string GetConfigurationName(FamilySymbol beamType)
        {
            return GetAllLinkInfo().FirstOrDefault(l => l.FamilyName == beamType.FamilyName && l.TypeName == beamType.Name)?.ConfigurationName;
        }
    }
}
