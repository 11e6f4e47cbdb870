/*
 * Describes an LDAP query condition as display text and moves its settings to and from an XML
 * filter element. GetDescription fills a template whose %%name%% symbols are replaced with stored
 * property values. The text it adds depends on whether the not flag is "1" and on whether a
 * variable name is set. ReadFilter and WriteFilter handle the same eight attribute names in the
 * same order, so an attribute added to one side must also be added to the other, or it will not
 * survive a save and reload.
 */
using System;
using System.Xml;
using CymeTec.Mmc.ExtensionSnapIn.Filters.Resources;
using System.ComponentModel;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    using Common = CymeTec.Mmc.ExtensionSnapIn.Filters.Resources.Common;
	/// <summary>
    /// Implementation of the LDAP query filter. 
    /// </summary>

    [TypeConverter(typeof(ExpandableObjectConverter))]
    internal class CTargetLdapQuery: CTarget 
	{
		public const string NAME_FILTER = "FilterLdap";
		public const string NAME_SEARCHFILTER = "searchFilter";
		public const string NAME_BINDING = "binding";
        public const string NAME_ATTRIBUTE = "attribute";
        public const string NAME_VARIABLENAME = "variableName";
		public const string VALUE_BINDING_INITIAL = "LDAP:";
		public const string VALUE_FILTER_INITIAL = "(&(objectCategory=cn))";
		
		/// <summary>
		/// Template with %%symbol%% placeholders. GetDescription below replaces the binding,
		/// searchFilter and attribute symbols itself. It leaves %%bool%% to the base overload that
		/// receives this template.
		/// </summary>
		private string DESC_FORMAT = "%%bool%%" + Common.FilterLDAP_Desc1
			+ "%%binding%%;%%searchFilter%%;%%attribute%%"; 

		public override string GetDescription(bool hideOperator)
		{
			string desc = GetDescription(hideOperator, DESC_FORMAT);
            // Only the exact value "1" counts as negated. Any other value, including an empty one,
            // takes the branch that says a value is returned and may name the variable.
            if (GetDescriptionPropertyValue(NAME_NOT).Equals("1"))	desc += Common.FilterLDAP_NoReturnValue;
			else 
            {
                 desc += Common.FilterLDAP_ReturnsValue;
                 if (!string.IsNullOrEmpty(GetDescriptionPropertyValue(NAME_VARIABLENAME)))
                 {
					 // The variable name goes in as a %%variableName%% symbol inside the localized
					 // format and is replaced right away, so it takes the same ReplaceSymbol path
					 // as the other values.
					 string tmpStrDesc = String.Format(Common.FilterLDAP_EnvVar_Desc, "%%variableName%%");
                     desc += tmpStrDesc;
                     ReplaceSymbol(ref desc, NAME_VARIABLENAME, GetDescriptionPropertyValue(NAME_VARIABLENAME));
                 }
            }
			// These replacements run after both branches have appended their text, so the symbols
			// from the template are filled whichever branch was taken.
			ReplaceSymbol(ref desc,NAME_SEARCHFILTER,GetDescriptionPropertyValue(NAME_SEARCHFILTER));
			ReplaceSymbol(ref desc,NAME_BINDING,GetDescriptionPropertyValue(NAME_BINDING));
			ReplaceSymbol(ref desc,NAME_ATTRIBUTE,GetDescriptionPropertyValue(NAME_ATTRIBUTE));
			return desc;
		}//public 

		protected override void ReadFilter(XmlNode filterNode)            
		{
			ExtractFilterAttribute(filterNode,NAME_BOOL);
			ExtractFilterAttribute(filterNode,NAME_NOT);
			// filterName and filterInfo are written as literals here and in WriteFilter, and the
			// two spellings must stay identical for a round trip.
			ExtractFilterAttribute(filterNode,"filterName");
			ExtractFilterAttribute(filterNode,"filterInfo");
			ExtractFilterAttribute(filterNode,NAME_SEARCHFILTER);
			ExtractFilterAttribute(filterNode,NAME_BINDING);
			ExtractFilterAttribute(filterNode,NAME_ATTRIBUTE);
            ExtractFilterAttribute(filterNode, NAME_VARIABLENAME);

		}//protected override void ReadFilter(XmlNode filterNode) 

		/// <summary>
		/// Does no validation, so it always returns true once the element and its eight attributes
		/// are appended.
		/// </summary>
		protected override bool WriteFilter(ref XmlNode parentNode)
		{
			XmlElement xmlNew = AppendFilterElement(parentNode, NAME_FILTER);

			AppendFilterAttribute(xmlNew,NAME_BOOL);
			AppendFilterAttribute(xmlNew,NAME_NOT);
			AppendFilterAttribute(xmlNew,"filterName");
			AppendFilterAttribute(xmlNew, "filterInfo");
			AppendFilterAttribute(xmlNew,NAME_SEARCHFILTER);
			AppendFilterAttribute(xmlNew,NAME_BINDING);
			AppendFilterAttribute(xmlNew,NAME_ATTRIBUTE);
            AppendFilterAttribute(xmlNew, NAME_VARIABLENAME); 
			return true;
		}//protected override bool WriteFilter(ref XmlNode parentNode) 

		/// <summary>
		/// Builds a labelled fragment with a trailing space, or returns "" for null or empty input.
		/// For example, "(cn=x)" gives FilterLDAP_Filter + "(cn=x) ". The three helpers below
		/// follow the same pattern.
		/// </summary>
		public string GetDescriptionSearchFilterExists(string searchFilter)
		{
            if (! String.IsNullOrEmpty(searchFilter))return (Common.FilterLDAP_Filter + searchFilter+" ");
            return "";
		}
		
		public string GetDescriptionBindingExists(string binding)
		{
            if (! String.IsNullOrEmpty(binding))return (Common.FilterLDAP_Binding + binding + " ");
            return "";
		}

        public string GetDescriptionAttributeExists(string attribute)
        {
            if (! String.IsNullOrEmpty(attribute)) return (Common.FilterLDAP_Attribute + attribute+" ");
            return "";
        }

        public string GetDescriptionVarNameExists(string varName)
        {
            if (!String.IsNullOrEmpty(varName)) return (Common.FilterLDAP_EnvVarName + varName +" ");
            return "";
        }
	}
}
