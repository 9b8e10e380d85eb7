/*
 * Decides from two segment counts whether exactly one segment exists across both sides. The counts
 * are fixed at construction and only read by the check.
 */
namespace ZalvoRo.Revit.FramingExtensions4D.Classes.Framing.Update
{
    public class LeftRightManager
    {
        int _leftSegmentsCount;
        int _rightSegmentsCount;

        public LeftRightManager(int leftSegmentsCount, int rightSegmentsCount)
        {
            _leftSegmentsCount = leftSegmentsCount;
            _rightSegmentsCount = rightSegmentsCount;
        }

        public bool IsTopOrBottomSegmentSingleOne()
        {
            try
            {

                // Only the pairs (1,0) and (0,1) return true; for example, (1,1) or (2,0) fall
                // through to false.
                if (_leftSegmentsCount == 1 && _rightSegmentsCount == 0)
                {
                    return true;

                }
                else if (_leftSegmentsCount == 0 && _rightSegmentsCount == 1)
                {
                    return true;
                }
            }
            catch
            {
            }

            // This is reached for every other pair, including (0,0) and negative counts.
            return false;
        }
    }
}
