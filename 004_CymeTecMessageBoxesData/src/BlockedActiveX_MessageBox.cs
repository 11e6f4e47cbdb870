/*
 * Carries the texts for a blocked ActiveX message box, including an email address and subject, and
 * maps them to and from a BlockedActiveX XML element. Each text is stored as one attribute.
 * Serialize writes only the texts that are not empty, in a fixed order. DeSerialize takes the
 * parent element, finds the BlockedActiveX child and refills every property from its attributes.
 * The class holds no other state, and the two methods share only the attribute-name fields, so
 * each field sets the XML name used in both directions.
 */
using System;
using System.Xml.Linq;

namespace CymeTec.MessageBoxes.Data
{
    public class BlockedActiveX_MessageBox
    {
        /// <summary>
        /// Must equal the "BlockedActiveX" literal in GPOMessageBox's switches, which is how that
        /// class picks this box for both creation and lookup.
        /// </summary>
        public const string BlockedActiveXMessageElement = "BlockedActiveX"; 
        public static readonly string TitleAttribName = "title";
        public static readonly string HeaderAttribName = "header";
        public static readonly string LogoAttribName = "logo";
        public static readonly string MessageBodyAttribName = "messageBody";
        public static readonly string DisplayDescriptionAttribName = "displayDescription";
        public static readonly string EmailAddressAttribName = "emailAddress";
        public static readonly string EmailSubjectAttribName = "emailSubject";
        /// <summary>
        /// CloseBtn is stored under the attribute name cancelBtn, the same name the other message
        /// boxes use for their cancel button text. The XML for this box therefore never contains a
        /// closeBtn attribute.
        /// </summary>
        public static readonly string CloseBtnAttribName = "cancelBtn";

        /// <summary>
        /// Every property defaults to string.Empty, so a new instance serializes to
        /// &lt;BlockedActiveX /&gt; with no attributes.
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

        private string _displayDescription = string.Empty;
        public string DisplayDescription
        {
            get { return _displayDescription; }
            set { _displayDescription = value; }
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
        /// Attributes are written in the order of the checks below. DisplayDescription comes after
        /// the two email attributes, although it is declared before them. For example, Title
        /// "Blocked" and EmailAddress "help" give &lt;BlockedActiveX title="Blocked"
        /// emailAddress="help" /&gt;; empty or null texts are skipped.
        /// </summary>
        public XElement Serialize()
        {

            XElement xMessageBoxelement = new XElement(BlockedActiveXMessageElement);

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

            //DisplayDescription
            if (!string.IsNullOrEmpty(DisplayDescription))
            {
                XAttribute xDisplayDescription = new XAttribute(DisplayDescriptionAttribName, DisplayDescription);
                xMessageBoxelement.Add(xDisplayDescription);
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
        /// Expects the parent element, not BlockedActiveX itself, because the box's element is
        /// looked up as a direct child. Every property is reassigned from LinqHelper, so earlier
        /// values are replaced.
        /// </summary>
        public void DeSerialize(XElement xElement)
        {
            XName xName = BlockedActiveXMessageElement;
            // With no BlockedActiveX child, Element returns null and the Name access throws a
            // NullReferenceException before the name check runs.
            XElement xELAppLaunch = xElement.Element(xName);
            if (xELAppLaunch.Name != BlockedActiveXMessageElement)
                throw new Exception("Incorrect Element received");

            this.Title = LinqHelper.GetAttributeValue(xELAppLaunch, TitleAttribName);
            this.Header = LinqHelper.GetAttributeValue(xELAppLaunch, HeaderAttribName);
            this.Logo = LinqHelper.GetAttributeValue(xELAppLaunch, LogoAttribName);
            this.MessageBody = LinqHelper.GetAttributeValue(xELAppLaunch, MessageBodyAttribName);
            this.EmailAddress = LinqHelper.GetAttributeValue(xELAppLaunch, EmailAddressAttribName);
            this.EmailSubject = LinqHelper.GetAttributeValue(xELAppLaunch, EmailSubjectAttribName);
            this.DisplayDescription = LinqHelper.GetAttributeValue(xELAppLaunch, DisplayDescriptionAttribName);

            // Reads the cancelBtn attribute back into CloseBtn, which mirrors the name mapping
            // Serialize uses when writing.
            this.CloseBtn = LinqHelper.GetAttributeValue(xELAppLaunch, CloseBtnAttribName);
        }
    }
}
