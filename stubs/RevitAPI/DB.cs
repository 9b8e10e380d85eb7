// Stand-in for Revit's database API (Autodesk.Revit.DB): a CAD host is not rebuilt here. It keeps
// a document's elements in memory, with only the members the add-in and its example host call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Autodesk.Revit.Exceptions
{
    /// <summary>Thrown when the user presses Esc in a pick.</summary>
    public class OperationCanceledException : System.OperationCanceledException
    {
        public OperationCanceledException(string message) : base(message) { }
    }

    public class ArgumentException : System.ArgumentException
    {
        public ArgumentException(string message) : base(message) { }
    }
}

namespace Autodesk.Revit.DB
{
    public enum BuiltInCategory
    {
        INVALID = -1,
        OST_StructuralFraming = -2001320,
        OST_Rebar = -2009000,
        OST_RebarShape = -2009001,
        OST_Levels = -2000240,
        OST_GenericModel = -2000151
    }

    public enum BuiltInParameter { ALL_MODEL_INSTANCE_COMMENTS = -1010106 }

    public enum DisplayUnit { METRIC, IMPERIAL }

    public enum StructuralMaterialType { Undefined, Steel, Concrete, Wood, Other }

    public class ElementId : IEquatable<ElementId>
    {
        public static readonly ElementId InvalidElementId = new ElementId(-1);
        public ElementId(int id) { IntegerValue = id; }
        public ElementId(BuiltInCategory category) { IntegerValue = (int)category; }
        public int IntegerValue { get; }
        public bool Equals(ElementId other) => other is not null && other.IntegerValue == IntegerValue;
        public override bool Equals(object obj) => Equals(obj as ElementId);
        public override int GetHashCode() => IntegerValue;
        public override string ToString() => IntegerValue.ToString(CultureInfo.InvariantCulture);
        public static bool operator ==(ElementId a, ElementId b) => a?.Equals(b) ?? b is null;
        public static bool operator !=(ElementId a, ElementId b) => !(a == b);
    }

    public class ElementSet : IEnumerable<Element>
    {
        readonly List<Element> _elements = new List<Element>();
        public void Insert(Element element) => _elements.Add(element);
        public int Size => _elements.Count;
        public IEnumerator<Element> GetEnumerator() => _elements.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Category
    {
        static readonly Dictionary<BuiltInCategory, string> Names = new Dictionary<BuiltInCategory, string>
        {
            { BuiltInCategory.OST_StructuralFraming, "Structural Framing" },
            { BuiltInCategory.OST_Rebar, "Structural Rebar" },
            { BuiltInCategory.OST_RebarShape, "Rebar Shape" },
            { BuiltInCategory.OST_Levels, "Levels" },
            { BuiltInCategory.OST_GenericModel, "Generic Models" }
        };

        Category(BuiltInCategory category) { BuiltInCategory = category; Id = new ElementId(category); }
        public ElementId Id { get; }
        public string Name => Names.TryGetValue(BuiltInCategory, out var name) ? name : BuiltInCategory.ToString();
        internal BuiltInCategory BuiltInCategory { get; }

        public static Category GetCategory(Document document, BuiltInCategory category) =>
            category == BuiltInCategory.INVALID ? null : new Category(category);
    }

    public enum StorageType { None, Double, String }

    public class Parameter
    {
        double _double;
        string _string;

        internal Parameter(string name, StorageType storageType) { Name = name; StorageType = storageType; }
        public string Name { get; }
        public StorageType StorageType { get; private set; }
        public double AsDouble() => _double;
        public string AsString() => StorageType == StorageType.String ? _string : null;
        public string AsValueString() => StorageType == StorageType.Double ? _double.ToString(CultureInfo.InvariantCulture) : _string;
        public bool Set(double value) { _double = value; StorageType = StorageType.Double; return true; }
        public bool Set(string value) { _string = value; StorageType = StorageType.String; return true; }
    }

    public class Element
    {
        internal readonly Dictionary<string, Parameter> ParameterMap = new Dictionary<string, Parameter>();

        public ElementId Id { get; internal set; }
        public Document Document { get; internal set; }
        public virtual string Name { get; set; }
        public virtual Category Category => null;
        public virtual ElementId GetTypeId() => ElementId.InvalidElementId;
        public Location Location { get; set; }

