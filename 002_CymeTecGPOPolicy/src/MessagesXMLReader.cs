using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;

namespace CymeTec.GPO.Policy
{
    /// <summary>
    /// Reads every BTMessage entry under the MineVel root in the messages file.
    /// </summary>
    public class MessagesXMLReader
    {
        public static readonly string MineVelElementName = "MineVel";
        public List<GPOMessage> Messages { get { return _messages; } }
        
        private List<GPOMessage> _messages = new List<GPOMessage>();
 
        /// <summary>
        /// Constructor that reads in the Messages XML file and fills the message list.
        /// </summary>
        /// <param name="messagesXmlFile">Path to the Messages XML file to read.</param> 
        public MessagesXMLReader(string messagesXmlFile)
        {
            if (!File.Exists(messagesXmlFile))
            {
                throw new Exception("Path to Messages XML file does not exist. " + messagesXmlFile);
            }

            // DTDs are ignored and there is no resolver, so nothing outside the file is fetched
            // while parsing.
            var readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
            XDocument xDoc;
            using (XmlReader reader = XmlReader.Create(messagesXmlFile, readerSettings))
            {
                xDoc = XDocument.Load(reader, LoadOptions.None);
            }
            XElement rootElem = xDoc.Element(MineVelElementName);
            
            // A different root leaves Messages empty instead of throwing.
            if (rootElem != null)
            {
                var groupMessageElems = rootElem.Elements();

                foreach (var groupElem in groupMessageElems)
                {
                    // Only elements named by GPOMessage.BTMessageElementName are parsed; other
                    // children are skipped.
                    if (groupElem.Name == GPOMessage.BTMessageElementName)
                    {
                        var groupMessage = new GPOMessage();
                        groupMessage.DeSerialize(groupElem);
                        Messages.Add(groupMessage);
                    }
                }
            }
        }
    }
}
