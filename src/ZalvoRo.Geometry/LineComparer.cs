using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace ZalvoRo.Geometry
{
    /// <summary>
    ///     Comparer used to compare lines
    /// </summary>
    public class LineComparer : IEqualityComparer<Line>
    {
        /// <summary>
        /// Compare two lines
        /// </summary>
        public bool Equals(Line x, Line y)
        {
            return LineUtils.AreLinesEqual(x, y);
        }

        /// <summary>
        /// Compute a hashcode for a line
        /// </summary>
        /// <param name="obj">Line whose hashcode to compute</param>
        public int GetHashCode(Line obj)
        {
            try
            {
                // Hashes the text of end point 0 followed by end point 1, so the hash depends on
                // end point order and on how points format as text.
                return (CurveUtils.GetEndPoint(obj, 0).ToString() + CurveUtils.GetEndPoint(obj, 1).ToString()).GetHashCode();
            }
            catch
            {
            }
            // Reached only when reading an end point throws; the line object's own hash is used
            // instead.
            return obj.GetHashCode();
        }
    }
}
