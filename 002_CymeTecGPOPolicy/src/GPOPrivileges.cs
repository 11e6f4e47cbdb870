/*
 * Models a Privileges XML element that has two optional flag attributes, clear and
 * EnablePrivileges, plus a list of Privilege children, each handled by GPOPrivilege. The flags are
 * kept as strings: an empty string counts as unset and is left out of the XML, and the bool
 * properties read and write those same strings through the Utilities converters. Serialize writes
 * the flags first and then each privilege in list order. DeSerialize reads the flags back and
 * appends the children.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

using Fendelor.Security.Utilities;

namespace CymeTec.GPO.Policy
{
    public class GPOPrivileges
    {
        public static readonly string PrivilegesElementName = "Privileges";
        public static readonly string ClearAttribName = "clear";
        public static readonly string EnablePrivilegesAttribName = "EnablePrivileges";
        /// <summary>
        /// This must stay equal to GPOPrivilege.PrivilegeElementName, because children found by
        /// this name are handed to GPOPrivilege.DeSerialize, which throws for any other element
        /// name.
        /// </summary>
        public static readonly string PrivilegeElementName = "Privilege";

        private string _clear = string.Empty;
        private string _enablePrivileges = string.Empty;
        private List<GPOPrivilege> _gpoPrivileges = new List<GPOPrivilege>();
        public List<GPOPrivilege> GPOPrivilegesList
        {
            get
            {
                if (_gpoPrivileges == null)
                {
                    _gpoPrivileges = new List<GPOPrivilege>();
                }
                return _gpoPrivileges;
            }
        }

        public string Clear {
            get { return _clear; }
            set { _clear = value; }
        }

        public string EnablePrivileges {
            get { return _enablePrivileges; }
            set { _enablePrivileges = value; }
        }

        /// <summary>
        /// Both bool properties go through the stored string, so bEnablePrivileges and
        /// EnablePrivileges, and likewise bClear and Clear, always reflect each other.
        /// </summary>
        public bool bEnablePrivileges {
            get { return Utilities.ConvertToBool(this.EnablePrivileges); }
            set { this.EnablePrivileges = Utilities.ConvertToString(value); }
        }

        public bool bClear {
            get { return Utilities.ConvertToBool(this.Clear); }
            set { this.Clear = Utilities.ConvertToString(value); }
        }

        /// <summary>
        /// The result is not added to GPOPrivilegesList, so add it yourself before Serialize can
        /// write it.
        /// </summary>
        public GPOPrivilege NewPrivilege(PrivilegesEnum privilegeEnum)
        {
            return new GPOPrivilege(privilegeEnum);
        }

        public XElement Serialize()
        {
            XElement xElement = new XElement(PrivilegesElementName);
            XAttribute xAttribute;
            // Empty flags are left out, so a fresh instance serializes to a bare Privileges
            // element containing only its children.
            if (!string.IsNullOrEmpty(this.Clear))
            {
                xAttribute = new XAttribute(ClearAttribName, this.Clear);
                xElement.Add(xAttribute);
            }
            if (!string.IsNullOrEmpty(this.EnablePrivileges))
            {
                xAttribute = new XAttribute(EnablePrivilegesAttribName, this.EnablePrivileges);
                xElement.Add(xAttribute);
            }

            foreach (GPOPrivilege gpoPrivilege in this.GPOPrivilegesList)
            {
                xElement.Add(gpoPrivilege.Serialize());
            }
            return xElement;
        }
        public void DeSerialize(XElement xElement)
        {
            if (xElement.Name != PrivilegesElementName)
            {
                throw new Exception("Incorrect Element received");
            }
            // The flags are overwritten from the element, but privileges are appended to the
            // existing list, so reading into a non-empty instance keeps the old entries as well.
            this.Clear = LinqHelper.GetAttributeValue(xElement, ClearAttribName);
            this.EnablePrivileges = LinqHelper.GetAttributeValue(xElement, EnablePrivilegesAttribName);

            IEnumerable<XElement> querys = xElement.Elements(PrivilegeElementName);
            foreach (XElement xPrivlege in querys)
            {
                GPOPrivilege gpoPrivilege = new GPOPrivilege();
                gpoPrivilege.DeSerialize(xPrivlege);
                this.GPOPrivilegesList.Add(gpoPrivilege);
            }
        }
    }
}
