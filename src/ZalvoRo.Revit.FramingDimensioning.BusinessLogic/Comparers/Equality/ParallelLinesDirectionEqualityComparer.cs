using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace ZalvoRo.Revit.FramingDimensioning.BusinessLogic.Comparers.Equality
{
    /// <summary>
    /// Parallel Lines Direction Equality Comparer
    /// </summary>
    public class ParallelLinesDirectionEqualityComparer : IEqualityComparer<Line>
    {
        #region Properties

        /// <summary>
        /// Parallel vector equality comparer
        /// </summary>
        private IEqualityComparer<XYZ> _parallelVectorEqualityComparer;

        #endregion

        #region Constructors

        /// <summary>
        /// Parallel lines direction equality comparer constructor
        /// </summary>
        public ParallelLinesDirectionEqualityComparer()
        {
            // Both members read the field this sets, so it must run before any comparison.
            Initialize();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Initializes this instance.
        /// </summary>
        public void Initialize()
        {
            // Equals and GetHashCode both pass Line.Direction to this one comparer, so lines that
            // compare equal get matching hashes only as far as this comparer keeps its own Equals
            // and GetHashCode in step. A null line is dereferenced before the comparer is reached.
            _parallelVectorEqualityComparer = new ParallelVectorEqualityComparer();
        }

        /// <summary>
        /// Determines whether the direction of the specified lines are parallel.
        /// </summary>
        /// <param name="line1">The first line.</param>
        /// <param name="line2">The second line.</param>
        /// <returns>
        ///   <c>true</c> if the specified lines are parallel; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(Line line1, Line line2) => 
            _parallelVectorEqualityComparer.Equals(line1.Direction, line2.Direction);

        /// <summary>
        /// Gets the hash code.
        /// </summary>
        /// <param name="line">The line.</param>
        /// <returns></returns>
        public int GetHashCode(Line line) => 
            _parallelVectorEqualityComparer.GetHashCode(line.Direction);

        #endregion
    }
}
