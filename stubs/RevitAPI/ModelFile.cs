// The stand-in's own model and family file format (no Revit format is read):
//   <Model Title="..." Units="Metric|Imperial">
//     <Level Id="1" Name="Level 1" Elevation="0" />
//     <Family Id="2" Name="..." Category="OST_StructuralFraming" Material="Concrete" />
//     <FamilySymbol Id="3" Name="..." Family="2"><Parameter Name="b" Double="0.98" /></FamilySymbol>
//     <FamilyInstance Id="4" Symbol="3" Start="0,0,10" End="20,0,10" />   (no Start/End: no location line)
//     <RebarBarType Id="5" Name="12M" Diameter="0.039" />   <RebarShape Id="6" Name="M_00" />
//     <Rebar Id="7" Host="4" Type="5" Style="Standard"><Line Start="..." End="..." />
//       <Parameter Name="Comments" String="..." /></Rebar>
//   </Model>
// A family file is <Family Category="..." Material="..."><Type Name="..."><Parameter .../></Type></Family>,
// its name taken from the file name. Lengths are feet.
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Autodesk.Revit.DB.Structure;

namespace Autodesk.Revit.DB
{
    internal static class ModelFile
    {
        static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

        public static void Read(Document doc, XElement model)
        {
            doc.DisplayUnitSystem = (string)model.Attribute("Units") == "Imperial" ? DisplayUnit.IMPERIAL : DisplayUnit.METRIC;
            foreach (var x in model.Elements())
            {
                Element e;
                switch (x.Name.LocalName)
                {
                    case "Level": e = new Level { Elevation = Double(x, "Elevation") }; break;
                    case "Family": e = new Family { CategoryId = Category(x), StructuralMaterialType = Material(x) }; break;
                    case "FamilySymbol": e = new FamilySymbol { FamilyId = Id(x, "Family") }; break;
                    case "FamilyInstance":
                        e = new FamilyInstance { SymbolId = Id(x, "Symbol"), Location = x.Attribute("Start") == null ? null : new LocationCurve(Line.CreateBound(Point(x, "Start"), Point(x, "End"))) };
                        break;
                    case "RebarBarType": e = new RebarBarType { BarDiameter = Double(x, "Diameter") }; break;
                    case "RebarShape": e = new RebarShape(); break;
                    case "Rebar":
                        e = new Rebar
                        {
                            HostId = Id(x, "Host"),
                            BarTypeId = Id(x, "Type"),
                            Style = (RebarStyle)Enum.Parse(typeof(RebarStyle), (string)x.Attribute("Style") ?? "Standard"),
                            Curves = x.Elements("Line").Select(l => (Curve)Line.CreateBound(Point(l, "Start"), Point(l, "End"))).ToList()
                        };
                        break;
                    default: throw new FormatException("Unknown model element '" + x.Name.LocalName + "'.");
                }
                e.Id = Id(x, "Id");
                e.Name = (string)x.Attribute("Name");
                ReadParameters(e, x);
                doc.Add(e);
            }
        }

        public static XElement Write(Document doc)
        {
            var model = new XElement("Model", new XAttribute("Title", doc.Title), new XAttribute("Units", doc.DisplayUnitSystem == DisplayUnit.IMPERIAL ? "Imperial" : "Metric"));
            foreach (var e in doc.Elements.OrderBy(e => e.Id.IntegerValue))
            {
                var x = new XElement(e.GetType().Name, new XAttribute("Id", e.Id));
                if (!(e is FamilyInstance) && !(e is Rebar) && e.Name != null) x.Add(new XAttribute("Name", e.Name));
                switch (e)
                {
                    case Level level: x.Add(new XAttribute("Elevation", level.Elevation)); break;
                    case Family family: x.Add(new XAttribute("Category", family.CategoryId), new XAttribute("Material", family.StructuralMaterialType)); break;
                    case FamilySymbol symbol: x.Add(new XAttribute("Family", symbol.FamilyId)); break;
                    case FamilyInstance instance:
                        x.Add(new XAttribute("Symbol", instance.SymbolId));
                        if (instance.Location is LocationCurve location)
                        {
                            x.Add(new XAttribute("Start", Text(location.Curve.GetEndPoint(0))), new XAttribute("End", Text(location.Curve.GetEndPoint(1))));
                        }
                        break;
                    case RebarBarType barType: x.Add(new XAttribute("Diameter", barType.BarDiameter)); break;
                    case Rebar rebar:
                        x.Add(new XAttribute("Host", rebar.HostId), new XAttribute("Type", rebar.BarTypeId), new XAttribute("Style", rebar.Style));
                        x.Add(rebar.Curves.Select(c => new XElement("Line", new XAttribute("Start", Text(c.GetEndPoint(0))), new XAttribute("End", Text(c.GetEndPoint(1))))));
                        break;
                }
                x.Add(e.ParameterMap.Values.Where(p => p.StorageType != StorageType.None).Select(p =>
                    new XElement("Parameter", new XAttribute("Name", p.Name), p.StorageType == StorageType.Double
                        ? new XAttribute("Double", p.AsDouble())
                        : new XAttribute("String", p.AsString() ?? ""))));
                model.Add(x);
            }
            return model;
        }

        /// <summary>Adds a family file's family and types, or updates them when it is loaded again.</summary>
        public static Family ReadFamily(Document doc, XElement file, string name, Family existing, bool overwriteParameterValues)
        {
            var family = existing ?? doc.Create(new Family { Name = name, CategoryId = Category(file), StructuralMaterialType = Material(file) });
            var symbols = new FilteredElementCollector(doc).OfClass(typeof(FamilySymbol)).Cast<FamilySymbol>().Where(s => s.FamilyId == family.Id).ToList();
            foreach (var type in file.Elements("Type"))
            {
                var symbol = symbols.FirstOrDefault(s => s.Name == (string)type.Attribute("Name"));
                if (symbol == null)
                {
                    symbol = doc.Create(new FamilySymbol { Name = (string)type.Attribute("Name"), FamilyId = family.Id });
                }
                else if (!overwriteParameterValues)
                {
                    continue;
                }
                ReadParameters(symbol, type);
            }
            return family;
        }

        static void ReadParameters(Element e, XElement x)
        {
            foreach (var p in x.Elements("Parameter"))
            {
                var name = (string)p.Attribute("Name");
                if (p.Attribute("Double") != null)
                    e.AddParameter(name, StorageType.Double).Set(double.Parse((string)p.Attribute("Double"), Invariant));
                else
                    e.AddParameter(name, StorageType.String).Set((string)p.Attribute("String"));
            }
        }

        static BuiltInCategory Category(XElement x) => (BuiltInCategory)Enum.Parse(typeof(BuiltInCategory), (string)x.Attribute("Category") ?? "INVALID");

        static StructuralMaterialType Material(XElement x) =>
            (StructuralMaterialType)Enum.Parse(typeof(StructuralMaterialType), (string)x.Attribute("Material") ?? "Undefined");

        static ElementId Id(XElement x, string attribute) => new ElementId(int.Parse((string)x.Attribute(attribute), Invariant));

        static double Double(XElement x, string attribute) => double.Parse((string)x.Attribute(attribute), Invariant);

        static XYZ Point(XElement x, string attribute)
        {
            var v = ((string)x.Attribute(attribute)).Split(',').Select(s => double.Parse(s, Invariant)).ToArray();
            return new XYZ(v[0], v[1], v[2]);
        }

        static string Text(XYZ p) => string.Format(Invariant, "{0:R},{1:R},{2:R}", p.X, p.Y, p.Z);
    }
}
