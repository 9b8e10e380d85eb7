// Stand-in for Revit's reinforcement API (Autodesk.Revit.DB.Structure): bar types, shapes and
// rebar made from curves, which store their host, bar type, style and curves.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.Structure
{
    public enum RebarStyle { Standard = 0, StirrupTie = 1 }

    public enum RebarHookOrientation { Right = -1, Left = 1 }

    public class RebarBarType : ElementType
    {
        /// <summary>Bar diameter, in feet.</summary>
        public double BarDiameter { get; set; }
        public override Category Category => Category.GetCategory(Document, BuiltInCategory.OST_Rebar);
    }

    public class RebarHookType : ElementType { }

    public class RebarShape : ElementType
    {
        public override Category Category => Category.GetCategory(Document, BuiltInCategory.OST_RebarShape);
    }

    public class Rebar : Element
    {
        internal ElementId HostId { get; set; }
        internal ElementId BarTypeId { get; set; }
        internal IList<Curve> Curves { get; set; }

        public RebarStyle Style { get; internal set; }
        public override Category Category => Category.GetCategory(Document, BuiltInCategory.OST_Rebar);
        public override string Name { get => (Document.GetElement(BarTypeId) as RebarBarType)?.Name; set { } }
        public ElementId GetHostId() => HostId;
        public override ElementId GetTypeId() => BarTypeId;

        /// <summary>The bar's centre line, as it was made (the stand-in has no hooks or bends).</summary>
        public IList<Curve> GetCenterlineCurves(bool adjustForSelfIntersection, bool suppressHooks, bool suppressBendRadius) => Curves.ToList();

        /// <summary>
        /// Makes one bar from connected curves, hosted by <paramref name="host"/>. Hooks are not
        /// modelled; the curves must join end to start.
        /// </summary>
        public static Rebar CreateFromCurves(Document doc, RebarStyle style, RebarBarType barType, RebarHookType startHook, RebarHookType endHook,
            Element host, XYZ norm, IList<Curve> curves, RebarHookOrientation startHookOrient, RebarHookOrientation endHookOrient,
            bool useExistingShapeIfPossible, bool createNewShape)
        {
            if (doc == null || barType == null || host == null || curves == null || curves.Count == 0)
            {
                throw new Autodesk.Revit.Exceptions.ArgumentException("A document, a bar type, a host and curves are needed.");
            }
            for (int i = 1; i < curves.Count; i++)
            {
                if (!curves[i - 1].GetEndPoint(1).IsAlmostEqualTo(curves[i].GetEndPoint(0), 1e-6))
                {
                    throw new Autodesk.Revit.Exceptions.ArgumentException("The curves are not connected.");
                }
            }
            return doc.Create(new Rebar { HostId = host.Id, BarTypeId = barType.Id, Style = style, Curves = curves.ToList() });
        }
    }
}
