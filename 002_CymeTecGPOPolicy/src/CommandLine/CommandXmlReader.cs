/*
 * Loads a command XML file in the constructor and turns each OS child of the CommandLines root
 * into a CommandLinesOS, which in turn builds its CommandLine entries. All parsing happens during
 * construction; afterwards callers only read CommandLinesOSList.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using System.IO;
using System;

namespace CymeTec.GPO.Policy.CommandLine
{
    public class CommandXmlReader
    {
        public static readonly string CommandLinesElementName = "CommandLines";

        private List<CommandLinesOS> _commandLinesOSList = new List<CommandLinesOS>();
 
        public List<CommandLinesOS> CommandLinesOSList
        {
            get
            {
                if (_commandLinesOSList == null)
                {
                    _commandLinesOSList = new List<CommandLinesOS>();
                }

                return _commandLinesOSList;
            }
        }

        public CommandXmlReader(string commandXmlFile)
        {
            // A missing file fails at once, with the path in the message, before any reader is
            // created.
            if (!File.Exists(commandXmlFile))
            {
                throw new Exception("Path to Command XML file does not exist. " + commandXmlFile);
            }

            // DTDs are skipped and no resolver is set, so loading fetches no external DTD or
            // entity.
            var readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
            XDocument xDoc;
            using (XmlReader reader = XmlReader.Create(commandXmlFile, readerSettings))
            {
                xDoc = XDocument.Load(reader, LoadOptions.None);
            }
            XElement rootElem = xDoc.Element(CommandLinesElementName);
            
            // A root element with another name leaves the list empty instead of throwing. Children
            // other than OS are skipped silently.
            if (rootElem != null)
            {
                var osElems = rootElem.Elements();

                foreach (var osElem in osElems)
                {
                    if (osElem.Name == CommandLinesOS.OSElementName)
                    {
                        var commandLines = new CommandLinesOS();
                        commandLines.DeSerialize(osElem);
                        CommandLinesOSList.Add(commandLines);
                    }
                }
            }
        }
    }
}
