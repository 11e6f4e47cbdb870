/*
 * Describes, loads and saves an environment-variable filter that compares a named variable with a
 * value. ReadFilter and WriteFilter handle the shared bool, not, filterName and filterInfo
 * attributes plus variableName and value, writing them under a FilterVariable element.
 * GetDescription inserts both stored strings into its format unchanged.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
	public class CTargetEnvironmentVariable: CTarget
	{
        #region EnvironmentVariable Filter
        public const string NAME_FILTER = "FilterVariable";
        public const string NAME_VARIABLENAME = "variableName";
        public const string NAME_VALUE = "value";

        /// <summary>
        /// The variable name comes before the negation token and the value after it, so the text
        /// reads as bool, fragment, name, fragment, not, value.
        /// </summary>
        private String DESC_FORMAT = "%%bool%%" + Resources.Common.FilterEnvVar_Desc1 + "%%variableName%%" 
                                    + Resources.Common.FilterEnvVar_Desc2 + "%%not%% %%value%%";

        public override String GetDescription(bool hideOperator)
        {
            String tmpDescription = GetDescription(hideOperator, DESC_FORMAT);

            ReplaceSymbol(ref tmpDescription, NAME_VARIABLENAME, GetDescriptionPropertyValue(NAME_VARIABLENAME));
            ReplaceSymbol(ref tmpDescription, NAME_VALUE, GetDescriptionPropertyValue(NAME_VALUE));

            return tmpDescription;
        }

        protected override void ReadFilter(XmlNode filterNode)
        {
            ExtractFilterAttribute(filterNode, NAME_BOOL);
            ExtractFilterAttribute(filterNode, NAME_NOT);
            ExtractFilterAttribute(filterNode, "filterName");
            ExtractFilterAttribute(filterNode, "filterInfo");

            ExtractFilterAttribute(filterNode, NAME_VARIABLENAME);
            ExtractFilterAttribute(filterNode, NAME_VALUE);
        }

        /// <summary>
        /// Always returns true; neither the variable name nor the value is checked before saving.
        /// </summary>
        protected override bool WriteFilter(ref XmlNode parentNode)
        {
            XmlElement filterElement = AppendFilterElement(parentNode, NAME_FILTER);
            AppendFilterAttribute(filterElement, NAME_BOOL);
            AppendFilterAttribute(filterElement, NAME_NOT);
            AppendFilterAttribute(filterElement, "filterName");
            AppendFilterAttribute(filterElement, "filterInfo");

            AppendFilterAttribute(filterElement, NAME_VARIABLENAME);
            AppendFilterAttribute(filterElement, NAME_VALUE);

            return true;
        }		
        #endregion
    }
}
