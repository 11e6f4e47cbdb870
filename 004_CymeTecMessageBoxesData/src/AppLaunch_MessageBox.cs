/*
 * Holds the texts for an application-launch message box and converts them to and from an XML
 * element named ApplicationLaunch, with each text stored as one attribute. Serialize builds a new
 * element and writes only the properties that are neither null nor empty, so an unset text leaves
 * no attribute behind. DeSerialize works in the other direction, but it expects the parent that
 * contains the ApplicationLaunch element rather than that element itself. This matches how
 * GPOMessageBox nests the element under its BTMessage root. Every property starts as an empty
 * string, so a new instance serializes to a bare element with no attributes.
 */
using System;
using System.Xml.Linq;

namespace CymeTec.MessageBoxes.Data
{
    public class AppLaunch_MessageBox
    {
        /// <summary>
        /// This text is also the MessageType string that GPOMessageBox switches on to pick this
        /// class. The literal there and this constant have to stay equal, or the box is created
        /// under one name and looked up under another.
        /// </summary>
        public const string AppLaunchMessageElement = "ApplicationLaunch"; //ApplicationLaunch
        /// <summary>
        /// Serialize and DeSerialize both use these name fields, so renaming one changes the XML
        /// format in both directions at once. XML written under the previous name would then not be
        /// read into that property.
        /// </summary>
        public static readonly string HeaderAttribName = "header";
        public static readonly string TitleAttribName = "title";
        public static readonly string LogoAttribName = "logo";
        public static readonly string MessageBodyAttribName = "messageBody";
        public static readonly string PromptAuthenticationAttribName = "authenticate";
        public static readonly string PromptJustificationAttribName = "justification";
        public static readonly string DisplayProgramNameAttribName = "displayProgramName";
        public static readonly string DisplayProgramPublisherAttribName = "displayProgramPublisher";
        public static readonly string DisplayProgramPathAttribName = "displayProgramPath";
        public static readonly string OKBtnAttribName = "okBtn";
        public static readonly string CancelBtnAttribName = "cancelBtn";

        /// <summary>
        /// Each backing field starts as string.Empty rather than null. A property that is never
        /// assigned therefore fails Serialize's emptiness check and produces no attribute.
        /// </summary>
        private string _title = string.Empty;
        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        private string _header = string.Empty;
        public string Header
        {
            get { return _header; }
            set { _header = value; }
        }

        private string _logo = string.Empty;
        public string Logo
        {
            get { return _logo; }
            set { _logo = value; }
        }

        private string _messageBody = string.Empty;
        public string MessageBody
        {
            get { return _messageBody; }
            set { _messageBody = value; }
        }

        /// <summary>
        /// This is kept as free text, not as a flag. Serialize copies whatever non-empty string it
        /// holds, and nothing here parses or validates it.
        /// </summary>
        private string _promptAuthentication = string.Empty;
        public string PromptAuthentication
        {
            get { return _promptAuthentication; }
            set { _promptAuthentication = value; }
        }

        private string _promptJustification = string.Empty;
        public string PromptJustification
        {
            get { return _promptJustification; }
            set { _promptJustification = value; }
        }

        private string _displayProgramName = string.Empty;
        public string DisplayProgramName
        {
            get { return _displayProgramName; }
            set { _displayProgramName = value; }
        }

        private string _displayProgramPublisher = string.Empty;
        public string DisplayProgramPublisher
        {
            get { return _displayProgramPublisher; }
            set { _displayProgramPublisher = value; }
        }

        private string _displayProgramPath = string.Empty;
        public string DisplayProgramPath
        {
            get { return _displayProgramPath; }
            set { _displayProgramPath = value; }
        }

        private string _okBtn = string.Empty;
        public string OKBtn
        {
            get { return _okBtn; }
            set { _okBtn = value; }
        }


        private string _cancelBtn = string.Empty;
        public string CancelBtn
        {
            get { return _cancelBtn; }
            set { _cancelBtn = value; }
        }


