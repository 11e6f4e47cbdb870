using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;

namespace CymeTec.GPO.Policy
{
    /// <summary>
    /// Reads the rules files of a policy, one or more into the same reader.
    /// </summary>
    public class RulesXMLReader
    {
        /// <summary>
        /// Rule name to the message uid its Properties refer to; a later file overwrites an
        /// earlier rule of the same name.
        /// </summary>
        public Dictionary<string, string> RulesMap { get { return _rulesMap; } }

        private Dictionary<string, string> _rulesMap = new Dictionary<string, string>();

        public void LoadRulesFromFile(string rulesXmlFile)
        {
            if (!File.Exists(rulesXmlFile))
            {
                throw new Exception("Path to Rules XML file does not exist. " + rulesXmlFile);
            }

            var readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null };
            XDocument xDoc;
            using (XmlReader reader = XmlReader.Create(rulesXmlFile, readerSettings))
            {
                xDoc = XDocument.Load(reader, LoadOptions.None);
            }
            XElement rootElem = xDoc.Element(RulesXMLWriter.ApplicationSecuritySettingsElementName);

            if (rootElem != null)
            {
                foreach (var ruleElem in rootElem.Elements(GPORule.ApplicationSecurityElementName))
                {
                    var gpoRule = new GPORule();
                    gpoRule.DeSerialize(ruleElem);
                    RulesMap[gpoRule.Name] = gpoRule.GPOProperties.MessageGuid;
                }
            }
        }
    }
}
