/*
 * Holds the text of a blocked application notice and maps it to and from an XML element named
 * BlockedApplication, with nine string attributes. Serialize always writes all nine in a fixed
 * order, and DeSerialize reads each one back by key, so renaming a constant changes the file
 * format in both directions. It combines the program display fields of the application launch
 * settings with the email fields of the ActiveX notice.
 */
using System;
using System.Xml.Linq;

namespace CymeTec.GPO.Policy
{
    public class GPOBlockedApplicationLaunch
    {
        /// <summary>
        /// The element name is shorter than the class name. The name check in DeSerialize uses this
        /// constant, so files must use BlockedApplication.
        /// </summary>
        public static readonly string BlockedApplicationLaunchElementName = "BlockedApplication";
        public static readonly string TitleAttribName = "title";
        public static readonly string CancelBtnAttribName = "cancelBtn";
        public static readonly string DisplayProgramPublisherAttribName = "displayProgramPublisher";
        public static readonly string DisplayProgramPathAttribName = "displayProgramPath";
        public static readonly string DisplayProgramNameAttribName = "displayProgramName";
        public static readonly string EmailSubjectAttribName = "emailSubject";
        public static readonly string EmailAddressAttribName = "emailAddress";
        public static readonly string MessageBodyAttribName = "messageBody";
        public static readonly string HeaderAttribName = "header";

        // Private fields

        private string _title = String.Empty;
        /// <summary>
        /// Every field starts empty, so a new object serializes to nine empty attributes.
        /// </summary>
        private string _cancelBtn = String.Empty;
        private string _emailAddress = String.Empty;
        private string _emailSubject = String.Empty;
        private string _displayProgramPublisher = String.Empty;
        private string _displayProgramPath = String.Empty;
        private string _displayProgramName = String.Empty;
        private string _messageBody = String.Empty;
        private string _header = String.Empty;

        // Public properties

        public string Title { get { return _title; } set { _title = value; } }
        public string CancelBtn { get { return _cancelBtn; } set { _cancelBtn = value; } }
        public string EmailAddress { get { return _emailAddress; } set { _emailAddress = value; } }
        public string EmailSubject { get { return _emailSubject; } set { _emailSubject = value; } }
        /// <summary>
        /// The three DisplayProgram values are plain strings; nothing here reads the program file
        /// or checks that the path exists.
        /// </summary>
        public string DisplayProgramPublisher { get { return _displayProgramPublisher; } set { _displayProgramPublisher = value; } }
        public string DisplayProgramPath { get { return _displayProgramPath; } set { _displayProgramPath = value; } }
        public string DisplayProgramName { get { return _displayProgramName; } set { _displayProgramName = value; } }
        public string MessageBody { get { return _messageBody; } set { _messageBody = value; } }
        public string Header { get { return _header; } set { _header = value; } }


        // Public methods
        public XElement Serialize()
        {
            var blockedAppLaunchElem = new XElement(BlockedApplicationLaunchElementName);
            
            // XAttribute throws ArgumentNullException for a null value, so any property set to
            // null makes Serialize fail at that attribute.
            var titleAttrib = new XAttribute(TitleAttribName, Title);
            blockedAppLaunchElem.Add(titleAttrib);

            var cancelBtnAttrib = new XAttribute(CancelBtnAttribName, CancelBtn);
            blockedAppLaunchElem.Add(cancelBtnAttrib);

            var emailAddressAttrib = new XAttribute(EmailAddressAttribName, EmailAddress);
            blockedAppLaunchElem.Add(emailAddressAttrib);

            var emailSubjectAttrib = new XAttribute(EmailSubjectAttribName, EmailSubject);
            blockedAppLaunchElem.Add(emailSubjectAttrib);

            // Program publisher, path and name are written after the email pair, in the same order
            // as the constants; the order has no effect on reading.
            var displayProgPubAttrib = new XAttribute(DisplayProgramPublisherAttribName, DisplayProgramPublisher);
            blockedAppLaunchElem.Add(displayProgPubAttrib);

            var displayProgPathAttrib = new XAttribute(DisplayProgramPathAttribName, DisplayProgramPath);
            blockedAppLaunchElem.Add(displayProgPathAttrib);

            var displayProgNameAttrib = new XAttribute(DisplayProgramNameAttribName, DisplayProgramName);
            blockedAppLaunchElem.Add(displayProgNameAttrib);

            var messageBodyAttrib = new XAttribute(MessageBodyAttribName, MessageBody);
            blockedAppLaunchElem.Add(messageBodyAttrib);

            var headAttrib = new XAttribute(HeaderAttribName, Header);
            blockedAppLaunchElem.Add(headAttrib);

            return blockedAppLaunchElem;
        }

        public void DeSerialize(XElement xElement)
        {
            // Assert that this is a BlockedApplicationLaunch element
            if (xElement.Name != BlockedApplicationLaunchElementName)
            {
                // The check is against "BlockedApplication" with no namespace. An element named
                // BlockedApplicationLaunch, or one in a namespace, ends up here.
                throw new Exception("Incorrect Element received");
            }

            // All nine properties are overwritten independently. A partly filled element therefore
            // still replaces every field, and the missing ones get whatever LinqHelper returns for
            // an absent attribute.
            Title = LinqHelper.GetAttributeValue(xElement, TitleAttribName);
            CancelBtn = LinqHelper.GetAttributeValue(xElement, CancelBtnAttribName);
            EmailAddress = LinqHelper.GetAttributeValue(xElement, EmailAddressAttribName);
            EmailSubject = LinqHelper.GetAttributeValue(xElement, EmailSubjectAttribName);
            DisplayProgramPublisher = LinqHelper.GetAttributeValue(xElement, DisplayProgramPublisherAttribName);
            DisplayProgramPath = LinqHelper.GetAttributeValue(xElement, DisplayProgramPathAttribName);
            DisplayProgramName = LinqHelper.GetAttributeValue(xElement, DisplayProgramNameAttribName);
            MessageBody = LinqHelper.GetAttributeValue(xElement, MessageBodyAttribName);
            Header = LinqHelper.GetAttributeValue(xElement, HeaderAttribName);
        }
    }
}
