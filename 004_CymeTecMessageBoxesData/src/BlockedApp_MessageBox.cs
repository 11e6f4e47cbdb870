/*
 * Holds the texts for a blocked-application message box: header, logo, body, program name,
 * publisher and path, contact email fields and a close button. It converts them to and from a
 * BlockedApplication XML element with one attribute per text. Serialize writes only non-empty
 * values. DeSerialize reads them back from the BlockedApplication child of the element it is
 * given, which is the shape GPOMessageBox produces when it nests this element under BTMessage.
 * Both methods go through the same attribute-name fields, so a name change affects reading and
 * writing together.
 */
using System;
using System.Xml.Linq;

namespace CymeTec.MessageBoxes.Data
{
    public class BlockedApp_MessageBox
    {
        /// <summary>
        /// Must match the "BlockedApplication" literal in GPOMessageBox's MessageType switch. That
        /// is the only link between a message type string and this class.
        /// </summary>
        public const string BlockedAppMessageElement = "BlockedApplication"; //BlockedApplication
        public static readonly string HeaderAttribName = "header";
        public static readonly string TitleAttribName = "title";
        public static readonly string LogoAttribName = "logo";
        public static readonly string MessageBodyAttribName = "messageBody";
        public static readonly string DisplayProgramNameAttribName = "displayProgramName";
        public static readonly string DisplayProgramPublisherAttribName = "displayProgramPublisher";
        public static readonly string DisplayProgramPathAttribName = "displayProgramPath";
        public static readonly string EmailAddressAttribName = "emailAddress";
        public static readonly string EmailSubjectAttribName = "emailSubject";
        /// <summary>
        /// CloseBtn is written and read under the attribute name cancelBtn, so XML for this box has
        /// a cancelBtn attribute and never a closeBtn one.
        /// </summary>
        public static readonly string CloseBtnAttribName = "cancelBtn";


        /// <summary>
        /// All texts start as string.Empty. An instance on which only some setters are called
        /// serializes just those attributes.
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


