using System;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Collections.Generic;

namespace CymeTec.GPO.Policy
{
    /// <summary>
    /// Builds the MineVel document from an in-memory list, either saving it to a file or
    /// returning it as a string.
    /// </summary>
    public class MessagesXMLWriter
    {
        public static readonly string MineVelElementName = "MineVel";
        public List<GPOMessage> Messages { get { return _messages; } }
        public string MessagesXmlFile { get { return _messagesXmlFile; } }

        private List<GPOMessage> _messages = new List<GPOMessage>();
        private string _messagesXmlFile = String.Empty;

        /// <summary>
        /// Constructor to allow us to only generate messages from in-memory message values.
        /// </summary>
        /// <param name="messageList">A list of messages that should be used for message XML generation.</param>
        public MessagesXMLWriter(List<GPOMessage> messageList)
        {
            _messages = messageList;
        }

        /// <summary>
        /// Creates an MessagesXmlWriter object
        /// </summary>
        /// <param name="messagesXmlFile">Path to where you want to write a new Messages XML file.</param>
        /// <exception cref="System.Exception">If messagesXmlFile is null or empty</exception>
        public MessagesXMLWriter(string messagesXmlFile, List<GPOMessage> messageList)
        {
            if (string.IsNullOrEmpty(messagesXmlFile))
            {
                throw new Exception("Path to Messages XML file string is null or empty.");
            }

            _messagesXmlFile = messagesXmlFile;
            // The list is kept by reference, not copied.
            _messages = messageList;
        }

        public bool WriteMessageXml()
        {
            var xDoc = new XDocument();
            var rootElem = new XElement(MineVelElementName);

            foreach (GPOMessage groupMessage in _messages)
            {
                rootElem.Add(groupMessage.Serialize());
            }

            xDoc.Add(rootElem);
            // An existing file at the path is overwritten.
            xDoc.Save(_messagesXmlFile);
            return true;
        }

        public string GetMessageXml()
        {
            var xDoc = new XDocument();
            var rootElem = new XElement(MineVelElementName);

            foreach (GPOMessage groupMessage in _messages)
            {
                rootElem.Add(groupMessage.Serialize());
            }

            xDoc.Add(rootElem);
            // Returns the document text without writing it to disk.
            return xDoc.ToString();
        }        
    }
}
