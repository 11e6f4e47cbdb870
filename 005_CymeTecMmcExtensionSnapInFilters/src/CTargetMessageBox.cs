/*
 * Describes a user prompt condition and stores it as an XML filter element. GetDescription builds
 * its text piece by piece. Title, type and body are added only when set, the button set and
 * default button are always described, and timeout and variable name follow when present.
 * ReadFilter takes most settings from attributes but the body from a CDATA element. WriteFilter
 * mirrors this by writing the body as a CDATA element after all the attributes.
 */
using System;
using System.Xml;
using CymeTec.Mmc.ExtensionSnapIn.Filters.Resources;
using System.ComponentModel;
namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    /// <summary>
    /// Implementation of the user prompt filter. 
    /// </summary>

    [TypeConverter(typeof(ExpandableObjectConverter))]
    internal class CTargetMessageBox: CTarget 
	{
        public const string NAME_FILTER = "FilterPrompt";
        public const string NAME_TITLE = "title";
        public const string NAME_BODY = "body";
        public const string NAME_BUTTONS = "buttons";
        public const string NAME_TYPE = "type";
        public const string NAME_DEFAULTBUTTON = "defaultButton";
        public const string NAME_TIMEOUT = "timeout";
        public const string NAME_VARNAME = "variableName";
        public const string VALUE_OC = "OC";
        public const string VALUE_YN = "YN";

        /// <summary>
        /// Only the leading symbols sit in the template. Every optional part is appended by
        /// GetDescription, each ending with ";" as a separator.
        /// </summary>
        private string DESC_FORMAT =  "%%bool%%" + Resources.Common.FilterMessageBox_Desc1 + "%%not%%";
		
		public override string GetDescription(bool hideOperator)
		{
			string desc = GetDescription(hideOperator, DESC_FORMAT);
            string btnType =null;

            if (!string.IsNullOrEmpty(GetDescriptionPropertyValue(NAME_TITLE)))
            {
                // Each optional part appends its own symbol and replaces it at once, before the
                // next part is added.
                desc += Resources.Common.FilterMessageBox_Title_Desc + "%%title%%;";
                ReplaceSymbol(ref desc, NAME_TITLE, GetDescriptionPropertyValue(NAME_TITLE));
            }

            if (!string.IsNullOrEmpty(GetDescriptionPropertyValue(NAME_TYPE)))
            {
                desc += Resources.Common.FilterMessageBox_Type_Desc + "%%type%%;"; 
                ReplaceSymbol(ref desc, NAME_TYPE, GetDescriptionPropertyValue(NAME_TYPE));
            }
            if (!string.IsNullOrEmpty(GetDescriptionPropertyValue(NAME_BODY)))
            {
                desc += Resources.Common.FilterMessageBox_Body_Desc + "%%body%%;";
                ReplaceSymbol(ref desc, NAME_BODY, GetDescriptionPropertyValue(NAME_BODY));
            }

            // A default-button value of "1" marks the second button as default: Cancel for
            // OK/Cancel, No for Yes/No. Any other value adds no default-button text.
            string defBtn = GetDescriptionPropertyValue(NAME_DEFAULTBUTTON);

            desc += Resources.Common.FilterMessageBox_Button_Type_Desc;
            btnType = GetDescriptionPropertyValue(NAME_BUTTONS);
            // Any buttons value other than VALUE_OC is described as Yes/No. This includes VALUE_YN
            // and an empty value.
            switch(btnType)
            {
                case VALUE_OC:
                    desc += Resources.Common.FilterMessageBox_OK_Cancel_Desc;
                    if (defBtn.Equals("1")) desc += Resources.Common.FilterMessageBox_Default_Cancel_Desc;
                    desc += ";";
                    break;
                default:
                    desc += Resources.Common.FilterMessageBox_Yes_No_Desc;
                    if (defBtn.Equals("1")) desc += Resources.Common.FilterMessageBox_Default_No_Desc;
                    desc += ";"; 
                    break;
            }
           
            // The timeout is omitted only when it is exactly "0". An empty timeout is not "0", so
            // it is shown with an empty value.
            if (!GetDescriptionPropertyValue(NAME_TIMEOUT).Equals("0")) desc += Resources.Common.FilterMessageBox_Timeout_Val_Desc + GetDescriptionPropertyValue(NAME_TIMEOUT) + ";";
            if (!string.IsNullOrEmpty(GetDescriptionPropertyValue(NAME_VARNAME))) desc += Resources.Common.FilterMessageBox_Var_Name_Desc1 + GetDescriptionPropertyValue(NAME_VARNAME) + ";";
			return desc;
		}//public 

		protected override void ReadFilter(XmlNode filterNode)
		{
			ExtractFilterAttribute(filterNode,NAME_BOOL);
			ExtractFilterAttribute(filterNode,NAME_NOT);
			ExtractFilterAttribute(filterNode,"filterName");
			ExtractFilterAttribute(filterNode,"filterInfo");
			ExtractFilterAttribute(filterNode,NAME_TITLE);
			ExtractFilterAttribute(filterNode,NAME_BUTTONS);
			ExtractFilterAttribute(filterNode,NAME_TYPE);
			ExtractFilterAttribute(filterNode,NAME_DEFAULTBUTTON);
			ExtractFilterAttribute(filterNode,NAME_TIMEOUT);
			ExtractFilterAttribute(filterNode,NAME_VARNAME);
            // The body is read from a CDATA child element rather than an attribute, which lets it
            // hold markup characters and line breaks.
            ExtractCDATAElement(filterNode, NAME_BODY);
		}

		protected override bool WriteFilter(ref XmlNode parentNode)
		{
			XmlElement xmlNew=AppendFilterElement(parentNode, NAME_FILTER);

			AppendFilterAttribute(xmlNew,NAME_BOOL);
			AppendFilterAttribute(xmlNew,NAME_NOT);
			AppendFilterAttribute(xmlNew,"filterName");
			AppendFilterAttribute(xmlNew,"filterInfo");
			AppendFilterAttribute(xmlNew,NAME_TITLE);
			AppendFilterAttribute(xmlNew,NAME_BUTTONS);
			AppendFilterAttribute(xmlNew,NAME_TYPE);
			AppendFilterAttribute(xmlNew,NAME_DEFAULTBUTTON);
			AppendFilterAttribute(xmlNew,NAME_TIMEOUT);
			AppendFilterAttribute(xmlNew,NAME_VARNAME);

            // Written last as a CDATA child, matching ExtractCDATAElement in ReadFilter, so the
            // body round-trips separately from the attributes.
            AppendCDATAElement(xmlNew, GetDescriptionPropertyValue(NAME_BODY));

            return true;
		}//protected override bool WriteFilter(ref XmlNode parentNode) 
	}
}
