/*
 * The constructor loads the message box XML file and fills two parallel lists. Each child of the
 * "MineVel" root whose name equals GPOMessageBox.BTMessageBoxElementName is deserialized into a
 * GPOMessageBox, and its Name is added at the same index of MessageNames. Other children are
 * skipped, and duplicate names are kept.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace CymeTec.MessageBoxes.Data
{
    public class MessageBoxXMLReader
    {
        private List<GPOMessageBox> _messageBoxLists = new List<GPOMessageBox>();
        private List<string> _messageNames = new List<string>();

        public List<GPOMessageBox> MessageBoxList
        {
            get { return _messageBoxLists; }
        }

        public List<string> MessageNames
        {
            get { return _messageNames; }
        }

        public MessageBoxXMLReader(string messageBoxXmlFile)
        {
            // Throws before loading when the path doesn't exist. Malformed XML throws from
            // XDocument.Load instead.
            if (!System.IO.File.Exists(messageBoxXmlFile))
                throw new Exception("Path to message boxes XML file does not exist. " + messageBoxXmlFile);

            XDocument xDoc = XDocument.Load(messageBoxXmlFile, LoadOptions.None);

            if (xDoc != null)
            {
                // If the root is not "MineVel", both lists simply stay empty.
                XElement xElement = xDoc.Element(GPOMessageBoxes.JaldeRaElementName);
                if (xElement != null)
                {
                    foreach (XElement msgXElem in xElement.Elements())
                    {
                        // XName equality is case-sensitive, so a child whose name differs only in
                        // letter case is ignored.
                        if (msgXElem.Name == GPOMessageBox.BTMessageBoxElementName)
                        {
                            GPOMessageBox gpoMessageBox = new GPOMessageBox();
                            gpoMessageBox.DeSerialize(msgXElem);

                            MessageBoxList.Add(gpoMessageBox);
                            MessageNames.Add(gpoMessageBox.Name);
                        }

                    }
                }
            }

            return;
        }
    }
}
