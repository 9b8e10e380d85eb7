// Stand-in for Revit's geometry types (Autodesk.Revit.DB): points, vectors and bound lines, in
// feet, with the members the add-in calls.
using System;
using System.Globalization;

namespace Autodesk.Revit.DB
{
    public class XYZ
    {
        public static readonly XYZ Zero = new XYZ(0, 0, 0);
        public static readonly XYZ BasisX = new XYZ(1, 0, 0);
        public static readonly XYZ BasisY = new XYZ(0, 1, 0);
        public static readonly XYZ BasisZ = new XYZ(0, 0, 1);

        public XYZ(double x, double y, double z) { X = x; Y = y; Z = z; }
        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public static XYZ operator +(XYZ a, XYZ b) => new XYZ(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        public static XYZ operator -(XYZ a, XYZ b) => new XYZ(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        public static XYZ operator *(XYZ a, double d) => new XYZ(a.X * d, a.Y * d, a.Z * d);
        public static XYZ operator *(double d, XYZ a) => a * d;
        public static XYZ operator /(XYZ a, double d) => new XYZ(a.X / d, a.Y / d, a.Z / d);

        public double GetLength() => Math.Sqrt(X * X + Y * Y + Z * Z);
        public XYZ Normalize() => this / GetLength();
        public double DotProduct(XYZ o) => X * o.X + Y * o.Y + Z * o.Z;
        public XYZ CrossProduct(XYZ o) => new XYZ(Y * o.Z - Z * o.Y, Z * o.X - X * o.Z, X * o.Y - Y * o.X);
        public double DistanceTo(XYZ o) => (this - o).GetLength();
        public bool IsAlmostEqualTo(XYZ o) => IsAlmostEqualTo(o, 1e-9);
        public bool IsAlmostEqualTo(XYZ o, double tolerance) => DistanceTo(o) <= tolerance;

        public override string ToString() =>
            string.Format(CultureInfo.InvariantCulture, "({0:0.#########}, {1:0.#########}, {2:0.#########})", X, Y, Z);
    }

    public abstract class GeometryObject { }

    public abstract class Curve : GeometryObject
    {
        public abstract XYZ GetEndPoint(int index);
        public abstract double Length { get; }
        public bool IsBound => true;
    }

    public class Line : Curve
    {
        readonly XYZ _start;
        readonly XYZ _end;

        Line(XYZ start, XYZ end) { _start = start; _end = end; }

        /// <summary>Like Revit, refuses a line shorter than the application's short-curve tolerance.</summary>
        public static Line CreateBound(XYZ start, XYZ end)
        {
            if (start.DistanceTo(end) < Autodesk.Revit.ApplicationServices.Application.ShortCurveToleranceValue)
            {
                throw new Autodesk.Revit.Exceptions.ArgumentException("Curve length is too small for Revit's tolerance.");
            }
            return new Line(start, end);
        }

        public override XYZ GetEndPoint(int index)
        {
            if (index != 0 && index != 1) throw new ArgumentOutOfRangeException(nameof(index));
            return index == 0 ? _start : _end;
        }

        public override double Length => _start.DistanceTo(_end);
        public XYZ Direction => (_end - _start).Normalize();
        public XYZ Origin => _start;

        public override string ToString() => _start + " - " + _end;
    }
}
