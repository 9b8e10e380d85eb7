using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace ZalvoRo.Revit.ReinforcementTools.Services
{
    /// <summary>
    /// Tells whether the document holds what the reinforcement tools need.
    /// </summary>
    public static class OptionProvider
    {
        public static bool IsRebarShapeFamilyLoaded(Document doc)
        {
            return new FilteredElementCollector(doc).OfClass(typeof(RebarShape)).Any();
        }

        /// <summary>
        /// True when a family type of <paramref name="category"/> is made of concrete.
        /// </summary>
        public static bool IsConcreteStructuralFamilyLoaded(Document doc, BuiltInCategory category)
        {
            return new FilteredElementCollector(doc).OfClass(typeof(FamilySymbol)).OfCategory(category).Cast<FamilySymbol>()
                .Any(s => s.Family?.StructuralMaterialType == StructuralMaterialType.Concrete);
        }
    }
}
