/*
 * Maps one command-line entry to and from a CommandLine XML element. The element has name and path
 * attributes, an optional args attribute, then one Permission child per SID and one Privilege
 * child per privilege name. Serialize builds the element from the current properties, and
 * DeSerialize fills the properties from a given element; both walk the children in list order.
 * CommandLinesOS calls both methods for each entry it holds, so this class defines the innermost
 * level of the command XML format.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;

namespace CymeTec.GPO.Policy.CommandLine
{
    public class CommandLine
    {
        public static readonly string CommandLineElementName = "CommandLine";
        /// <summary>
        /// The same "name" key serves both the CommandLine element itself and each Privilege child,
        /// where it holds the privilege name instead of the entry name.
        /// </summary>
        public static readonly string NameAttribName = "name";
        public static readonly string PathAttribName = "path";
        public static readonly string ArgsAttribName = "args";
        public static readonly string PermissionElementName = "Permission";
        public static readonly string PrivilegeElementName = "Privilege";
        public static readonly string SidAttribName = "sid";

        private string _name = String.Empty;
        private string _path = String.Empty;
        private string _args = String.Empty;
        /// <summary>
        /// Both lists start empty, and the getters below replace a null assigned through a setter
        /// with a new empty list, so code reading the properties never gets null.
        /// </summary>
        private List<string> _permissionSids = new List<string>();
        private List<string> _privilegeNames = new List<string>();

        public string Name { get { return _name; } set { _name = value; } }
        public string Path { get { return _path; } set { _path = value; } }
        public string Args { get { return _args; } set { _args = value; } }

        public List<string> PermissionSids
        {
            get
            {
                if (_permissionSids == null)
                {
                    _permissionSids = new List<string>();
                }
                return _permissionSids;
            }
            set
            {
                _permissionSids = value;
            }
        }

        public List<string> PrivilegeNames
        {
            get
            {
                if (_privilegeNames == null)
                {
                    _privilegeNames = new List<string>();
                }
                return _privilegeNames;
            }
            set
            {
                _privilegeNames = value;
            }
        }

        public XElement Serialize()
        {
            var commandLineElem = new XElement(CommandLineElementName);
            
            // XAttribute throws ArgumentNullException on a null value, so Name and Path must not
            // be null when Serialize runs; empty strings are written as empty attributes.
            var nameAttrib = new XAttribute(NameAttribName, Name);
            commandLineElem.Add(nameAttrib);

            var pathAttrib = new XAttribute(PathAttribName, Path);
            commandLineElem.Add(pathAttrib);
            // Args is the one optional attribute. For example, Args "" produces an element with
            // only name and path, while Args "/q" adds args="/q".
            if (!string.IsNullOrEmpty(Args))
            {
                var argsAttrib = new XAttribute(ArgsAttribName, Args);
                commandLineElem.Add(argsAttrib);
            }

            // All Permission children come before all Privilege children.
            foreach (string sid in PermissionSids)
            {
                var permissionElem = new XElement(PermissionElementName);
                var permissionAttrib = new XAttribute(SidAttribName, sid);
                permissionElem.Add(permissionAttrib);
                commandLineElem.Add(permissionElem);
            }

            foreach (string privilege in PrivilegeNames)
            {
                var privilegeElem = new XElement(PrivilegeElementName);
                var privilegeAttrib = new XAttribute(NameAttribName, privilege);
                privilegeElem.Add(privilegeAttrib);
                commandLineElem.Add(privilegeElem);
            }

            return commandLineElem;
        }

        public void DeSerialize(XElement xElement)
        {
            // Assert that this is a CommandLine element
            if (xElement.Name != CommandLineElementName)
            {
                // The string converts to an XName with no namespace, so a CommandLine element that
                // sits in an XML namespace is also rejected here.
                throw new Exception("Incorrect Element received");
            }

            Name = LinqHelper.GetAttributeValue(xElement, NameAttribName);
            Path = LinqHelper.GetAttributeValue(xElement, PathAttribName);
            Args = LinqHelper.GetAttributeValue(xElement, ArgsAttribName);

            // Only direct children are read, and matches are appended to the existing lists, so
            // deserializing into an object that already holds entries keeps the old ones and adds
            // the new ones after them.
            IEnumerable<XElement> permissionEles = xElement.Elements(PermissionElementName);

            foreach (var permissionEle in permissionEles)
            {
                PermissionSids.Add(LinqHelper.GetAttributeValue(permissionEle, SidAttribName));
            }

            IEnumerable<XElement> privilegeEles = xElement.Elements(PrivilegeElementName);

            foreach (var privilegeEle in privilegeEles)
            {
                PrivilegeNames.Add(LinqHelper.GetAttributeValue(privilegeEle, NameAttribName));
            }
        }
    }
}
