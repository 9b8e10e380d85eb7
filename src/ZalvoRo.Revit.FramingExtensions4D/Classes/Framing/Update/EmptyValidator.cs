/*
 * Implements IOpeningCurveValidator by accepting every curve without checking it.
 */
using Autodesk.Revit.DB;

namespace ZalvoRo.Revit.FramingExtensions4D.Classes.Framing.Update {
	public class EmptyValidator : IOpeningCurveValidator {
		/// <summary>
		/// Never reads the curve, so it returns true even for null.
		/// </summary>
		public bool IsCurveValidForFrame(Curve c) => true;
	}
}
