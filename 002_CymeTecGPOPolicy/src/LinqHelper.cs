using System.Xml.Linq;

namespace CymeTec.GPO.Policy
{
    /// <summary>
    /// Class contains common routines for LINQ 
    /// </summary>
    public static class LinqHelper
    {
        ///<summary>
        /// Function to get the value of an element
        ///</summary>
        public static string GetElementValue(XElement xElement, string elementName)
        {
            string elementValue = string.Empty;

            // Every matching child is visited and the last one wins, so with duplicate children
            // the final value is returned. With no match the result is an empty string.
            foreach (XElement element in xElement.Elements())
            {
                if (element.Name == elementName)
                {
                    elementValue = element.Value;
                }
            }
 
            return elementValue;
        }

        ///<summary>
        /// Function to get the value of an attribute
        ///</summary>
        public static string GetAttributeValue(XElement xElement, string attributeName)
        {
            string attributeValue = string.Empty;

            XAttribute xa = xElement.Attribute(attributeName);
            // A missing attribute gives an empty string, never null.
            if (xa != null)
            {
                attributeValue = xa.Value;
            }

            return attributeValue;
        }

    }
}
