/*
 * Holds a Revit family symbol with a power and length value, and formats all three as one
 * semicolon-separated string.
 */
using Autodesk.Revit.DB;

namespace ZalvoRo.Revit.Extentions.Calculate.Heating
{
    public class RadiatorSymbolInfo
    {
        public FamilySymbol symbol;
        public double Power;
        public double Length;

        public RadiatorSymbolInfo(FamilySymbol symbol, double Power, double Length)
        {
            this.symbol = symbol;
            this.Power = Power;
            this.Length = Length;
        }

        public override string ToString()
        {
            // Requires a non-null symbol; the numbers use the current culture's default
            // formatting.
            return $"symbolId={symbol.Id.ToString()};Power={Power.ToString()};Length={Length.ToString()}";

        }
    }
}
