using Autodesk.Revit.DB;

namespace ZalvoRo.Geometry
{
    public static class LineUtils
    {
        /// <summary>
        /// Revit's short-curve tolerance (feet); set from the application when a command starts.
        /// </summary>
        public static double ShortCurveTolerance = 0.00256;

        /// <summary>
        /// Lines are equal when their start points and their end points lie within the short-curve
        /// tolerance of each other.
        /// </summary>
        public static bool AreLinesEqual(Line x, Line y)
        {
            if (x == null || y == null)
            {
                return ReferenceEquals(x, y);
            }
            return CurveUtils.GetEndPoint(x, 0).IsAlmostEqualTo(CurveUtils.GetEndPoint(y, 0), ShortCurveTolerance)
                && CurveUtils.GetEndPoint(x, 1).IsAlmostEqualTo(CurveUtils.GetEndPoint(y, 1), ShortCurveTolerance);
        }
    }
}
