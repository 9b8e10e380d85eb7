// Stand-in for the vendor's product library (Ac.Products): reads the product package, its
// components and the installed packages from Ac.Products.package.xml beside this assembly. Its
// licence manager stands in for a licence server and always refuses.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Ac.Products
{
    public class Definition
    {
        public string Id { get; internal set; }
        public string Name { get; internal set; }
    }

    public class ParameterCollection
    {
        readonly Dictionary<string, string> _values;
        internal ParameterCollection(XElement owner)
        {
            _values = owner.Elements("Parameter").ToDictionary(p => (string)p.Attribute("Name"), p => (string)p.Attribute("Value"));
        }

        /// <summary>The parameter's value, or null when the package names no such parameter.</summary>
        public string GetValue(string name) => _values.TryGetValue(name, out var value) ? value : null;
    }

    public class Component
    {
        public Definition Definition { get; } = new Definition();
        public string DisplayName { get; internal set; }
        public ParameterCollection Parameters { get; internal set; }
    }

    public class ComponentCollection : List<Component>
    {
        public Component GetComponent(string id) => this.FirstOrDefault(c => string.Equals(c.Definition.Id, id, StringComparison.OrdinalIgnoreCase));
    }

    public class Package
    {
        public const string FileName = "Ac.Products.package.xml";

        public Definition Definition { get; } = new Definition();
        public ComponentCollection Components { get; } = new ComponentCollection();
        public ParameterCollection Parameters { get; private set; }
        public int VersionMajor { get; private set; }
        public int VersionMinor { get; private set; }
        internal XElement Data { get; private set; }

        /// <summary>The product package, or null when its data file is missing or broken.</summary>
        public static Package Load()
        {
            try
            {
                var data = XElement.Load(Path.Combine(Path.GetDirectoryName(typeof(Package).Assembly.Location), FileName));
                var package = new Package
                {
                    Data = data,
                    Parameters = new ParameterCollection(data),
                    VersionMajor = (int)data.Attribute("VersionMajor"),
                    VersionMinor = (int)data.Attribute("VersionMinor")
                };
                package.Definition.Id = (string)data.Attribute("Id") ?? throw new FormatException("The package has no Id.");
                package.Definition.Name = (string)data.Attribute("Name");
                foreach (var c in data.Elements("Component"))
                {
                    var component = new Component { DisplayName = (string)c.Attribute("DisplayName"), Parameters = new ParameterCollection(c) };
                    component.Definition.Id = (string)c.Attribute("Id");
                    component.Definition.Name = (string)c.Attribute("Name");
                    package.Components.Add(component);
                }
                return package;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is System.Xml.XmlException || ex is FormatException || ex is ArgumentNullException)
            {
                return null;
            }
        }
    }

    public class InstalledComponent
    {
        public string Id { get; internal set; }
    }

    public class InstalledComponentCollection : List<InstalledComponent>
    {
        public InstalledComponent GetInstalledComponent(string id) => this.FirstOrDefault(c => string.Equals(c.Id, id, StringComparison.OrdinalIgnoreCase));
    }

    public abstract class InstalledPackageBase
    {
        public string Id { get; internal set; }
        public string Name { get; internal set; }
        /// <summary>Culture name of the installed language, such as "en".</summary>
        public string Language { get; internal set; }
        public InstalledComponentCollection InstalledComponents { get; } = new InstalledComponentCollection();
    }

    public class InstalledPackage : InstalledPackageBase { }

    public static class InstalledPackageAnalizer
    {
        /// <summary>
        /// The installed package of <paramref name="package"/> that holds the assembly at
        /// <paramref name="assemblyLocation"/> (matched by file name), or null.
        /// </summary>
        public static InstalledPackageBase GetInstalledPackage(Package package, string assemblyLocation)
        {
            string file = Path.GetFileName(assemblyLocation ?? "");
            var data = package?.Data.Elements("InstalledPackage").FirstOrDefault(p =>
                p.Elements("Assembly").Any(a => string.Equals((string)a.Attribute("File"), file, StringComparison.OrdinalIgnoreCase)));
            if (data == null)
            {
                return null;
            }
            var installed = new InstalledPackage { Id = (string)data.Attribute("Id"), Name = (string)data.Attribute("Name"), Language = (string)data.Attribute("Language") };
            installed.InstalledComponents.AddRange(data.Elements("InstalledComponent").Select(c => new InstalledComponent { Id = (string)c.Attribute("Id") }));
            return installed;
        }
    }
}

namespace Ac.Products.Licence
{
    /// <summary>Stands in for the licence server, which cannot be reached here: it always refuses.</summary>
    public static class Manager
    {
        public static bool CheckLicence(Package package, InstalledPackageBase installedPackage, string componentId) => false;
    }
}
