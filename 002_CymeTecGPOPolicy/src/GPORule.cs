using System;
using System.Xml.Linq;

namespace CymeTec.GPO.Policy
{
    /// <summary>
    /// One rule: name, description and uid on an ApplicationSecurity element, its Properties
    /// (with the permissions and privileges inside them) and the item-level targeting Filters.
    /// </summary>
    public class GPORule
    {
        public static readonly string ApplicationSecurityElementName = "ApplicationSecurity";
        public static readonly string ClsIdAttribName = "clsid";
        public static readonly string NameAttribName = "name";
        public static readonly string DescriptionAttribName = "description";
        public static readonly string UIDAttribName = "uid";

        private string _uid = "{" + Guid.NewGuid().ToString() + "}";
        private string _name = string.Empty;
        private string _description = string.Empty;
        private string _filterXml = string.Empty;
        private GPOProperties _gpoProperties = new GPOProperties();

        public string Uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        /// <summary>
        /// The Filters document as text; empty or null means no targeting.
        /// </summary>
        public string FilterXml
        {
            get { return _filterXml; }
            set { _filterXml = value; }
        }
        public GPOProperties GPOProperties
        {
            get { return _gpoProperties; }
        }
        public GPOPermissions GPOPermissions
        {
            get { return _gpoProperties.GPOPermissions; }
        }
        public GPOPrivileges GPOPrivileges
        {
            get { return _gpoProperties.GPOPrivileges; }
        }

        public XElement Serialize()
        {
            XElement xElement = new XElement(ApplicationSecurityElementName);
            xElement.Add(new XAttribute(ClsIdAttribName, Constants.AppSecClsId));
            xElement.Add(new XAttribute(NameAttribName, Name));
            xElement.Add(new XAttribute(DescriptionAttribName, Description ?? string.Empty));
            xElement.Add(new XAttribute(UIDAttribName, Uid));
            xElement.Add(GPOProperties.Serialize());
            if (!string.IsNullOrEmpty(FilterXml))
            {
                xElement.Add(XElement.Parse(FilterXml));
            }
            return xElement;
        }

        public void DeSerialize(XElement xElement)
        {
            if (xElement.Name != ApplicationSecurityElementName)
            {
                throw new Exception("Incorrect Element received");
            }

            Name = LinqHelper.GetAttributeValue(xElement, NameAttribName);
            Description = LinqHelper.GetAttributeValue(xElement, DescriptionAttribName);
            Uid = LinqHelper.GetAttributeValue(xElement, UIDAttribName);

            XElement xProperties = xElement.Element(GPOProperties.PropertiesElementName);
            if (xProperties != null)
            {
                GPOProperties.DeSerialize(xProperties);
            }
            XElement xFilters = xElement.Element("Filters");
            if (xFilters != null)
            {
                FilterXml = xFilters.ToString();
            }
        }
    }
}
