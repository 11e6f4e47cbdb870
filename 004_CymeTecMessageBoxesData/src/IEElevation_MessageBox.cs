/*
 * Holds the title, status bar and navigation bar texts for an IE elevation box and maps them to
 * and from an IEElevation XML element. Serialize adds an attribute only for a non-empty text.
 * DeSerialize looks up the IEElevation child of the element passed in and reassigns all three
 * properties from its attributes.
 */
using System;
using System.Xml.Linq;

namespace CymeTec.MessageBoxes.Data
{
    public class IEElevation_MessageBox
    {
        public static readonly string TitleAttribName = "title";
        /// <summary>
        /// Must equal the "IEElevation" literal in GPOMessageBox's switches, which route both
        /// creation and lookup of this box.
        /// </summary>
        public const string IEElevationMessageElement = "IEElevation";
        public static readonly string StatusBarAttribName = "statusBar";
        public static readonly string NavigationBarAttribName = "navigationBar";
        
        private string _title = string.Empty;
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        private string _statusBar = string.Empty;
        public string StatusBar
        {
            get { return _statusBar; }
            set { _statusBar = value; }
        }

        private string _navigationBar = string.Empty;
        public string NavigationBar
        {
            get { return _navigationBar; }
            set { _navigationBar = value; }
        }


        /// <summary>
        /// Attributes are written in the order title, statusBar, navigationBar. For example, only
        /// StatusBar "Elevated" gives &lt;IEElevation statusBar="Elevated" /&gt;.
        /// </summary>
        public XElement Serialize()
        {
            XElement xAppLaunchelement = new XElement(IEElevationMessageElement);

            //Title
            if (!string.IsNullOrEmpty(Title))
            {
                XAttribute xTitle = new XAttribute(TitleAttribName,Title);
                xAppLaunchelement.Add(xTitle);
            }

            //Status
            if (!string.IsNullOrEmpty(StatusBar))
            {
                XAttribute xStatusBar = new XAttribute(StatusBarAttribName, StatusBar);
                xAppLaunchelement.Add(xStatusBar);
            }

            //Navigation
            if (!string.IsNullOrEmpty(NavigationBar))
            {
                XAttribute xNavigationBar = new XAttribute(NavigationBarAttribName, NavigationBar);
                xAppLaunchelement.Add(xNavigationBar);
            }

            return xAppLaunchelement;
        }


        public void DeSerialize(XElement xElement)
        {
            XName xName = IEElevationMessageElement;
            // Finds the direct child with this name. If there is none, Element returns null and
            // the Name access below throws a NullReferenceException before the name check.
            XElement xELAppLaunch = xElement.Element(xName);
            if (xELAppLaunch.Name != IEElevationMessageElement)
                throw new Exception("Incorrect Element received");

            Title = LinqHelper.GetAttributeValue(xELAppLaunch, TitleAttribName);
            StatusBar = LinqHelper.GetAttributeValue(xELAppLaunch, StatusBarAttribName);
            NavigationBar = LinqHelper.GetAttributeValue(xELAppLaunch, NavigationBarAttribName);
        }
    }
}
