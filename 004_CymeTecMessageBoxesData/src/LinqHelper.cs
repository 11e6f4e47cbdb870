/*
 * Lookups on LINQ to XML elements that return an empty string instead of null when the child
 * element or attribute is missing.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace CymeTec.MessageBoxes.Data
{
    public static class LinqHelper
    {
        public static string GetElementValue(XElement xElement, string elementName)
        {
            string elementValue = string.Empty;

            IEnumerable<XElement> elements = xElement.Elements();
            foreach (XElement xelem in elements)
            {
                // Every direct child is scanned with no early exit, so with duplicate names the
                // last match's Value wins. Value joins all the descendant text of that child.
                if (xelem.Name == elementName)
                {
                    elementValue = xelem.Value;
                }

            }

            return elementValue;
        }

        public static string GetAttributeValue(XElement xElement, string attributeName)
        {
            string attrbVal = string.Empty;

            XAttribute attributeObj = xElement.Attribute(attributeName);

            if (attributeObj != null)
            {
                attrbVal = attributeObj.Value;
            }

            return attrbVal;
        }

    }
}
