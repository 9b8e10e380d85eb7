using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using ZalvoRo.Revit.ReinforcementTools.ReinforcementParameters.Model.Beam;
using ZalvoRo.Wpf.Extensions.Base;

namespace ZalvoRo.Revit.ReinforcementTools.RebarHost
{
    public class BeamLinkViewModel : ViewModelBase
    {
        #region Constructors
        /// <summary>
        /// One row per structural framing type of the document, showing its current link.
        /// </summary>
        public BeamLinkViewModel(Document doc, string title, List<BeamLink> links)
        {
            Title = title;
            ConfigurationNames = new[] { "" }.Concat(BeamReinforcementConfiguration.Repository().GetAll().Select(c => c.Name)).ToList();
            Links = new FilteredElementCollector(doc).OfClass(typeof(FamilySymbol)).OfCategory(BuiltInCategory.OST_StructuralFraming).Cast<FamilySymbol>()
                .Select(s => new BeamLink
                {
                    FamilyName = s.FamilyName,
                    TypeName = s.Name,
                    ConfigurationName = links.FirstOrDefault(l => l.FamilyName == s.FamilyName && l.TypeName == s.Name)?.ConfigurationName ?? ""
                })
                .OrderBy(l => l.FamilyName).ThenBy(l => l.TypeName).ToList();

            // Links of types this document does not hold are kept as they are.
            OkCommand = new RelayCommand(_ =>
            {
                RebarHostTypesConfig.SaveLinks(links.Where(l => !Links.Any(r => r.FamilyName == l.FamilyName && r.TypeName == l.TypeName))
                    .Concat(Links.Where(r => !string.IsNullOrEmpty(r.ConfigurationName))).ToList());
                CloseView(true);
            });
            CancelCommand = new RelayCommand(_ => CloseView(false));
        }
        #endregion Constructors

        #region Properties
        public string Title { get; }

        public List<string> ConfigurationNames { get; }

        /// <summary>
        /// The rows; a row without configuration name is not linked.
        /// </summary>
        public List<BeamLink> Links { get; }

        public RelayCommand OkCommand { get; }
        public RelayCommand CancelCommand { get; }
        #endregion Properties
    }
}
