/*
 * Computer-name filter that holds a name type and a name, written as extra attributes of a
 * FilterComputer element. GetDescription fills the shared tokens through the base class, then maps
 * the stored type to a localized label and inserts the name unchanged.
 */
using System;
using System.Xml;
using CymeTec.Mmc.ExtensionSnapIn.Filters.Resources;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    using Common = CymeTec.Mmc.ExtensionSnapIn.Filters.Resources.Common;
    public class CTargetComputerName : CTarget
    {
        public const string NAME_FILTER = "FilterComputer";
        public const string NAME_TYPE = "type";
        public const string NAME_NAME = "name";

        /// <summary>
        /// The type and name tokens survive the base GetDescription call and are replaced
        /// afterwards in the override.
        /// </summary>
        private string DESC_FORMAT = "%%" + NAME_BOOL + "%%" + Common.Desc_The + "%%" + NAME_TYPE + "%%" + Common.FilterCName_Computer_Name_Desc1 + "%%" + NAME_NOT + "%% %%" + NAME_NAME + "%%";

        public override string GetDescription(bool hideOperator)
        {
            string desc = GetDescription(hideOperator, DESC_FORMAT);
            // A missing type becomes an empty string, which matches neither label and so gives the
            // unknown label.
            ReplaceSymbol(ref desc, NAME_TYPE, GetDescriptionType(GetDescriptionPropertyValue(NAME_TYPE)));
            ReplaceSymbol(ref desc, NAME_NAME, GetDescriptionPropertyValue(NAME_NAME));
            return desc;
        }

        protected override void ReadFilter(XmlNode filterNode)
        {
            ExtractFilterAttribute(filterNode, NAME_BOOL);
            ExtractFilterAttribute(filterNode, NAME_NOT);
            ExtractFilterAttribute(filterNode, NAME_TYPE);
            ExtractFilterAttribute(filterNode, NAME_NAME);
            ExtractFilterAttribute(filterNode, "filterName");
            ExtractFilterAttribute(filterNode, "filterInfo");
            return;
        }

        /// <summary>
        /// Returns true even when attributes are empty; type and name are written after the shared
        /// attributes.
        /// </summary>
        protected override bool WriteFilter(ref XmlNode parentNode)
        {
            XmlElement filterNode = AppendFilterElement(parentNode, NAME_FILTER);
            AppendFilterAttribute(filterNode, NAME_BOOL);
            AppendFilterAttribute(filterNode, NAME_NOT);
            AppendFilterAttribute(filterNode, "filterName");
            AppendFilterAttribute(filterNode, "filterInfo");
            AppendFilterAttribute(filterNode, NAME_TYPE);
            AppendFilterAttribute(filterNode, NAME_NAME);
            return true;
        }

        /// <summary>
        /// Compares the stored value, case-sensitively, with the upper-cased NetBIOS and DNS
        /// labels, so the attribute must hold the upper-case form. Any other value, including an
        /// empty string, yields the unknown label.
        /// </summary>
        public static string GetDescriptionType(string nameType)
        {
            if (nameType.Equals(Common.FilterCName_NetBios.ToUpper()))
            {
                return Common.FilterCName_NetBios;
            }
            else if (nameType.Equals(Common.FilterCName_DNS.ToUpper()))
            {
                return Common.FilterCName_DNS;
            }
            return Common.FilterCName_Unknown;
        }
    }//CTargetComputerName
}
