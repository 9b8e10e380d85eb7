
/*
 * Holds plane descriptions as a normal vector plus an origin point, and pairs two such planes as
 * an element's bounding sides; nothing here computes or checks geometry.
 */
namespace ZalvoRo.Revit.FramingExtensions4D.Classes.Framing.Update
{
    public class PlannarFaceData
    {
        private Autodesk.Revit.DB.Transform _t;
        private Autodesk.Revit.DB.XYZ _normal;
        private Autodesk.Revit.DB.XYZ _origin;

        public Autodesk.Revit.DB.XYZ Normal { get => _normal; set => _normal = value; }
        public Autodesk.Revit.DB.XYZ Origin { get => _origin; set => _origin = value; }

        /// <summary>
        /// Stores both values as given, with no null check and no normalising of the normal.
        /// </summary>
        public PlannarFaceData( Autodesk.Revit.DB.XYZ normal, Autodesk.Revit.DB.XYZ origin)
        {
            _normal = normal;
            _origin = origin;
        }
    }

    public class TwoBoundingPlanesOfElement
    {
        private PlannarFaceData _side1;

        private PlannarFaceData _side2;

        public PlannarFaceData Side1 { get => _side1; set => _side1 = value; }
        public PlannarFaceData Side2 { get => _side2; set => _side2 = value; }

        /// <summary>
        /// Assigns through the public setters, and either side may be null.
        /// </summary>
        public TwoBoundingPlanesOfElement( PlannarFaceData pfd1, PlannarFaceData pfd2)
        {
            Side1 = pfd1;
            Side2 = pfd2;
        }

    }
}
