using System;
using System.Xml;

namespace CymeTec.Common
{
    public class ObjectPicker
    {
        /// <summary>
        /// Shows the ObjectPicker windows
        /// </summary>
        /// <param name="pHandle">The parent windows</param>
        /// <param name="pQuery">Parameter to show the windows</param>
        /// <returns>The return in XML Format</returns>
        public XmlDocument ShowDialogEx(int pHandle, string pQuery, string strCaption)
        {
            apmBrowser clsVar = new apmBrowser();
            // The last two arguments are passed as empty strings.
            IXMLDOMDocument pDocument = clsVar.ShowBrowserEx(pHandle, GetBehaviours(pQuery),
                GetBrowserType(pQuery), strCaption, "", "");

            XmlDocument ObjReturn = new XmlDocument();
            // When the browser returns null, an empty XmlDocument with no root is returned rather
            // than null, so callers must check DocumentElement.
            if (pDocument != null)
                ObjReturn.LoadXml(pDocument.xml);

            clsVar = null;
            return ObjReturn;
        }

        /// <summary>
        /// Shows the Variable selector from local variable
        /// </summary>
        /// <param name="pHandle">The parent window</param>
        /// <param name="wantVariableName">If TRUE that needs to return the variable name</param>
        /// <param name="resolveCheckBox">If TRUE Shows the resolver checkbox if FALSE this shows only the variable without checkbox</param>
        /// <returns>Return the selected variable</returns>
        public XmlDocument ShowVariableSelector(int pHandle, bool wantVariableName, bool resolveCheckBox)
        {
            apmBrowser clsVar = new apmBrowser(); //the ActiveX is called
            IXMLDOMDocument pDocument = clsVar.ShowVariableSelectorBrowserEx(pHandle, wantVariableName, resolveCheckBox);
            XmlDocument ObjReturn = new XmlDocument();
            // As in ShowDialogEx, a null result gives an empty document instead of null.
            if (pDocument != null)
                ObjReturn.LoadXml(pDocument.xml);
            clsVar = null;
            return ObjReturn;
        }

        /// <summary>
        /// Verify if the string is supported by this class
        /// </summary>
        /// <param name="pQuery">The string</param>
        /// <returns>Return the selected behavior</returns>
        private Behaviors GetBehaviours(string pQuery)
        {
            // pQuery must be non-null; matching ignores case, so "User" and "USER" both select the
            // user behaviour. Any other value throws ArgumentException before the browser opens.
            switch (pQuery.ToLower())
            {
                case "domain":
                    return Behaviors.DontWalkOUs | Behaviors.OneLevelOnly;

                case "secgroup":
                    return Behaviors.DontWalkOUs | Behaviors.OneLevelOnly;

                case "user":
                    return Behaviors.DontWalkOUs | Behaviors.OneLevelOnly;

                case "cname":
                    return Behaviors.DontWalkOUs | Behaviors.OneLevelOnly;

                case "site":
                    return Behaviors.DontWalkOUs | Behaviors.OneLevelOnly;
                
                // Organisational units are the only case that leaves out DontWalkOUs, so the
                // browser can walk into OUs here.
                case "orgunit":
                    return Behaviors.OneLevelOnly;

                // Folders leave out OneLevelOnly, so the folder tree can be browsed below the
                // first level.
                case "folders":
                    return Behaviors.DontWalkOUs;

                default:
                    throw new ArgumentException("Behaviors not found!");
            }
        }

        /// <summary>
        /// Verify if the string is supported by this class
        /// </summary>
        /// <param name="pQuery">The string</param>
        /// <returns>Return the BrowserType</returns>
        private BrowserType GetBrowserType(string pQuery)
        {
            // This must accept the same keys as GetBehaviours, because ShowDialogEx calls both
            // with one pQuery; a key added to only one of them throws for that query.
            switch (pQuery.ToLower())
            {
                case "domain":
                    return BrowserType.BROWSE_DOMAIN;

                case "secgroup":
                    // These flags are combined with bitwise OR, so each BrowserType value must be
                    // a separate bit for the mix to keep all three sources.
                    return BrowserType.BROWSE_LOCAL_GROUPS |
                     BrowserType.BROWSE_AZMAN | BrowserType.BROWSE_DOMAIN_GROUPS;

                case "user":
                    return BrowserType.BROWSE_LOCAL_USERS | BrowserType.BROWSE_DOMAIN_USERS | BrowserType.BROWSE_AZMAN_USERS;

                case "cname":
                    return BrowserType.BROWSE_COMPUTER;

                case "site":
                    return BrowserType.BROWSE_DOMAIN | BrowserType.BROWSE_SITE;

                case "orgunit":
                    return BrowserType.BROWSE_OU;

                case "folders":
                    return BrowserType.BROWSE_FILE_SYSTEM;

                default:
                    throw new ArgumentException("BrowserType not found!");
        }
        }

        /// <summary>
        /// Returns the SID of the user
        /// </summary>
        /// <param name="Domain">The Domain of the User</param>
        /// <param name="UserName">The Name of the User</param>
        /// <param name="Tipo">The type of object to resolve</param>
        /// <returns>SID of the user</returns>
        public string ResolveToSID(string Domain, string UserName, int Tipo)
        {
            // Only 1 (user) and 2 (group) are accepted; any other value throws ArgumentException.
            if (Tipo == 1)
            {
                return ResolveSID.Resolve(Domain, UserName,
                    ResolveSID.SID_NAME_USE.SidTypeUser);
            }
            else if (Tipo == 2)
            {
                return ResolveSID.Resolve(Domain, UserName,
                    ResolveSID.SID_NAME_USE.SidTypeGroup);
            }
            else
                throw new ArgumentException("SID_NAME_USE not valid!");
        }
    }
}
