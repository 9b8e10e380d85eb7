/*
 * Holds the line, references, direction and category of one dimension measurement, with the
 * directions for sloped structural framing kept as separate properties. The constructor starts it
 * with empty reference collections and a zero direction, while MeasureLine stays unset until a
 * caller assigns it.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using ZalvoRo.Geometry.Extensions;
using  static ZalvoRo.Revit.FramingDimensioning.BusinessLogic.Measure.Enums;

namespace  ZalvoRo.Revit.FramingDimensioning.BusinessLogic.Measure {
    public class MeasurementBase {
        public XYZ RealMeasurementDirectionInSlopedStrFraming { get; set; }
        public XYZ PerpendicularToRealMeasurementDirectionInSlopedStrFraming { get; set; }
        public bool FlipDimension { get; set; }
        public virtual Line    MeasureLine { get; set; }
        public virtual ReferenceArray References {  get; set; }
        public virtual  Dictionary<string, Reference> DuplicateReferences { get; set; }
        public virtual XYZ Direction { get; set; }
        public MeasurementCategory MeasurementCategoryType { get; set; }
        
        public  string Tag { get; set; }

        public MeasurementBase() {
            Initialize();
        }

        private void Initialize() {
            References = new ReferenceArray();
            DuplicateReferences = new  Dictionary<string, Reference>();
            Direction = XYZ.Zero;
        }

        /// <summary>
        /// Assigns the line returned by the MoveTo extension back to MeasureLine, so that line has
        /// to be set first.
        /// </summary>
        public virtual void MoveTo(XYZ point) {
            MeasureLine = MeasureLine.MoveTo( point);
        }

        /// <summary>
        /// True only for the Sloped category; every other category gives false.
        /// </summary>
        public bool IsSlopedStrFraming() {
            return MeasurementCategoryType == MeasurementCategory.Sloped;
        }
    }
}
