/*
 * Describes a WMI query filter target and saves it to and loads it from XML. Its description reads
 * as a query run against a namespace for a property, with an optional variable-name clause.
 * ReadFilter and WriteFilter handle the same eight attribute names in the same order, so a saved
 * element loads back into the property keys that GetDescription reads.
 */
using System.Xml;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
	internal class CTargetWmiQuery : CTargetNotImpl
	{
        public override string GetDescription(bool hideOperator)
        {
            string desc = GetDescription(hideOperator, DESC_FORMAT);

            // The clause must be appended before the token is replaced. Formatting the resource
            // with the literal token and then replacing it turns a variableName of "x" into the
            // resource text with "x" in its slot. If the replacement ran first, the token appended
            // afterwards would stay in the output.
            if (string.IsNullOrEmpty(GetDescriptionPropertyValue(NAME_VARIABLENAME)) == false)
            {
                string descVariableName = string.Format(Resources.Common.FilterWMIQuery_Desc3, "%%variableName%%");
                desc += descVariableName;
                ReplaceSymbol(ref desc, NAME_VARIABLENAME, GetDescriptionPropertyValue(NAME_VARIABLENAME));
            }

            // These three tokens come from DESC_FORMAT and are replaced after the optional clause,
            // each with its stored property value.
            ReplaceSymbol(ref desc, NAME_QUERY, GetDescriptionPropertyValue(NAME_QUERY));
            ReplaceSymbol(ref desc, NAME_NAMESPACE, GetDescriptionPropertyValue(NAME_NAMESPACE));
            ReplaceSymbol(ref desc, NAME_PROPERTY, GetDescriptionPropertyValue(NAME_PROPERTY));

            return desc;
        }

        private string DESC_FORMAT = "%%bool%%" 
            + Resources.Common.FilterWMIQuery_Desc1 + "%%not%%" + " " + "%%query%%" 
            + Resources.Common.Desc_From + "%%nameSpace%%" + Resources.Common.FilterWMIQuery_Desc2 + "%%property%%";

        public const string NAME_FILTER = "FilterWmi";
        public const string NAME_QUERY = "query";
        public const string NAME_NAMESPACE = "nameSpace";
        public const string NAME_PROPERTY = "property";
        public const string NAME_VARIABLENAME = "variableName";

        public const string VALUE_NAMESPACE_INITIAL = @"Root\cimv2";


        protected override void ReadFilter(XmlNode filterNode)
        {
            ExtractFilterAttribute(filterNode, NAME_BOOL);
            ExtractFilterAttribute(filterNode, NAME_NOT);
            ExtractFilterAttribute(filterNode, "filterName");
            ExtractFilterAttribute(filterNode, "filterInfo");
            ExtractFilterAttribute(filterNode, NAME_QUERY);
            ExtractFilterAttribute(filterNode, NAME_NAMESPACE);
            ExtractFilterAttribute(filterNode, NAME_PROPERTY);
            ExtractFilterAttribute(filterNode, NAME_VARIABLENAME);
        }

        /// <summary>
        /// Unlike the user target, every attribute is passed on, even an empty variable name, and
        /// the method always returns true.
        /// </summary>
        protected override bool WriteFilter(ref XmlNode parentNode)
        {
            XmlElement filterNode = AppendFilterElement(parentNode, NAME_FILTER);
            AppendFilterAttribute(filterNode, NAME_BOOL);
            AppendFilterAttribute(filterNode, NAME_NOT);
            AppendFilterAttribute(filterNode, "filterName");
            AppendFilterAttribute(filterNode, "filterInfo");
            AppendFilterAttribute(filterNode, NAME_QUERY);
            AppendFilterAttribute(filterNode, NAME_NAMESPACE);
            AppendFilterAttribute(filterNode, NAME_PROPERTY);
            AppendFilterAttribute(filterNode, NAME_VARIABLENAME);
            return true;
        }
	}
}
