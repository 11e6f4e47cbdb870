/*
 * Describes one group entry, made of a name, a remove setting and a SID, and maps it to and from a
 * Group XML element with three attributes. Serialize always writes all three attributes, and
 * DeSerialize reads them back by key after checking the element name.
 */
using System;
using System.Xml.Linq;

namespace CymeTec.GPO.Policy
{
    public class GPOGroup
    {
        public static readonly string GroupElementName = "Group";
        public static readonly string NameAttribName = "name";
        public static readonly string RemoveAttribName = "remove";
        public static readonly string SidAttribName = "sid";
        // Private fields
        private string _name = String.Empty;
        private string _remove = String.Empty;
        private string _sid = String.Empty;

        // Public properties
        public string Name { get { return _name; } set { _name = value; } }
        /// <summary>
        /// Remove is kept as a string and written as is; no true or false parsing happens here.
        /// </summary>
        public string Remove { get { return _remove; } set { _remove = value; } }
        public string Sid { get { return _sid; } set { _sid = value; } }

        public GPOGroup()
        {
            
        }

        /// <summary>
        /// A null name is stored as given, and Serialize then throws when it builds the name
        /// attribute.
        /// </summary>
        public GPOGroup(string name)
        {
            _name = name;
        }

        // Public methods
        public XElement Serialize()
        {
            var groupElem = new XElement(GroupElementName);
            var nameAttrib = new XAttribute(NameAttribName, Name);
            groupElem.Add(nameAttrib);
            
            var removeAttrib = new XAttribute(RemoveAttribName, Remove);
            groupElem.Add(removeAttrib);

            var sidAttrib = new XAttribute(SidAttribName, Sid);
            groupElem.Add(sidAttrib);

            return groupElem;
        }

        public void DeSerialize(XElement xElement)
        {
            // Assert that this is a GPOGroup element
            if (xElement.Name != GroupElementName )
            {
                // The name is compared as an XName with no namespace, so only a Group element
                // outside any namespace passes.
                throw new Exception("Incorrect Element received");
            }

            Name = LinqHelper.GetAttributeValue(xElement, NameAttribName);
            Remove = LinqHelper.GetAttributeValue(xElement, RemoveAttribName);
            Sid = LinqHelper.GetAttributeValue(xElement, SidAttribName);
        }
    }
}
