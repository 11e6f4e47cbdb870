/*
 * Holds the two context-menu texts of an "ODElevation" message box, one for executables and one
 * for MSI packages. Serialize writes only the non-empty texts as attributes. DeSerialize reads
 * them from the "ODElevation" child of the element it is given, with absent attributes becoming
 * "".
 */
using System;
using System.Xml.Linq;

namespace CymeTec.MessageBoxes.Data
{
    public class OnDemand_MessageBox
    {
        private string _exeMenuItem = string.Empty;
        private string _msiMenuITem = string.Empty;

        public const string ODElevationMessageElement = "ODElevation";
        public static readonly string ExeMenuItemAttribName = "exeMenuItem";
        public static readonly string MSIMenuItemAttribName = "msiMenuItem";
        
        public string ExeContextMenuItem
        {
            set
            {
                _exeMenuItem = value;
            }
            get
            {
                return _exeMenuItem;
            }
        }

        public string MSIContextMenuItem 
        {
            set
            {
                _msiMenuITem = value;
            }
            get
            {
                return _msiMenuITem;
            }
        }

        /// <summary>
        /// For example, with only ExeContextMenuItem set to "Run elevated", the result is
        /// &lt;ODElevation exeMenuItem="Run elevated" /&gt;. Both empty gives a bare
        /// &lt;ODElevation /&gt;.
        /// </summary>
        public XElement Serialize()
        {
            XElement xElem = new XElement(ODElevationMessageElement);

            if (!String.IsNullOrEmpty(ExeContextMenuItem))
            {
                XAttribute attrib = new XAttribute(ExeMenuItemAttribName, ExeContextMenuItem);
                xElem.Add(attrib);
            }

            if (!String.IsNullOrEmpty(MSIContextMenuItem))
            {
                XAttribute attrib = new XAttribute(MSIMenuItemAttribName, MSIContextMenuItem);
                xElem.Add(attrib);
            }

            return xElem;
        }

        public void DeSerialize(XElement xElement)
        {
            XName XmlMessageBoxName = ODElevationMessageElement;

            // The caller passes the parent element. With no ODElevation child, xElem is null and
            // the following Name check throws a NullReferenceException.
            XElement xElem = xElement.Element(XmlMessageBoxName);
            if (xElem.Name != ODElevationMessageElement)
                throw new Exception("Incorrect Element received");

            // Both properties are overwritten, so any value set before the call is replaced, by ""
            // when its attribute is absent.
            ExeContextMenuItem = LinqHelper.GetAttributeValue(xElem, ExeMenuItemAttribName);
            MSIContextMenuItem = LinqHelper.GetAttributeValue(xElem, MSIMenuItemAttribName);

        }

    }
}
