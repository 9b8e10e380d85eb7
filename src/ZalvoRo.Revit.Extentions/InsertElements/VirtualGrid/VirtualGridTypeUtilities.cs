/*
 * Classifies a family symbol as a supply, return or sprinkler virtual grid by comparing string
 * values of its type parameters, checking supply first, then return, then sprinkler.
 */
using Autodesk.Revit.DB;
using ZalvoRo.ElementUtils;

namespace ZalvoRo.Revit.Extentions.InsertElements.VirtualGrid;

public static class VirtualGridTypeUtilities
{
    public static VirtualGridType GetGridType(FamilySymbol? gridFs)
    {
        if (gridFs != null)
        {
            // Each check has its own try block, so an exception in one lookup skips only that
            // check and the next one still runs.
            try
            {
                var parClassification = gridFs.GetParameter(GlobalParametersVG.VirtualGridClassificationTypeParameter);
                if (parClassification != null && parClassification.AsString() == GlobalParametersVG.VirtualGridSubComponentParameterValueSupply)
                    return VirtualGridType.Supply;
            }
            catch { }

            try
            {
                var parClassification = gridFs.GetParameter(GlobalParametersVG.VirtualGridClassificationTypeParameter);
                if (parClassification != null && parClassification.AsString() == GlobalParametersVG.VirtualGridSubComponentParameterValueReturn)
                    return VirtualGridType.Return;
            }
            catch { }

            try
            {
                // Sprinkler is read from a different parameter than supply and return.
                var parClassification = gridFs.GetParameter(GlobalParametersVG.VirtualGridSubComponentParameter);
                if (parClassification != null && parClassification.AsString() == GlobalParametersVG.VirtualGridSubComponentParameterValueSprinkler)
                    return VirtualGridType.Sprinkler;
            }
            catch { }
        }

        // A null symbol, or one matching none of the three values, is treated as return.
        return VirtualGridType.Return;
    }
}
