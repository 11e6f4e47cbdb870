/*
 * Represents one privilege entry as a Privilege XML element whose name attribute is the enum
 * member name and whose optional deny attribute is kept as raw text.
 */
using System;
using System.Xml.Linq;

using Fendelor.Security.Utilities;

namespace CymeTec.GPO.Policy
{
    public class GPOPrivilege
    {
        public static readonly string PrivilegeElementName = "Privilege";
        public static readonly string NameAttribName = "name";
        public static readonly string DenyAttribName = "deny";
        private PrivilegesEnum _enum;
        private string _deny = string.Empty;
        /// <summary>
        /// Leaves the privilege at the enum's default value until DeSerialize or PrivilegeEnum sets
        /// it.
        /// </summary>
        public GPOPrivilege()
        {
        }
        public GPOPrivilege(PrivilegesEnum privilegeEnum)
        {
            _enum = privilegeEnum;
        }
        public string Name
        {
            get { return _enum.ToString(); }
            private set
            {
                // Resetting to None first means a missing, null or unknown name gives None instead
                // of keeping an earlier value. For example, name="none" fails the case-sensitive
                // parse and ends as None.
                _enum = PrivilegesEnum.None;
                try
                {
                    _enum = (PrivilegesEnum)Enum.Parse(typeof(PrivilegesEnum), value);
                }
                catch (Exception) { }
            }
        }

        public PrivilegesEnum PrivilegeEnum
        {
            get { return _enum; }
            set { _enum = value; }
        }

        public string Deny
        {
            get { return _deny; }
            set { _deny = value; }
        }

        public XElement Serialize()
        {
            XElement xElement = new XElement(PrivilegeElementName);
            XAttribute xAttribute = new XAttribute(NameAttribName, Name);
            xElement.Add(xAttribute);
            // Deny is written only when it is non-empty, and it is stored and emitted as text
            // without ever being parsed here.
            if ( !string.IsNullOrEmpty(this.Deny))
            {
                xAttribute = new XAttribute(DenyAttribName, Deny);
                xElement.Add(xAttribute);
            }
            return xElement;
        }
        public void DeSerialize(XElement xElement)
        {
            if (xElement.Name != PrivilegeElementName)
            {
                throw new Exception("Incorrect Element received");
            }
            Name = LinqHelper.GetAttributeValue(xElement, NameAttribName);
            this.Deny = LinqHelper.GetAttributeValue(xElement, DenyAttribName);
        }
    }
}
