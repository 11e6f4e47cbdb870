/*
 * Groups CommandLine entries under an OS element that has a name attribute. Serialize writes the
 * name and then each entry's own CommandLine element in list order. DeSerialize reads the name and
 * builds one CommandLine per direct CommandLine child, passing each child to
 * CommandLine.DeSerialize. The command XML reader and writer use this class as the per-OS unit of
 * the CommandLines document.
 */
using System.Xml.Linq;
using System.Collections.Generic;
using System;

namespace CymeTec.GPO.Policy.CommandLine
{
    public class CommandLinesOS
    {
        public static readonly string OSElementName = "OS";
        public static readonly string NameAttribName = "name";
        public static readonly string CommandLineElementName = "CommandLine";

        private string _name = String.Empty;
        private List<CommandLine> _commandLineList = new List<CommandLine>();

        public string Name { get { return _name; } set { _name = value; } }
        public List<CommandLine> CommandLineList
        {
            get
            {
                if (_commandLineList == null)
                {
                    _commandLineList = new List<CommandLine>();
                }
                return _commandLineList;
            }
            set
            {
                _commandLineList = value;
            }
        }

        public XElement Serialize()
        {
            var osElem = new XElement(OSElementName);

            var nameAttrib = new XAttribute(NameAttribName, Name);
            osElem.Add(nameAttrib);
            
            foreach (CommandLine cmdLine in CommandLineList)
            {
                osElem.Add(cmdLine.Serialize());
            }

            return osElem;
        }


        public void DeSerialize(XElement xElement)
        {
            // Assert that this is an OS element
            if (xElement.Name != OSElementName)
            {
                throw new Exception("Incorrect Element received");
            }

            Name = LinqHelper.GetAttributeValue(xElement, NameAttribName);
            // Child elements with other names are ignored, and new entries are appended to
            // whatever the list already holds.
            var cmdLineElems = xElement.Elements(CommandLineElementName);

            foreach (var cmdLineElem in cmdLineElems)
            {
                var commandLine = new CommandLine();
                commandLine.DeSerialize(cmdLineElem);
                CommandLineList.Add(commandLine);
            }
        }

    }
}
