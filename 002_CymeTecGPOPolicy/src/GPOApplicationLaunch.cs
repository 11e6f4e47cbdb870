/*
 * Holds the text settings for an application launch prompt and maps them to and from an
 * ApplicationLaunch XML element with ten string attributes. Serialize always writes all ten, empty
 * or not, and DeSerialize reads the same ten keys back, so the attribute name constants are the
 * contract between the two methods. Every value is kept as a plain string, including authenticate
 * and justification, with no parsing or validation.
 */
using System.Xml.Linq;
using System;

namespace CymeTec.GPO.Policy
{
    public class GPOApplicationLaunch
    {
        /// <summary>
        /// Several of these keys are also used by other classes. For example, title, cancelBtn,
        /// messageBody and header also appear on the BlockedActiveX and BlockedApplication
        /// elements.
        /// </summary>
        public static readonly string ApplicationLaunchElementName = "ApplicationLaunch";
        public static readonly string TitleAttribName = "title";
        public static readonly string CancelBtnAttribName = "cancelBtn";
        public static readonly string OkBtnAttribName = "okBtn";
        public static readonly string DisplayProgramPublisherAttribName = "displayProgramPublisher";
        public static readonly string DisplayProgramPathAttribName = "displayProgramPath";
        public static readonly string DisplayProgramNameAttribName = "displayProgramName";
        public static readonly string JustificationAttribName = "justification";
        public static readonly string AuthenticateAttribName = "authenticate";
        public static readonly string MessageBodyAttribName = "messageBody";
        public static readonly string HeaderAttribName = "header";

        // Private fields

        private string _title = String.Empty;
        /// <summary>
        /// Each field starts as an empty string, so a new object serializes to ten empty attributes
        /// instead of failing.
        /// </summary>
        private string _cancelBtn = String.Empty;
        private string _okBtn = String.Empty;
        private string _displayProgramPublisher = String.Empty;
        private string _displayProgramPath = String.Empty;
        private string _displayProgramName = String.Empty;
        private string _justification = String.Empty;
        private string _authenticate = String.Empty;
        private string _messageBody = String.Empty;
        private string _header = String.Empty;

        // Public properties

        public string Title { get { return _title; } set { _title = value; } }
        public string CancelBtn { get { return _cancelBtn; } set { _cancelBtn = value; } }
        public string OkBtn { get { return _okBtn; } set { _okBtn = value; } }
        public string DisplayProgramPublisher { get { return _displayProgramPublisher; } set { _displayProgramPublisher = value; } }
        public string DisplayProgramPath { get { return _displayProgramPath; } set { _displayProgramPath = value; } }
        public string DisplayProgramName { get { return _displayProgramName; } set { _displayProgramName = value; } }
        public string Justification { get { return _justification; } set { _justification = value; } }
        /// <summary>
        /// Authenticate and Justification are stored exactly as given; this class neither parses
        /// them into flags nor checks their values.
        /// </summary>
        public string Authenticate { get { return _authenticate; } set { _authenticate = value; } }
        public string MessageBody { get { return _messageBody; } set { _messageBody = value; } }
        public string Header { get { return _header; } set { _header = value; } }


        // Public methods
        public XElement Serialize()
        {
            // Attributes are added in a fixed order, title first and header last. XML attribute
            // order carries no meaning, so DeSerialize does not depend on it.
            var appLaunchElem = new XElement(ApplicationLaunchElementName);
            
            // A null property value makes the XAttribute constructor throw ArgumentNullException,
            // so no property may be set to null before serializing.
            var titleAttrib = new XAttribute(TitleAttribName, Title);
            appLaunchElem.Add(titleAttrib);

            var cancelBtnAttrib = new XAttribute(CancelBtnAttribName, CancelBtn);
            appLaunchElem.Add(cancelBtnAttrib);

            var okBtnAttrib = new XAttribute(OkBtnAttribName, OkBtn);
            appLaunchElem.Add(okBtnAttrib);

            var displayProgPubAttrib = new XAttribute(DisplayProgramPublisherAttribName, DisplayProgramPublisher);
            appLaunchElem.Add(displayProgPubAttrib);

            var displayProgPathAttrib = new XAttribute(DisplayProgramPathAttribName, DisplayProgramPath);
            appLaunchElem.Add(displayProgPathAttrib);

            var displayProgNameAttrib = new XAttribute(DisplayProgramNameAttribName, DisplayProgramName);
            appLaunchElem.Add(displayProgNameAttrib);


            var justifyAttrib = new XAttribute(JustificationAttribName, Justification);
            appLaunchElem.Add(justifyAttrib);

            var authAttrib = new XAttribute(AuthenticateAttribName, Authenticate);
            appLaunchElem.Add(authAttrib);

            var messageBodyAttrib = new XAttribute(MessageBodyAttribName, MessageBody);
            appLaunchElem.Add(messageBodyAttrib);

            var headAttrib = new XAttribute(HeaderAttribName, Header);
            appLaunchElem.Add(headAttrib);

            return appLaunchElem;
        }

        public void DeSerialize(XElement xElement)
        {
            // Assert that this is an ApplicationLaunch element
            if (xElement.Name != ApplicationLaunchElementName)
            {
                // The name is compared as an XName with no namespace, so an ApplicationLaunch
                // element in a namespace is rejected as well.
                throw new Exception("Incorrect Element received");
            }

            // Each property is overwritten from its own attribute independently. What LinqHelper
            // returns for an absent attribute decides the value left in that property.
            Title = LinqHelper.GetAttributeValue(xElement, TitleAttribName);
            CancelBtn = LinqHelper.GetAttributeValue(xElement, CancelBtnAttribName);
            OkBtn = LinqHelper.GetAttributeValue(xElement, OkBtnAttribName);
            DisplayProgramPublisher = LinqHelper.GetAttributeValue(xElement, DisplayProgramPublisherAttribName);
            DisplayProgramPath = LinqHelper.GetAttributeValue(xElement, DisplayProgramPathAttribName);
            DisplayProgramName = LinqHelper.GetAttributeValue(xElement, DisplayProgramNameAttribName);
            Justification = LinqHelper.GetAttributeValue(xElement, JustificationAttribName);
            Authenticate = LinqHelper.GetAttributeValue(xElement, AuthenticateAttribName);
            MessageBody = LinqHelper.GetAttributeValue(xElement, MessageBodyAttribName);
            Header = LinqHelper.GetAttributeValue(xElement, HeaderAttribName);
        }
    }
}