        /// <summary>
        /// The program name, publisher and path are plain strings. Nothing here checks that the
        /// path exists or has any format before it is written.
        /// </summary>
        private string _messageBody = string.Empty;
        public string MessageBody
        {
            get { return _messageBody; }
            set { _messageBody = value; }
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

        private string _emailAddress = string.Empty;
        public string EmailAddress
        {
            get { return _emailAddress; }
            set { _emailAddress = value; }
        }


        private string _emailSubject = string.Empty;
        public string EmailSubject
        {
            get { return _emailSubject; }
            set { _emailSubject = value; }
        }


        private string _closeBtn = string.Empty;
        public string CloseBtn
        {
            get { return _closeBtn; }
            set { _closeBtn = value; }
        }
        /// <summary>
        /// The output attribute order follows the checks below: title, header, logo, messageBody,
        /// the two email attributes, then program name, path and publisher, then cancelBtn. For
        /// example, DisplayProgramName "setup" and CloseBtn "Close" give &lt;BlockedApplication
        /// displayProgramName="setup" cancelBtn="Close" /&gt;.
        /// </summary>
        public XElement Serialize()
        {

            XElement xMessageBoxelement = new XElement(BlockedAppMessageElement);

            // Title
            if (!string.IsNullOrEmpty(Title))
            {
                XAttribute xTitle = new XAttribute(TitleAttribName, Title);
                xMessageBoxelement.Add(xTitle);
            }

            //ApoHeader
            if (!string.IsNullOrEmpty(Header))
            {
                XAttribute xAppHeader = new XAttribute(HeaderAttribName, Header);
                xMessageBoxelement.Add(xAppHeader);
            }

            //Logo
            if (!string.IsNullOrEmpty(Logo))
            {
                XAttribute xLogo = new XAttribute(LogoAttribName, Logo);
                xMessageBoxelement.Add(xLogo);
            }

            //Message Body
            if (!string.IsNullOrEmpty(MessageBody))
            {
                XAttribute xMessageBody = new XAttribute(MessageBodyAttribName, MessageBody);
                xMessageBoxelement.Add(xMessageBody);
            }

            // Email Address
            if (!string.IsNullOrEmpty(EmailAddress))
            {
                XAttribute xEmail = new XAttribute(EmailAddressAttribName, EmailAddress);
                xMessageBoxelement.Add(xEmail);
            }

            //Email Subject
            if (!string.IsNullOrEmpty(EmailSubject))
            {
                XAttribute xEmailSubject = new XAttribute(EmailSubjectAttribName, EmailSubject);
                xMessageBoxelement.Add(xEmailSubject);
            }

            //Display Program Name
            if (!string.IsNullOrEmpty(DisplayProgramName))
            {
                XAttribute xDisplayProgramName = new XAttribute(DisplayProgramNameAttribName, DisplayProgramName);
                xMessageBoxelement.Add(xDisplayProgramName);
            }

            //Display Program Path
            if (!string.IsNullOrEmpty(DisplayProgramPath))
            {
                XAttribute xDisplayProgramPath = new XAttribute(DisplayProgramPathAttribName, DisplayProgramPath);
                xMessageBoxelement.Add(xDisplayProgramPath);
            }

            // Display Program Publisher
            if (!string.IsNullOrEmpty(DisplayProgramPublisher))
            {
                XAttribute xDisplayProgramPublisher = new XAttribute(DisplayProgramPublisherAttribName, DisplayProgramPublisher);
                xMessageBoxelement.Add(xDisplayProgramPublisher);
            }

            //Close
            if (!string.IsNullOrEmpty(CloseBtn))
            {
                XAttribute xCloseBtn = new XAttribute(CloseBtnAttribName, CloseBtn);
                xMessageBoxelement.Add(xCloseBtn);
            }


            return xMessageBoxelement;
        }


        /// <summary>
        /// Expects the parent element; the BlockedApplication element is found among its direct
        /// children. All ten properties are reassigned, so values set before the call do not
        /// survive.
        /// </summary>
        public void DeSerialize(XElement xElement)
        {
            XName xName = BlockedAppMessageElement;
            // Element returns null when no direct child has this name. The Name access below then
            // throws a NullReferenceException instead of reaching the name check.
            XElement xELAppLaunch = xElement.Element(xName);
            if (xELAppLaunch.Name != BlockedAppMessageElement)
                throw new Exception("Incorrect Element received");

            // Each read is by attribute name, so attribute order in the XML is irrelevant. Names
            // not listed in the fields above are ignored.
            this.Title = LinqHelper.GetAttributeValue(xELAppLaunch, TitleAttribName);
            this.Header = LinqHelper.GetAttributeValue(xELAppLaunch, HeaderAttribName);
            this.Logo = LinqHelper.GetAttributeValue(xELAppLaunch, LogoAttribName);
            this.MessageBody = LinqHelper.GetAttributeValue(xELAppLaunch, MessageBodyAttribName);
            this.EmailAddress = LinqHelper.GetAttributeValue(xELAppLaunch, EmailAddressAttribName);
            this.EmailSubject = LinqHelper.GetAttributeValue(xELAppLaunch, EmailSubjectAttribName);
            this.DisplayProgramName = LinqHelper.GetAttributeValue(xELAppLaunch, DisplayProgramNameAttribName);
            this.DisplayProgramPath = LinqHelper.GetAttributeValue(xELAppLaunch, DisplayProgramPathAttribName);
            this.DisplayProgramPublisher = LinqHelper.GetAttributeValue(xELAppLaunch, DisplayProgramPublisherAttribName);
            // The cancelBtn attribute fills CloseBtn, which matches the name Serialize writes for
            // it.
            this.CloseBtn = LinqHelper.GetAttributeValue(xELAppLaunch, CloseBtnAttribName);
        }
    }
}
