/*
 * Plain data classes for XML serialization: a KeyDataFile holds KeyData entries, each carrying
 * key, search and comment text plus name/value PropertyData pairs, while KeyNote links notes
 * upward through a parent reference.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ZalvoRo.Revit.Extentions.KeyNotes
{
    public class KeyData
    {
        [XmlElement]
        public string Key = "";

        [XmlElement]
        public string SearcString = "";

        [XmlElement]
        public string Comment = "";

        /// <summary>
        /// Without an attribute, XmlSerializer writes this list as one wrapping element around its
        /// items.
        /// </summary>
        public List<PropertyData> Properties = new List<PropertyData>();
    }

    public class KeyDataFile
    {
        [XmlElement]
        public List<KeyData> Elements = new List<KeyData>();
 
    }

    public class PropertyData
    {
        [XmlAttribute]
        public string PropertyName = "";

        [XmlAttribute]
        public string PropertyValue = "";

        public PropertyData(string PropertyName, string PropertyValue)
        {
            this.PropertyName = PropertyName;
            this.PropertyValue = PropertyValue;
        }

        /// <summary>
        /// XmlSerializer needs this parameterless constructor to create instances when
        /// deserializing.
        /// </summary>
        public PropertyData()
        {        
        }
    }

    public class KeyNote
    {
        public string Key;
        public string Note;
        /// <summary>
        /// The constructor stores any parent passed in, null included.
        /// </summary>
        public KeyNote Parent;

        public KeyNote(string key, string note, KeyNote parent)
        {
            Key = key;
            Note = note;
            Parent = parent;
        }
    }
}
