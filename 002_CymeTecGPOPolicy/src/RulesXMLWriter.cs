using System;
using System.Xml.Linq;
using System.Collections.Generic;

namespace CymeTec.GPO.Policy
{
    /// <summary>
    /// Builds the ApplicationSecuritySettings document from an in-memory list of rules.
    /// </summary>
    public class RulesXMLWriter
    {
        public static readonly string ApplicationSecuritySettingsElementName = "ApplicationSecuritySettings";
        public static readonly string ClsIdAttribName = "clsid";

        private List<GPORule> _rules = new List<GPORule>();

        public RulesXMLWriter(List<GPORule> ruleList)
        {
            _rules = ruleList;
        }

        public string GetRuleXml()
        {
            var rootElem = new XElement(ApplicationSecuritySettingsElementName);
            rootElem.Add(new XAttribute(ClsIdAttribName, Constants.AppSecSettingsClsId));

            foreach (GPORule gpoRule in _rules)
            {
                rootElem.Add(gpoRule.Serialize());
            }

            return rootElem.ToString();
        }
    }
}
