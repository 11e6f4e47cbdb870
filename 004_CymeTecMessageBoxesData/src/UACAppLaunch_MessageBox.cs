/*
 * Holds the eleven text settings of a "UACApplicationLaunch" message box and maps each one to an
 * XML attribute. These cover the window texts, logo, displayed program details, prompt options and
 * button labels. Serialize builds a new element carrying only the non-empty values. DeSerialize
 * finds the "UACApplicationLaunch" child of the element it is given and reloads every property,
 * using "" for absent attributes. An empty property and a missing attribute therefore round-trip
 * to the same state.
 */
using System;
using System.Xml.Linq;

namespace CymeTec.MessageBoxes.Data
{
    public class UACAppLaunch_MessageBox
    {

        /// <summary>
        /// Every field starts as "" rather than null, so Serialize omits it until a caller sets a
        /// value.
        /// </summary>
        private string _title = string.Empty;
        private string _header = string.Empty;
        private string _logo = string.Empty;
        private string _messageBody = string.Empty;
        private string _displayProgramName = string.Empty;
        private string _displayProgramPublisher = string.Empty;
        private string _displayProgramPath = string.Empty;
        /// <summary>
        /// Like every setting here, these two are free text; nothing checks their content on either
        /// write or read.
        /// </summary>
        private string _promptAuthentication = string.Empty;
        private string _promptJustification = string.Empty;
        private string _okBtn = string.Empty;
        private string _cancelBtn = string.Empty;

        /// <summary>
        /// The element name must match what DeSerialize looks up on the parent, or reading a saved
        /// file fails with a null child.
        /// </summary>
        public const string UACAppLaunchMessageElement = "UACApplicationLaunch";
        public static readonly string TitleAttribName = "title";
        public static readonly string HeaderAttribName = "header";
        public static readonly string LogoAttribName = "logo";
        public static readonly string MessageBodyAttribName = "messageBody";
        public static readonly string DisplayProgramNameAttribName = "displayProgramName";
        public static readonly string DisplayProgramPublisherAttribName = "displayProgramPublisher";
        public static readonly string DisplayProgramPathAttribName = "displayProgramPath";
        /// <summary>
        /// Two attribute names differ from their property names: PromptAuthentication is stored as
        /// "authenticate" and PromptJustification as "justification".
        /// </summary>
        public static readonly string PromptAuthenticationAttribName = "authenticate";
        public static readonly string PromptJustificationAttribName = "justification";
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

        public string PromptAuthentication 
        {
            set { _promptAuthentication = value; }
            get { return _promptAuthentication; }
        }

        public string PromptJustification 
        {
            set { _promptJustification = value; }
            get { return _promptJustification; }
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
        /// Attributes appear in the order of these checks. The program path comes before the
        /// publisher, unlike the field order. Order doesn't matter to DeSerialize, which looks
        /// attributes up by name.
        /// </summary>
        public XElement Serialize()
        {
            XElement xElem = new XElement(UACAppLaunchMessageElement);

            // For example, with only Title set to "Install", the result is <UACApplicationLaunch
            // title="Install" />. Special characters in values are escaped when the element is
            // saved.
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

            if (!String.IsNullOrEmpty(PromptAuthentication))
            {
                XAttribute attrib = new XAttribute(PromptAuthenticationAttribName, PromptAuthentication);
                xElem.Add(attrib);
            }
            
            if (!String.IsNullOrEmpty(PromptJustification))
            {
                XAttribute attrib = new XAttribute(PromptJustificationAttribName, PromptJustification);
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

        /// <summary>
        /// Takes the parent element and uses its first direct child named "UACApplicationLaunch".
        /// Without one, xElem is null and the Name check throws a NullReferenceException.
        /// </summary>
        public void DeSerialize(XElement xElement)
        {
            XName XmlMessageBoxName = UACAppLaunchMessageElement;

            XElement xElem = xElement.Element(XmlMessageBoxName);
            if (xElem.Name != UACAppLaunchMessageElement)
                throw new Exception("Incorrect Element received");

            // All eleven properties are overwritten, including values set before the call. Each
            // one gets the raw attribute text, untrimmed and unvalidated, or "" when the attribute
            // is absent.
            Title = LinqHelper.GetAttributeValue(xElem, TitleAttribName);
            Header = LinqHelper.GetAttributeValue(xElem, HeaderAttribName);
            Logo = LinqHelper.GetAttributeValue(xElem, LogoAttribName);
            MessageBody = LinqHelper.GetAttributeValue(xElem, MessageBodyAttribName);
            DisplayProgramName = LinqHelper.GetAttributeValue(xElem, DisplayProgramNameAttribName);
            DisplayProgramPath = LinqHelper.GetAttributeValue(xElem, DisplayProgramPathAttribName);
            DisplayProgramPublisher = LinqHelper.GetAttributeValue(xElem, DisplayProgramPublisherAttribName);
            PromptAuthentication = LinqHelper.GetAttributeValue(xElem, PromptAuthenticationAttribName);
            PromptJustification = LinqHelper.GetAttributeValue(xElem, PromptJustificationAttribName);
            OKBtn = LinqHelper.GetAttributeValue(xElem, OKBtnAttribName);
            CancelBtn = LinqHelper.GetAttributeValue(xElem, CancelBtnAttribName);

        }

    }
}
