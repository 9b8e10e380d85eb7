/*
 * Holds a Revit XYZ point together with a boolean flag. Both are public writable fields that the
 * constructor sets once.
 */
using Autodesk.Revit.DB;

namespace ZalvoRo.Revit.FramingExtensions4D.Classes.Framing.Update
{
    public class InersectionResult
    {
        public XYZ Point;
        /// <summary>
        /// No default is applied: the caller must pass this value explicitly.
        /// </summary>
        public bool DoNotDeleteElementCreatedInThisPositionByOpeningProtectionBoxes;


        public InersectionResult(XYZ point, bool doNotDeleteElementCreatedInThisPositionByOpeningProtectionBoxes)
        {
            Point = point;

            DoNotDeleteElementCreatedInThisPositionByOpeningProtectionBoxes = doNotDeleteElementCreatedInThisPositionByOpeningProtectionBoxes;
        }

    }
}
