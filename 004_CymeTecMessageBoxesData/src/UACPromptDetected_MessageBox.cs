/*
 * Holds the thirteen text settings of a "UACPromptDetected" message box and maps each one to an
 * XML attribute. These cover the window texts, logo, displayed program details, cancel behaviour,
 * e-mail fields and button labels. Serialize builds a new element with only the non-empty values.
 * DeSerialize finds the "UACPromptDetected" child of the element it is given and reloads every
 * property, using "" for absent attributes. Several attribute names ("title", "header", "logo",
 * "messageBody", "okBtn", "cancelBtn") match those of the application-launch box but live on a
 * different element.
 */
using System;
using System.Xml.Linq;

namespace CymeTec.MessageBoxes.Data
{
    public class UACPromptDetected_MessageBox
    {

        /// <summary>
        /// Every field starts as "" rather than null, so a new object serializes to a bare
        /// &lt;UACPromptDetected /&gt; element.
        /// </summary>
        private string _header = string.Empty;
        private string _title = string.Empty;
        private string _logo = string.Empty;
        private string _messageBody = string.Empty;
        private string _displayProgramName = string.Empty;
        private string _displayProgramPublisher = string.Empty;
        private string _displayProgramPath = string.Empty;
        /// <summary>
        /// Kept as text with no imposed format; whatever string is set is written and read back
        /// verbatim.
        /// </summary>
        private string _displayUACOnCancel = string.Empty;
        private string _emailAddress = string.Empty;
        private string _emailSubject = string.Empty;
        private string _emailBody = string.Empty;
        private string _okBtn = string.Empty;
        private string _cancelBtn = string.Empty;

        /// <summary>
        /// The element name must match what DeSerialize looks up, or a saved element can't be read
        /// back.
        /// </summary>
        public const string UACPromptDetectedMessageElement = "UACPromptDetected";
        public static readonly string HeaderAttribName = "header";
        public static readonly string TitleAttribName = "title";
        public static readonly string LogoAttribName = "logo";
        public static readonly string MessageBodyAttribName = "messageBody";
        public static readonly string DisplayProgramNameAttribName = "displayProgramName";
        public static readonly string DisplayProgramPublisherAttribName = "displayProgramPublisher";
        public static readonly string DisplayProgramPathAttribName = "displayProgramPath";
        public static readonly string DisplayUACOnCancelAttribName = "displayUACOnCancel";
        public static readonly string EmailAddressAttribName = "emailAddress";
        public static readonly string EmailSubjectAttribName = "emailSubject";
        public static readonly string EmailBodyAttribName = "emailBody";
        public static readonly string OKBtnAttribName = "okBtn";
        public static readonly string CancelBtnAttribName = "cancelBtn";

        public string Title
        {
            set { _title = value; }
            get { return _title; }
        }

        public string Header
        {
            set { _header = value; }
            get { return _header; }
        }

        public string Logo
        {
            set { _logo = value; }
            get { return _logo; }
        }

        public string MessageBody
        {
            set { _messageBody = value; }
            get { return _messageBody; }
        }

        public string DisplayProgramName
        {
            set { _displayProgramName = value; }
            get { return _displayProgramName; }
        }

        public string DisplayProgramPublisher
        {
            set { _displayProgramPublisher = value; }
            get { return _displayProgramPublisher; }
        }

        public string DisplayProgramPath
        {
            set { _displayProgramPath = value; }
            get { return _displayProgramPath; }
        }

        public string DisplayUACOnCancel
        {
            set { _displayUACOnCancel = value; }
            get { return _displayUACOnCancel; }
        }

        public string EmailAddress
        {
            set { _emailAddress = value; }
            get { return _emailAddress; }
        }

        public string EmailSubject
        {
            set { _emailSubject = value; }
            get { return _emailSubject; }
        }

        public string EmailBody
        {
            set { _emailBody = value; }
            get { return _emailBody; }
        }

        public string OKBtn
        {
            set { _okBtn = value; }
            get { return _okBtn; }
        }

        public string CancelBtn
        {
            set { _cancelBtn = value; }
            get { return _cancelBtn; }
        }

