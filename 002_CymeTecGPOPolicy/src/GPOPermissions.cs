/*
 * Holds a list of groups and converts it to and from a Permissions XML element, with each Group
 * child produced and read by the group's own serialization.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

using Fendelor.Security.Utilities;

namespace CymeTec.GPO.Policy
{
    public class GPOPermissions
    {
        public static readonly  string PermissionsElementName = "Permissions";
        public static readonly string GroupElementName = "Group";
        private List<GPOGroup> _gpoGroups = new List<GPOGroup>();

        public List<GPOGroup> GPOGroups
        {
            get
            {
                if (_gpoGroups == null)
                {
                    _gpoGroups = new List<GPOGroup>();
                }
                return _gpoGroups;
            }
        }

        /// <summary>
        /// The new group is not added to GPOGroups, so the caller must add it before Serialize will
        /// write it.
        /// </summary>
        public GPOGroup NewGroup(string name)
        {
            return new GPOGroup(name);
        }

        public XElement Serialize()
        {
            XElement xElement = new XElement(PermissionsElementName);
            foreach (GPOGroup gpoGroup in this.GPOGroups)
            {
                xElement.Add(gpoGroup.Serialize());
            }
            return xElement;
        }

        public void DeSerialize(XElement xElement)
        {
            if (xElement.Name != PermissionsElementName)
            {
                throw new Exception("Incorrect Element received");
            }

            // Only direct Group children are read and other children are ignored. Groups are
            // appended rather than replaced, so reading twice into one instance doubles the list.
            IEnumerable<XElement> querys = xElement.Elements(GroupElementName);
            foreach (XElement xGroup in querys)
            {
                GPOGroup gpoGroup = new GPOGroup();
                gpoGroup.DeSerialize(xGroup);
                this.GPOGroups.Add(gpoGroup);
            }
        }
    }
}
