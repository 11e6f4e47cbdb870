/*
 * Holds the text of a blocked ActiveX notice and maps it to and from a BlockedActiveX XML element
 * with seven string attributes. Serialize always writes every attribute, even when empty.
 * DeSerialize assigns each property from the attribute with the matching key, so the constants at
 * the top are the shared contract. Compared with the application launch settings, it adds email
 * address, email subject and displayDescription, and has no program or okBtn fields.
 */
using System;
using System.Xml.Linq;

namespace CymeTec.GPO.Policy
{
    public class GPOBlockedActiveX
    {
        public static readonly string BlockedActiveXElementName = "BlockedActiveX";
        public static readonly string TitleAttribName = "title";
        public static readonly string CancelBtnAttribName = "cancelBtn";
        public static readonly string DisplayDescriptionAttribName = "displayDescription";
        public static readonly string EmailSubjectAttribName = "emailSubject";
        public static readonly string EmailAddressAttribName = "emailAddress";
        public static readonly string MessageBodyAttribName = "messageBody";
        public static readonly string HeaderAttribName = "header";

        // Private fields

        private string _title = String.Empty;
        /// <summary>
        /// All seven fields default to empty strings, so an unset object still serializes without
        /// error.
        /// </summary>
        private string _cancelBtn = String.Empty;
        private string _emailAddress = String.Empty;
        private string _emailSubject = String.Empty;
        private string _displayDescription = String.Empty;
        private string _messageBody = String.Empty;
        private string _header = String.Empty;

        // Public properties

        public string Title { get { return _title; } set { _title = value; } }
        public string CancelBtn { get { return _cancelBtn; } set { _cancelBtn = value; } }
        public string EmailAddress { get { return _emailAddress; } set { _emailAddress = value; } }
        public string EmailSubject { get { return _emailSubject; } set { _emailSubject = value; } }
        public string DisplayDescription { get { return _displayDescription; } set { _displayDescription = value; } }
        public string MessageBody { get { return _messageBody; } set { _messageBody = value; } }
        public string Header { get { return _header; } set { _header = value; } }


        // Public methods
        public XElement Serialize()
        {
            var blockedActiveXElem = new XElement(BlockedActiveXElementName);

            // A null property makes XAttribute throw ArgumentNullException. Attributes go out in
            // the order title, cancelBtn, emailAddress, emailSubject, displayDescription,
            // messageBody, header.
            var titleAttrib = new XAttribute(TitleAttribName, Title);
            blockedActiveXElem.Add(titleAttrib);

            var cancelBtnAttrib = new XAttribute(CancelBtnAttribName, CancelBtn);
            blockedActiveXElem.Add(cancelBtnAttrib);

            // Email address is written before email subject even though the constants list them
            // the other way round; DeSerialize matches by key, so only the keys matter.
            var emailAddressAttrib = new XAttribute(EmailAddressAttribName, EmailAddress);
            blockedActiveXElem.Add(emailAddressAttrib);

            var emailSubjectAttrib = new XAttribute(EmailSubjectAttribName, EmailSubject);
            blockedActiveXElem.Add(emailSubjectAttrib);

            var displayDescAttrib = new XAttribute(DisplayDescriptionAttribName, DisplayDescription);
            blockedActiveXElem.Add(displayDescAttrib);

            var messageBodyAttrib = new XAttribute(MessageBodyAttribName, MessageBody);
            blockedActiveXElem.Add(messageBodyAttrib);

            var headAttrib = new XAttribute(HeaderAttribName, Header);
            blockedActiveXElem.Add(headAttrib);

            return blockedActiveXElem;
        }

        public void DeSerialize(XElement xElement)
        {
            // Assert that this is a BlockedActiveX element
            if (xElement.Name != BlockedActiveXElementName)
            {
                // The name is compared as an XName with no namespace, so a BlockedActiveX element
                // in a namespace also reaches this throw.
                throw new Exception("Incorrect Element received");
            }

            // Values are stored exactly as given; the email address is not checked for format
            // here.
            Title = LinqHelper.GetAttributeValue(xElement, TitleAttribName);
            CancelBtn = LinqHelper.GetAttributeValue(xElement, CancelBtnAttribName);
            EmailAddress = LinqHelper.GetAttributeValue(xElement, EmailAddressAttribName);
            EmailSubject = LinqHelper.GetAttributeValue(xElement, EmailSubjectAttribName);
            DisplayDescription = LinqHelper.GetAttributeValue(xElement, DisplayDescriptionAttribName);
            MessageBody = LinqHelper.GetAttributeValue(xElement, MessageBodyAttribName);
            Header = LinqHelper.GetAttributeValue(xElement, HeaderAttribName);
        }
    }
}
