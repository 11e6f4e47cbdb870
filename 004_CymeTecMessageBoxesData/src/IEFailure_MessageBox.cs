/*
 * Holds the five text settings of an "IEFailure" message box and maps each one to an XML
 * attribute. Serialize builds a new element carrying only the non-empty values. DeSerialize finds
 * the "IEFailure" child of the element it is given and reloads every property, using "" for any
 * absent attribute. As a result, an empty property and a missing attribute round-trip to the same
 * state.
 */
using System;
using System.Xml.Linq;

namespace CymeTec.MessageBoxes.Data
{
    public class IEFailure_MessageBox
    {
        /// <summary>
        /// Fields start as "" rather than null, so Serialize leaves them out until a value is set.
        /// </summary>
        private string _title = string.Empty;
        private string _messageBody = string.Empty;
        private string _emailAddress = string.Empty;
        /// <summary>
        /// Kept as raw text: no format is imposed or checked here, and it is written out verbatim.
        /// </summary>
        private string _showDialog = string.Empty;
        private string _okButton = string.Empty;

        public const string IEFailureMessageElement = "IEFailure";
        public static readonly string TitleAttribName = "title";
        public static readonly string MessageBodyAttribName = "messageBody";
        public static readonly string EmailAddressAttribName = "emailAddress";
        public static readonly string ShowDialogAttribName = "showDialog";
        public static readonly string OKButtonAttribName = "okBtn";

        public string Title
        {
            set { _title = value; }
            get { return _title; }
        }

        public string MessageBody
        {
            set { _messageBody = value; }
            get { return _messageBody; }
        }

        public string EmailAddress
        {
            set { _emailAddress = value; }
            get { return _emailAddress; }
        }

        public string ShowDialog
        {
            set { _showDialog = value; }
            get { return _showDialog; }
        }

        public string OKButton
        {
            set { _okButton = value; }
            get { return _okButton; }
        }

        /// <summary>
        /// Attributes are added in a fixed order: title, messageBody, emailAddress, showDialog,
        /// okBtn. For example, only Title "Browser error" set gives &lt;IEFailure title="Browser
        /// error" /&gt;.
        /// </summary>
        public XElement Serialize()
        {
            XElement xElem = new XElement(IEFailureMessageElement);

            if (!String.IsNullOrEmpty(Title))
            {
                XAttribute attrib = new XAttribute(TitleAttribName, Title);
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

            if (!String.IsNullOrEmpty(ShowDialog))
            {
                XAttribute attrib = new XAttribute(ShowDialogAttribName, ShowDialog);
                xElem.Add(attrib);
            }

            if (!String.IsNullOrEmpty(OKButton))
            {
                XAttribute attrib = new XAttribute(OKButtonAttribName, OKButton);
                xElem.Add(attrib);
            }

            return xElem;
        }

        /// <summary>
        /// Takes the parent of the IEFailure element, not the element itself, and uses its first
        /// direct child of that name. If no such child exists, xElem is null and the Name check
        /// throws a NullReferenceException.
        /// </summary>
        public void DeSerialize(XElement xElement)
        {
            XName XmlMessageBoxName = IEFailureMessageElement;

            XElement xElem = xElement.Element(XmlMessageBoxName);
            if (xElem.Name != IEFailureMessageElement)
                throw new Exception("Incorrect Element received");

            // Every property is overwritten, including values set before the call. Missing
            // attributes become "" through GetAttributeValue.
            Title = LinqHelper.GetAttributeValue(xElem, TitleAttribName);
            MessageBody = LinqHelper.GetAttributeValue(xElem, MessageBodyAttribName);
            EmailAddress = LinqHelper.GetAttributeValue(xElem, EmailAddressAttribName);
            ShowDialog = LinqHelper.GetAttributeValue(xElem, ShowDialogAttribName);
            OKButton = LinqHelper.GetAttributeValue(xElem, OKButtonAttribName);

        }

    }
}
