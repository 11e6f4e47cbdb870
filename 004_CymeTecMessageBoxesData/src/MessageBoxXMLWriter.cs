/*
 * Holds a list of GPOMessageBox objects, lets callers look entries up and replace them by name or
 * type, and renders the list under a new "MineVel" root. The result goes either to the file path
 * given at construction or to a string. WriteMessageBoxXml and GetMessageBoxXml each rebuild the
 * document from scratch through CreateMessageBoxesElement. The list is therefore the only source
 * of content, and repeated calls never pile up elements. AddUpdateMessage relies on
 * FindMessageByName to replace an entry whose name matches case-insensitively.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using System.IO;

namespace CymeTec.MessageBoxes.Data
{
    /// <summary>
    /// Builds the "MineVel" document from a list of message boxes and saves it or returns it as
    /// text.
    /// </summary>
    public class MessageBoxXMLWriter
    {
        /// <summary>
        /// Constructors and the setter store the caller's list reference. Changes the caller makes
        /// to that list afterwards show up in the next write or lookup.
        /// </summary>
        private List<GPOMessageBox> _messageBoxList = new List<GPOMessageBox>();
        private string _messageBoxXmlFile = string.Empty;

        /// <summary>
        /// Replaced with a new empty XDocument on every write. Values assigned through the xmlDoc
        /// setter are discarded by the next write.
        /// </summary>
        XDocument _xmlDoc;
        XElement _messageBoxesElement;
        public static readonly string GPOGuidAttribName = "gpoGuid";

        List<string> _messageNames = new List<string>();
        
        public List<string> MessageNames
        {
            get { return _messageNames; }
            set { _messageNames = value; }
        }

        public XDocument xmlDoc
        {
            set { _xmlDoc = value; }
            get { return _xmlDoc; }
        }

        public XElement MessageBoxesElement
        {
            set { _messageBoxesElement = value; }
            get { return _messageBoxesElement; }
        }

        public List<GPOMessageBox> MessageBoxList
        {
            get { return _messageBoxList; }
            set { _messageBoxList = value; }
        }

        public string MessageBoxXmlFile
        {
            get { return _messageBoxXmlFile; }
        }

        public MessageBoxXMLWriter(List<GPOMessageBox> messageBoxList)
        {
            _messageBoxList = messageBoxList;
        }

        /// <summary>
        /// Leaves the list empty and stores the file path as given. The directory, including any
        /// missing parents, is created before the file name is validated, so it can exist even when
        /// this constructor then throws.
        /// </summary>
        public MessageBoxXMLWriter(string messageBoxXmlFile, string messageBoxXmlFilePath)
        {
            
            // Create directory path if doesn't exist
            if (!Directory.Exists(messageBoxXmlFilePath))
            {
                DirectoryInfo xmlFileDirectoryInfo;

                xmlFileDirectoryInfo = Directory.CreateDirectory(messageBoxXmlFilePath);
                if (xmlFileDirectoryInfo == null)
                {
                    throw new Exception("Directory path could not be created.");
                }
            }

            // check if path is Not null or empty string 
            if (string.IsNullOrEmpty(messageBoxXmlFile))
            {
                throw new Exception("Path to MessageBox XML file string is null or empty.");
            }

            _messageBoxXmlFile = messageBoxXmlFile;
        }

        /// <summary>
        /// The list is stored by reference and not copied. Passing null makes the write methods and
        /// the Find calls throw.
        /// </summary>
        public MessageBoxXMLWriter(string messageBoxXmlFile, List<GPOMessageBox> messageBoxList)
        {
            // check if path is Not null or empty string 
            if (string.IsNullOrEmpty(messageBoxXmlFile))
            {
                throw new Exception("Path to MessageBox XML file string is null or empty.");
            }

            _messageBoxXmlFile = messageBoxXmlFile;
            _messageBoxList = messageBoxList;
        }

        /// <summary>
        /// Always returns true. It must run before boxes are added, because the write methods
        /// append into the element it creates.
        /// </summary>
        public bool CreateMessageBoxesElement()
        {
            xmlDoc = new XDocument();
            MessageBoxesElement = new XElement(GPOMessageBoxes.JaldeRaElementName);

            return true;
        }

        // Write messages XML to file
        public bool WriteMessageBoxXml()
        {
            CreateMessageBoxesElement();

            // Write to messageBoxes element
            foreach (GPOMessageBox messageBox in _messageBoxList)
            {
                // Boxes are written in list order. A box replaced through AddUpdateMessage
                // therefore moves to the end of the output.
                MessageBoxesElement.Add(messageBox.Serialize());
            }

            // write messagelist to the xmldoc
            if (MessageBoxesElement != null)
            {
                xmlDoc.Add(MessageBoxesElement);
                try
                {
                    // Save overwrites any existing file. I/O failures such as a locked file or
                    // denied access are rethrown as a plain Exception that carries only a fixed
                    // message.
                    xmlDoc.Save(_messageBoxXmlFile);
                }
                catch (SystemException)
                {
                    throw new Exception("User messages XML could not be created.");
                }

            }

            return true;
        }

        // Write messages to string 
        public string GetMessageBoxXml()
        {
            // Builds the same tree as WriteMessageBoxXml but returns XDocument.ToString(), which
            // is indented and has no XML declaration.
            CreateMessageBoxesElement();

            // Write to messageBoxes element
            foreach (GPOMessageBox messageBox in _messageBoxList)
            {
                MessageBoxesElement.Add(messageBox.Serialize());
            }

            xmlDoc.Add(MessageBoxesElement);

            return xmlDoc.ToString();
        }

        /// <summary>
        /// Returns false both when no name matches and when the lookup fails.
        /// </summary>
        public bool MessageExists(string msgName)
        {
            try
            {
                GPOMessageBox gpoMsg = FindMessageByName(msgName);
                if (gpoMsg != null)
                    return true;
                else
                    return false;
            }
            catch (Exception) { }

            return false;

        }

        public bool MessageTypeExists(string msgType)
        {
            try
            {
                // Compares GPOMessageBox.MessageType case-insensitively and stops at the first
                // match.
                GPOMessageBox gpoMsg = FindMessageByType(msgType);
                if (gpoMsg != null)
                    return true;
                else
                    return false;
            }
            catch (Exception) { }

            return false;

        }


        /// <summary>
        /// Returns the first box whose Name equals messageName ignoring case, or null. For example,
        /// "Welcome" matches "WELCOME". A null list makes Find throw, and the catch turns that into
        /// null.
        /// </summary>
        public GPOMessageBox FindMessageByName(string messageName)
        {
            try
            {
                GPOMessageBox _GPOMessageBoxFound = _messageBoxList.Find(
                        delegate(GPOMessageBox GPOMsg)
                        {
                            // Case insensitive search
                            if (String.Compare(GPOMsg.Name, messageName, true) == 0)
                                return true;
                            else
                                return false;
                        }
                    );
                if (_GPOMessageBoxFound != null)
                    return _GPOMessageBoxFound;
                else
                    return null;
            }
            catch (Exception) { }

            return null;
        }

        public GPOMessageBox FindMessageByType(string messageType)
        {
            try
            {
                GPOMessageBox _GPOMessageBoxFound = _messageBoxList.Find(
                        delegate(GPOMessageBox GPOMsg)
                        {
                            // Case insensitive search
                            if (String.Compare(GPOMsg.MessageType, messageType, true) == 0)
                                return true;
                            else
                                return false;
                        }
                    );
                if (_GPOMessageBoxFound != null)
                    return _GPOMessageBoxFound;
                else
                    return null;
            }
            catch (Exception) { }

            return null;
        }

        public void AddUpdateMessage(GPOMessageBox gpoMessageBox)
        {
            // A null gpoMessageBox throws here when Name is read, before the list is touched.
            GPOMessageBox gpoMessageBoxObj = FindMessageByName(gpoMessageBox.Name);
            if (gpoMessageBoxObj != null)
            {
                // Only the first case-insensitive match is replaced. The new box is appended at
                // the end instead of taking the old position.
                MessageBoxList.Remove(gpoMessageBoxObj);
                MessageBoxList.Add(gpoMessageBox);
            }
            else
            {
                MessageBoxList.Add(gpoMessageBox);
            }

            return;
        }
    }
}
