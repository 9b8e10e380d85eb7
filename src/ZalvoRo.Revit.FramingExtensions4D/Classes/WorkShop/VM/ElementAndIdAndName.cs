/*
 * Wraps a Revit element with its id, name and optional sheet number, additional data and assembly
 * name for display. Name and ToString prefix the sheet number only for sheets, while DisplayName
 * always prefixes it.
 */
using Autodesk.Revit.DB;

namespace ZalvoRo.Revit.FramingExtensions4D.Classes.WorkShop.VM {
    public class ElementAndIdAndName {
        private ElementId _elementID;
        private Element _elem;
        private string _name;
        private string _number;
        private string _aditionalData;
        private string _assemblyName;

        public Element Elem {
            get => _elem;
            set => _elem = value;
        }

        public ElementId ElementID {
            get => _elementID;
            set => _elementID = value;
        }

        public string Name {
            get {
                try {
                    // For a sheet with Number "A101" and name "Plans" this gives "A101 - Plans",
                    // and a null Number gives " - Plans". Any exception falls back to the plain
                    // name.
                    if (Elem != null && Elem is ViewSheet) {
                        return Number + " - " + _name;
                    }
                } catch {
                    // ignored
                }

                return _name;
            }
            set => _name = value;
        }

        public ElementAndIdAndName(Element e) {
            // With a null element, every field stays null.
            if (e != null) {
                Elem = e;
                ElementID = e.Id;
                Name = e.Name;
            }
        }

        /// <summary>
        /// The id and name are used as given and are not checked against the element.
        /// </summary>
        public ElementAndIdAndName(Element e, ElementId elementId, string name) {
            Elem = e;
            this.ElementID = elementId;
            this.Name = name;
        }

        public string Number {
            get => _number;
            set => _number = value;
        }

        public string AditionalData {
            get => _aditionalData;
            set => _aditionalData = value;
        }

        public string AssemblyName {
            get => _assemblyName;
            set => _assemblyName = value;
        }

        public string DisplayName {
            get {
                return this.Number + " - " + this._name;
            }
        }

        /// <summary>
        /// Chosen over the Element overload only when the argument's static type is ViewSheet; it
        /// is the only constructor that sets Number.
        /// </summary>
        public ElementAndIdAndName(ViewSheet fs) {
            if (fs != null) {
                Elem = fs;
                ElementID = fs.Id;
                Name = fs.Name;
                Number = fs.SheetNumber;
            }
        }

        public override string ToString() {
            return Name;
        }
    }
}