        /// <summary>
        /// Each call builds a new, unattached element, which lets the caller add it to another
        /// tree. Attributes appear in the order of the checks below, which differs from the
        /// property order: path is written before publisher. For example, Title "Run?" and OKBtn
        /// "Yes" with everything else empty give &lt;ApplicationLaunch title="Run?" okBtn="Yes"
        /// /&gt;.
        /// </summary>
        public XElement Serialize()
        {

            XElement xAppLaunchelement = new XElement(AppLaunchMessageElement);

            // Title
            if (!string.IsNullOrEmpty(Title))
            {
                XAttribute xTitle = new XAttribute(TitleAttribName, Title);
                xAppLaunchelement.Add(xTitle);
            }

            //ApoHeader
            if (!string.IsNullOrEmpty(Header))
            {
                XAttribute xAppHeader = new XAttribute(HeaderAttribName, Header);
                xAppLaunchelement.Add(xAppHeader);
            }

            //Logo
            if (!string.IsNullOrEmpty(Logo))
            {
                XAttribute xLogo = new XAttribute(LogoAttribName,Logo);
                xAppLaunchelement.Add(xLogo);
            }

            //Message Body
            if (!string.IsNullOrEmpty(MessageBody))
            {
                XAttribute xMessageBody = new XAttribute(MessageBodyAttribName, MessageBody);
                xAppLaunchelement.Add(xMessageBody);
            }

            //Prompt Authtication
            if (!string.IsNullOrEmpty(PromptAuthentication))
            {
                XAttribute xPromptAuthentiction = new XAttribute(PromptAuthenticationAttribName, PromptAuthentication);
                xAppLaunchelement.Add(xPromptAuthentiction);
            }

            //Prompt Justification
            if (!string.IsNullOrEmpty(PromptJustification))
            {
                XAttribute xPromptJustification = new XAttribute(PromptJustificationAttribName, PromptJustification);
                xAppLaunchelement.Add(xPromptJustification);
            }

            //Display Program Name
            if (!string.IsNullOrEmpty(DisplayProgramName))
            {
                XAttribute xDisplayProgramName = new XAttribute(DisplayProgramNameAttribName, DisplayProgramName);
                xAppLaunchelement.Add(xDisplayProgramName);
            }

            //Display Program Path
            if (!string.IsNullOrEmpty(DisplayProgramPath))
            {
                XAttribute xDisplayProgramPath = new XAttribute(DisplayProgramPathAttribName, DisplayProgramPath);
                xAppLaunchelement.Add(xDisplayProgramPath);
            }

            // Display Program Publisher
            if (!string.IsNullOrEmpty(DisplayProgramPublisher))
            {
                XAttribute xDisplayProgramPublisher = new XAttribute(DisplayProgramPublisherAttribName, DisplayProgramPublisher);
                xAppLaunchelement.Add(xDisplayProgramPublisher);
            }

            //Ok
            if (!string.IsNullOrEmpty(OKBtn))
            {
                XAttribute xOkbtn = new XAttribute(OKBtnAttribName, OKBtn);
                xAppLaunchelement.Add(xOkbtn);
            }

            //Cancel
            if (!string.IsNullOrEmpty(CancelBtn))
            {
                XAttribute xCancelbtn = new XAttribute(CancelBtnAttribName, CancelBtn);
                xAppLaunchelement.Add(xCancelbtn);
            }

            return xAppLaunchelement;
        }


        /// <summary>
        /// Reads all eleven attributes from the child element and assigns every property. Values
        /// set before the call are overwritten with whatever LinqHelper returns for each name, and
        /// a present-but-unset property is not kept.
        /// </summary>
        public void DeSerialize(XElement xElement)
        {
            XName xName = AppLaunchMessageElement;
            // Element returns the first direct child with exactly this name, or null if there is
            // none. With no such child, the Name access on the next line throws a
            // NullReferenceException before the exception below can be raised.
            XElement xELAppLaunch = xElement.Element(xName);
            if (xELAppLaunch.Name != AppLaunchMessageElement)
                throw new Exception("Incorrect Element received");

            // The order of these reads does not matter, because each attribute is looked up by
            // name. They use the same name fields that Serialize writes, which keeps the round
            // trip symmetric.
            this.Title = LinqHelper.GetAttributeValue(xELAppLaunch, TitleAttribName);
            this.Header = LinqHelper.GetAttributeValue(xELAppLaunch, HeaderAttribName);
            this.Logo = LinqHelper.GetAttributeValue(xELAppLaunch, LogoAttribName);
            this.MessageBody = LinqHelper.GetAttributeValue(xELAppLaunch, MessageBodyAttribName);
            this.PromptAuthentication = LinqHelper.GetAttributeValue(xELAppLaunch, PromptAuthenticationAttribName);
            this.PromptJustification = LinqHelper.GetAttributeValue(xELAppLaunch, PromptJustificationAttribName);
            this.DisplayProgramName = LinqHelper.GetAttributeValue(xELAppLaunch, DisplayProgramNameAttribName);
            this.DisplayProgramPath = LinqHelper.GetAttributeValue(xELAppLaunch, DisplayProgramPathAttribName);
            this.DisplayProgramPublisher = LinqHelper.GetAttributeValue(xELAppLaunch, DisplayProgramPublisherAttribName);
            this.OKBtn = LinqHelper.GetAttributeValue(xELAppLaunch, OKBtnAttribName);
            this.CancelBtn = LinqHelper.GetAttributeValue(xELAppLaunch, CancelBtnAttribName);
        }
    }
}
