/*
 * Writes a CommandLines document to a file from a list of CommandLinesOS entries given at
 * construction. The constructor only checks the path and stores the list. WriteCommandXml then
 * serializes each entry in list order under the root and saves the result with XDocument.Save,
 * which replaces any existing file at that path.
 */
using System;
using System.Xml.Linq;
using System.Collections.Generic;

namespace CymeTec.GPO.Policy.CommandLine
{
    public class CommandXmlWriter
    {
        public static readonly string CommandLinesElementName = "CommandLines";

        private List<CommandLinesOS> _commandLinesOSList = new List<CommandLinesOS>();
       
        private string _commandXmlFile = string.Empty;
 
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

        public string CommandXmlFile
        {
            get
            {
                return _commandXmlFile;
            }
        }

        /// <summary>
        /// Creates a CommandXmlWriter object
        /// </summary>
        /// <param name="commandXmlFile">Path to where you want to write a new Command XML file.</param>
        /// <exception cref="System.Exception">If commandXmlFile is null or empty</exception>
        public CommandXmlWriter(string commandXmlFile, List<CommandLinesOS> commandLinesOs)
        {
            if (string.IsNullOrEmpty(commandXmlFile))
            {
                throw new Exception("Path to Command XML file string is null or empty.");
            }

           _commandXmlFile = commandXmlFile;
           // The caller's list is kept by reference, so entries added to it before WriteCommandXml
           // runs are still written. If the list is null, the getter returns a new empty list, but
           // WriteCommandXml reads the field directly and throws.
           _commandLinesOSList = commandLinesOs;
        }

        public bool WriteCommandXml()
        {
            var xDoc = new XDocument();
            var rootElem = new XElement(CommandLinesElementName);

            foreach (CommandLinesOS commandLinesOs in _commandLinesOSList)
            {
                rootElem.Add(commandLinesOs.Serialize());
            }

            xDoc.Add(rootElem);
            xDoc.Save(_commandXmlFile);
            // True is the only return value; errors from serializing or saving reach the caller as
            // exceptions.
            return true;
        }

    }
}
