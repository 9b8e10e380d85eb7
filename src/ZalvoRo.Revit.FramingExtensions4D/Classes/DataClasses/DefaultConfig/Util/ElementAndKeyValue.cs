/*
 * Holds a Revit element together with a KeyValue, both as public mutable fields set once by the
 * constructor.
 */
using ZalvoRo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;

namespace ZalvoRo.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.Util
{
    public class ElementAndKeyValue
    {
        public Autodesk.Revit.DB.Element Element;
        public ZalvoRo.ElementExtentions.StorageClasses.KeyValue KeyValue;

        /// <summary>
        /// Stores both references as passed, with no null checks, so either field can end up null.
        /// </summary>
        public ElementAndKeyValue(Autodesk.Revit.DB.Element element, ZalvoRo.ElementExtentions.StorageClasses.KeyValue keyValue)
        {
            Element = element;
            KeyValue = keyValue;
        }
    }
}
