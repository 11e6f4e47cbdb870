/*
 * Describes an MSI query condition and stores it as an XML filter element, where the subtype
 * decides which extra attributes exist. Subtype "VERSION" carries min, max, gte and lte, and every
 * other subtype carries item and value. WriteFilter checks a version range through
 * Global.ValidateRange and shows a message when the check fails. GetDescription dispatches on the
 * subtype to helpers that all start from GetBaseDescription, which names the product type and the
 * code.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using CymeTec.Mmc.ExtensionSnapIn.Filters.Resources;
using System.ComponentModel;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    using Common = CymeTec.Mmc.ExtensionSnapIn.Filters.Resources.Common;
	/// <summary>
    /// Implementation of the MSI query filter. 
    /// </summary>

    [TypeConverter(typeof(ExpandableObjectConverter))]
    internal class CTargetMsiQuery: CTarget 
    {
        public const string NAME_FILTER = "FilterMsi";
        public const string NAME_SUBTYPE = "subtype";
        public const string NAME_TYPE = "type";
        public const string NAME_CODE = "code";
        public const string NAME_MIN = "min";
        public const string NAME_MAX = "max";
        public const string NAME_GTE = "gte";
        public const string NAME_LTE = "lte";
        public const string NAME_ITEM = "item";
        public const string NAME_VALUE = "value";

       

		protected override void ReadFilter(XmlNode filterNode)
		{
			ExtractFilterAttribute(filterNode,NAME_BOOL);
			ExtractFilterAttribute(filterNode,NAME_NOT);
			ExtractFilterAttribute(filterNode,"filterName");
			ExtractFilterAttribute(filterNode,"filterInfo");
			ExtractFilterAttribute(filterNode,NAME_SUBTYPE);
			ExtractFilterAttribute(filterNode,NAME_TYPE);
			ExtractFilterAttribute(filterNode,NAME_CODE);

			// The subtype was extracted just above and must be read before this test, because it
			// decides which attribute set is loaded.
			if (GetDescriptionPropertyValue(NAME_SUBTYPE).Equals("VERSION"))
			{
				ExtractFilterAttribute(filterNode,NAME_MIN);
				ExtractFilterAttribute(filterNode,NAME_MAX);
				ExtractFilterAttribute(filterNode,NAME_GTE);
				ExtractFilterAttribute(filterNode,NAME_LTE);
			}
			else
			{
				ExtractFilterAttribute(filterNode,NAME_ITEM);
				ExtractFilterAttribute(filterNode,NAME_VALUE);
			}
		}//protected override void ReadFilter(XmlNode filterNode) 

		protected override bool WriteFilter(ref XmlNode parentNode)
		{
			bool ret = true;
			XmlElement xmlNew = AppendFilterElement(parentNode, NAME_FILTER);

			AppendFilterAttribute(xmlNew,NAME_BOOL);
			AppendFilterAttribute(xmlNew,NAME_NOT);
			AppendFilterAttribute(xmlNew,"filterName");
			AppendFilterAttribute(xmlNew,"filterInfo");
			AppendFilterAttribute(xmlNew,NAME_SUBTYPE);
			AppendFilterAttribute(xmlNew,NAME_TYPE);
			AppendFilterAttribute(xmlNew,NAME_CODE);
			// Uses the same subtype split as ReadFilter, so a saved element carries exactly the
			// attributes that will be read back.
			if (GetDescriptionPropertyValue(NAME_SUBTYPE).Equals("VERSION"))
			{
                // If either min or max is empty, none of the four version attributes is written
                // and ret stays true.
                if (!string.IsNullOrEmpty(GetDescriptionPropertyValue(NAME_MIN)) && !string.IsNullOrEmpty(GetDescriptionPropertyValue(NAME_MAX)))
                {
                    // A failed check only shows a message and sets ret to false. The four version
                    // attributes below are still appended.
                    Global.RangeReturns rangeValid = Global.ValidateRange(GetDescriptionPropertyValue(NAME_MIN), GetDescriptionPropertyValue(NAME_MAX));
                    switch (rangeValid)
                    {
                        case Global.RangeReturns.VALID:
                            ret=true;
                            break;
                        case Global.RangeReturns.INVALID_RANGE:
                            MessageBox.Show(Common.Filter_Version_Error1, Common.Filter_MessageBox_Caption);
                            ret = false;
                            break;
                        case Global.RangeReturns.INVALID_EMPTY_VALUE:
                            MessageBox.Show(Common.Filter_Version_Error2, Common.Filter_MessageBox_Caption);
                            ret = false;
                            break;
                        case Global.RangeReturns.INVALID_VERSION_VALUES:
                            MessageBox.Show(Common.Filter_Version_Error3, Common.Filter_MessageBox_Caption);
                            ret = false;
                            break;
                    }
                    AppendFilterAttribute(xmlNew, NAME_GTE);
                    AppendFilterAttribute(xmlNew, NAME_LTE);
                    AppendFilterAttribute(xmlNew, NAME_MIN);
                    AppendFilterAttribute(xmlNew, NAME_MAX);
                }
			}
			else
			{
				AppendFilterAttribute(xmlNew,NAME_ITEM);
				AppendFilterAttribute(xmlNew,NAME_VALUE);
			}
		    return ret;
		}//protected override bool WriteFilter(ref XmlNode parentNode) 
		
		public override string GetDescription(bool hideOperator)
		{
			string desc ="";
			// GET_INFORMATION and GET_PROPERTY share one helper, as do the two MATCH subtypes;
			// each helper re-reads the subtype for its wording. An unrecognized subtype gets the
			// bare template without the type and code replacements that GetBaseDescription makes.
			switch (GetDescriptionPropertyValue(NAME_SUBTYPE))
			{
				case "EXISTS":
                    desc =  GetTargetExistsDescription(hideOperator);
					break; 
				case "VERSION":
                    desc = GetVersionMatchDescription(hideOperator);
					break;
				case "GET_INFORMATION":
				case "GET_PROPERTY":
                    desc = GetInformationDescription(hideOperator);
					break;
				case "MATCH_INFORMATION":
				case "MATCH_PROPERTY":
                    desc = GetMatchDescription(hideOperator);
					break;
				default:
        			desc = GetDescription(hideOperator, DESC_FORMAT);
					break;	
				}
			return desc;
		}//public 

		/// <summary>
		/// As an instance field initializer, this is set before any method runs, even though it
		/// appears after GetDescription.
		/// </summary>
		private string DESC_FORMAT = "%%bool%%" + Common.FilterMSIQuery_Desc1 + "%%type%% %%code%% ";
		
		string GetBaseDescription(bool hideOperator)
		{
			string desc = GetDescription(hideOperator, DESC_FORMAT);
			// Only PRODUCT, PATCH and FILECOMPONENT are translated. Any other type leaves the
			// %%type%% symbol as it stands in this method.
			switch (GetDescriptionPropertyValue(NAME_TYPE))
			{
				case "PRODUCT":
					ReplaceSymbol(ref desc,NAME_TYPE,Common.FilterMSIQuery_Product);
					break;
				case "PATCH":
					ReplaceSymbol(ref desc,NAME_TYPE,Common.FilterMSIQuery_Patch);
					break;
				case "FILECOMPONENT":
					ReplaceSymbol(ref desc,NAME_TYPE,Common.FilterMSIQuery_File_Component);
					break;
			}
			ReplaceSymbol(ref desc,NAME_CODE,GetDescriptionPropertyValue(NAME_CODE));
			return desc;
		}

		string GetTargetExistsDescription(bool hideOperator)
		{
			string desc = GetBaseDescription(hideOperator);
			// Only "0" reads as exists. Any other not value, including an empty one, produces the
			// does-not-exist wording.
			if (GetDescriptionPropertyValue(NAME_NOT).Equals("0"))
			{
				return (desc+Common.Desc_Exists);
			}
			else
			{
				return (desc+Common.Desc_DoesNotExists);
			}
		}

		string GetVersionMatchDescription(bool hideOperator)
		{
			string desc = GetBaseDescription(hideOperator);
			if (GetDescriptionPropertyValue(NAME_NOT).Equals("0"))
				desc = desc+Common.Desc_Exists;
			else
				desc = desc+Common.Desc_DoesNotExists;
            // For example, min "1.0" and max "2.0" end the text with Desc2 + "1.0" + Desc_And +
            // "2.0".
            desc = desc + Common.FilterMSIQuery_Desc2 + "%%min%%" + Common.Desc_And + "%%max%%";
			
			string minVal=GetDescriptionPropertyValue(NAME_MIN);
			string maxVal=GetDescriptionPropertyValue(NAME_MAX);
			if (string.IsNullOrEmpty(minVal))
			{
				minVal="0.0.0.0";
			}
			if (string.IsNullOrEmpty(maxVal))
			{
				maxVal="0.0.0.0";
			}
			ReplaceSymbol(ref desc,NAME_MIN,minVal);
			ReplaceSymbol(ref desc,NAME_MAX,maxVal);
			return desc;
		}

		string GetInformationDescription(bool hideOperator)
		{
			string desc = GetBaseDescription(hideOperator);
			if (GetDescriptionPropertyValue(NAME_NOT).Equals("0"))
                desc = desc + Common.Desc_Exists;
			else
                desc = desc + Common.Desc_DoesNotExists;
			desc = desc+Common.FilterMSIQuery_Desc3;
			// GET_PROPERTY inserts Desc4 before the item name, while GET_INFORMATION does not.
			if (GetDescriptionPropertyValue(NAME_SUBTYPE).Equals("GET_PROPERTY"))
			{
				desc = desc+Common.FilterMSIQuery_Desc4;
			}

			desc = desc + "%%item%%" + Common.FilterMSIQuery_Desc5 + "%%%value%%%";
			ReplaceSymbol(ref desc,NAME_ITEM,GetDescriptionPropertyValue(NAME_ITEM));
			ReplaceSymbol(ref desc,NAME_VALUE,GetDescriptionPropertyValue(NAME_VALUE));
			return desc;
		}

		string GetMatchDescription(bool hideOperator)
		{
			string desc = GetBaseDescription(hideOperator);
			if (GetDescriptionPropertyValue(NAME_NOT).Equals("0"))
                desc = desc + Common.Desc_Exists;
			else
                desc = desc + Common.Desc_DoesNotExists;
			// MATCH_PROPERTY uses Desc6 before the item, while MATCH_INFORMATION joins with
			// Desc_And.
			if (GetDescriptionPropertyValue(NAME_SUBTYPE).Equals("MATCH_PROPERTY"))
                desc = desc + Common.FilterMSIQuery_Desc6;
			else
                desc = desc + Common.Desc_And;
            desc = desc + "%%item%%" + Common.FilterMSIQuery_Desc7 + "%%value%%";
			ReplaceSymbol(ref desc,NAME_ITEM,GetDescriptionPropertyValue(NAME_ITEM));
			ReplaceSymbol(ref desc,NAME_VALUE,GetDescriptionPropertyValue(NAME_VALUE));
			return desc;
        }
	}
}