        /// <summary>
        /// Attributes are emitted in the order of these checks, not the field order. The e-mail
        /// body comes before the subject, and the cancel-behaviour value comes just before the
        /// button labels.
        /// </summary>
        public XElement Serialize()
        {
            XElement xElem = new XElement(UACPromptDetectedMessageElement);

            if (!String.IsNullOrEmpty(Title))
            {
                XAttribute attrib = new XAttribute(TitleAttribName, Title);
                xElem.Add(attrib);
            }

            if (!String.IsNullOrEmpty(Header))
            {
                XAttribute attrib = new XAttribute(HeaderAttribName, Header);
                xElem.Add(attrib);
            }

            if (!String.IsNullOrEmpty(Logo))
            {
                XAttribute attrib = new XAttribute(LogoAttribName, Logo);
                xElem.Add(attrib);
            }

            if (!String.IsNullOrEmpty(MessageBody))
            {
                XAttribute attrib = new XAttribute(MessageBodyAttribName, MessageBody);
                xElem.Add(attrib);
            }

            if (!String.IsNullOrEmpty(EmailAddress))
            {
                XAttribute attrib = new XAttribute(EmailAddressAttribName, EmailAddress);
                xElem.Add(attrib);
            }

            // Attribute values are escaped on save, so characters such as & or quotes in the
            // e-mail body survive the round trip.
            if (!String.IsNullOrEmpty(EmailBody))
            {
                XAttribute attrib = new XAttribute(EmailBodyAttribName, EmailBody);
                xElem.Add(attrib);
            }

            if (!String.IsNullOrEmpty(EmailSubject))
            {
                XAttribute attrib = new XAttribute(EmailSubjectAttribName, EmailSubject);
                xElem.Add(attrib);
            }

            if (!String.IsNullOrEmpty(DisplayProgramName))
            {
                XAttribute attrib = new XAttribute(DisplayProgramNameAttribName, DisplayProgramName);
                xElem.Add(attrib);
            }

            if (!String.IsNullOrEmpty(DisplayProgramPath))
            {
                XAttribute attrib = new XAttribute(DisplayProgramPathAttribName, DisplayProgramPath);
                xElem.Add(attrib);
            }

            if (!String.IsNullOrEmpty(DisplayProgramPublisher))
            {
                XAttribute attrib = new XAttribute(DisplayProgramPublisherAttribName, DisplayProgramPublisher);
                xElem.Add(attrib);
            }

            // Written only when non-empty. After DeSerialize, a value that was absent and one that
            // was empty both read back as "".
            if (!String.IsNullOrEmpty(DisplayUACOnCancel))
            {
                XAttribute attrib = new XAttribute(DisplayUACOnCancelAttribName, DisplayUACOnCancel);
                xElem.Add(attrib);
            }
            if (!String.IsNullOrEmpty(OKBtn))
            {
                XAttribute attrib = new XAttribute(OKBtnAttribName, OKBtn);
                xElem.Add(attrib);
            }

            // Null and "" are treated alike, so the cancel label can't be written as an explicitly
            // empty attribute.
            if (!String.IsNullOrEmpty(CancelBtn))
            {
                XAttribute attrib = new XAttribute(CancelBtnAttribName, CancelBtn);
                xElem.Add(attrib);
            }

            return xElem;
        }

        public void DeSerialize(XElement xElement)
        {
            XName XmlMessageBoxName = UACPromptDetectedMessageElement;

            // Takes the parent element and uses its first direct child with this name. Any other
            // children are ignored.
            XElement xElem = xElement.Element(XmlMessageBoxName);
            // When no such child exists, xElem is null and this Name access throws a
            // NullReferenceException before any property is changed.
            if (xElem.Name != UACPromptDetectedMessageElement)
                throw new Exception("Incorrect Element received");

            // All thirteen properties are overwritten, including values set before the call. Each
            // one gets the raw attribute text, untrimmed and unvalidated, or "" when the attribute
            // is absent.
            Title = LinqHelper.GetAttributeValue(xElem, TitleAttribName);
            Header = LinqHelper.GetAttributeValue(xElem, HeaderAttribName);
            Logo = LinqHelper.GetAttributeValue(xElem, LogoAttribName);
            MessageBody = LinqHelper.GetAttributeValue(xElem, MessageBodyAttribName);
            EmailAddress = LinqHelper.GetAttributeValue(xElem, EmailAddressAttribName);
            EmailBody = LinqHelper.GetAttributeValue(xElem, EmailBodyAttribName);
            EmailSubject = LinqHelper.GetAttributeValue(xElem, EmailSubjectAttribName);
            DisplayProgramName = LinqHelper.GetAttributeValue(xElem, DisplayProgramNameAttribName);
            DisplayProgramPath = LinqHelper.GetAttributeValue(xElem, DisplayProgramPathAttribName);
            DisplayProgramPublisher = LinqHelper.GetAttributeValue(xElem, DisplayProgramPublisherAttribName);
            DisplayUACOnCancel = LinqHelper.GetAttributeValue(xElem, DisplayUACOnCancelAttribName);
            OKBtn = LinqHelper.GetAttributeValue(xElem, OKBtnAttribName);
            CancelBtn = LinqHelper.GetAttributeValue(xElem, CancelBtnAttribName);

        }

    }
}