        public Parameter LookupParameter(string name)
        {
            return ParameterMap.TryGetValue(name, out var p) ? p : null;
        }

        public Parameter get_Parameter(BuiltInParameter parameter)
        {
            string name = parameter == BuiltInParameter.ALL_MODEL_INSTANCE_COMMENTS ? "Comments" : parameter.ToString();
            if (!ParameterMap.TryGetValue(name, out var p))
            {
                p = ParameterMap[name] = new Parameter(name, StorageType.String);
            }
            return p;
        }

        internal Parameter AddParameter(string name, StorageType storageType)
        {
            return ParameterMap[name] = new Parameter(name, storageType);
        }
    }

    public class ElementType : Element
    {
        public virtual string FamilyName => "";
    }

    public class Level : Element
    {
        public double Elevation { get; set; }
        public override Category Category => Category.GetCategory(Document, BuiltInCategory.OST_Levels);
    }

    public class Family : Element
    {
        internal BuiltInCategory CategoryId { get; set; }
        public Category FamilyCategory => Category.GetCategory(Document, CategoryId);
        public StructuralMaterialType StructuralMaterialType { get; internal set; }

        public ISet<ElementId> GetFamilySymbolIds()
        {
            return new HashSet<ElementId>(Document.Elements.OfType<FamilySymbol>().Where(s => s.FamilyId == Id).Select(s => s.Id));
        }
    }

    public class FamilySymbol : ElementType
    {
        internal ElementId FamilyId { get; set; }
        public Family Family => Document.GetElement(FamilyId) as Family;
        public override string FamilyName => Family?.Name ?? "";
        public override Category Category => Family?.FamilyCategory;
    }

    public class FamilyInstance : Element
    {
        internal ElementId SymbolId { get; set; }
        public FamilySymbol Symbol => Document.GetElement(SymbolId) as FamilySymbol;
        public override ElementId GetTypeId() => SymbolId;
        public override string Name { get => Symbol?.Name; set { } }
        public override Category Category => Symbol?.Category;
        public StructuralMaterialType StructuralMaterialType => Symbol?.Family?.StructuralMaterialType ?? StructuralMaterialType.Undefined;
    }

    public class ViewSheet : Element
    {
        public string SheetNumber { get; set; }
    }

    public class Dimension : Element { }

    public class IndependentTag : Element { }

    public class Location { }

    public class LocationCurve : Location
    {
        public LocationCurve(Curve curve) { Curve = curve; }
        public Curve Curve { get; set; }
    }

    /// <summary>Transforms are only stored by the add-in, never computed.</summary>
    public class Transform { }

    public class Rectangle
    {
        public Rectangle(int left, int top, int right, int bottom)
        {
            Left = left; Top = top; Right = right; Bottom = bottom;
        }
        public int Left { get; }
        public int Top { get; }
        public int Right { get; }
        public int Bottom { get; }
    }

    public interface IFamilyLoadOptions
    {
        bool OnFamilyFound(bool familyInUse, out bool overwriteParameterValues);
    }

    public class FilteredElementCollector : IEnumerable<Element>
    {
        IEnumerable<Element> _elements;

        public FilteredElementCollector(Document document)
        {
            _elements = document.Elements.ToList();
        }

        public FilteredElementCollector OfClass(Type type)
        {
            _elements = _elements.Where(type.IsInstanceOfType);
            return this;
        }

        public FilteredElementCollector OfCategory(BuiltInCategory category)
        {
            _elements = _elements.Where(e => e.Category?.BuiltInCategory == category);
            return this;
        }

        public FilteredElementCollector WhereElementIsElementType()
        {
            _elements = _elements.Where(e => e is ElementType);
            return this;
        }

        public FilteredElementCollector WhereElementIsNotElementType()
        {
            _elements = _elements.Where(e => !(e is ElementType));
            return this;
        }

        public IList<Element> ToElements() => _elements.ToList();
        public ICollection<ElementId> ToElementIds() => _elements.Select(e => e.Id).ToList();
        public Element FirstElement() => _elements.FirstOrDefault();
        public IEnumerator<Element> GetEnumerator() => _elements.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
