/*
 * Describes and round-trips a security group targeting condition held in a FilterGroup element.
 * ReadFilter and WriteFilter copy the same nine attributes. GetDescription starts from the format
 * template, fills the user-or-computer and not slots, then appends the group name, a primary or
 * local group note and the SID only when those values are present.
 */
using System;
using System.Xml;
using CymeTec.Mmc.ExtensionSnapIn.Filters.Resources;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    class CTargetSecurityGroup : CTarget
    {
        public const string NAME_FILTER = "FilterGroup";
        
        public const string NAME_NAME = "name";            // attribute name
        public const string NAME_USERCONTEXT = "userContext";   // attribute name
        public const string NAME_PRIMARYGROUP = "primaryGroup"; // attribute name
        public const string NAME_SID = "sid";               // attribute name
        public const string NAME_LOCALGROUP = "localGroup";

        /// <summary>
        /// Template for the start of the sentence; the group name, group kind and SID are appended
        /// after it by GetDescription rather than held as slots here.
        /// </summary>
        private string DESC_FORMAT = "%%bool%%" + Resources.Common.Desc_The + "%%userContext%%" + Resources.Common.Desc_IS + "%%not%%" + Resources.Common.FilterSecurityGroup_Desc1;

        public override string GetDescription(bool hideOperator)
        {
            string ret = GetDescription(hideOperator, DESC_FORMAT);

            ReplaceSymbol(ref ret, NAME_USERCONTEXT, GetDescriptionUserContext());
            ReplaceSymbol(ref ret, NAME_NOT, GetDescriptionPropertyValue(NAME_NOT));

            if (!string.IsNullOrEmpty(GetDescriptionPropertyValue(NAME_NAME)))
            {
                ret = ret + " %%name%%";
                ReplaceSymbol(ref ret, NAME_NAME, GetDescriptionPropertyValue(NAME_NAME));
            }

            // Primary group takes precedence: a group flagged 1 for both primaryGroup and
            // localGroup is described as a primary group only.
            if (GetDescriptionPropertyValue(NAME_PRIMARYGROUP).Equals("1"))
            {
                ret = ret + " " + Resources.Common.FilterSecurityGroup_Primary_Group;
            }
            else if (GetDescriptionPropertyValue(NAME_LOCALGROUP).Equals("1"))
            {
                ret = ret + " " + Resources.Common.FilterSecurityGroup_Local_Group;
            }

            // With a SID present the text ends in the SID label and value in parentheses, placed
            // after the name and group kind note.
            if (!string.IsNullOrEmpty(GetDescriptionPropertyValue(NAME_SID)))
            {
                ret = ret + " (" + Resources.Common.FilterSecurityGroup_SID + " %%sid%%)";
                ReplaceSymbol(ref ret, NAME_SID, GetDescriptionPropertyValue(NAME_SID));
            }

            return ret;
        }

        protected override void ReadFilter(System.Xml.XmlNode filterNode)
        {
            ExtractFilterAttribute(filterNode, NAME_BOOL);
            ExtractFilterAttribute(filterNode, NAME_NOT);
            ExtractFilterAttribute(filterNode, "filterName");
            ExtractFilterAttribute(filterNode, "filterInfo");
            ExtractFilterAttribute(filterNode, NAME_USERCONTEXT);
            ExtractFilterAttribute(filterNode, NAME_NAME);
            ExtractFilterAttribute(filterNode, NAME_PRIMARYGROUP);
            ExtractFilterAttribute(filterNode, NAME_SID);
            ExtractFilterAttribute(filterNode, NAME_LOCALGROUP);
        }

        /// <summary>
        /// Writes every attribute unconditionally and always reports success.
        /// </summary>
        protected override Boolean WriteFilter(ref XmlNode parentNode)
        {
            XmlElement element = AppendFilterElement(parentNode, NAME_FILTER);
            AppendFilterAttribute(element, NAME_BOOL);
            AppendFilterAttribute(element, NAME_NOT);
            AppendFilterAttribute(element, "filterName");
            AppendFilterAttribute(element, "filterInfo");
            AppendFilterAttribute(element, NAME_USERCONTEXT);
            AppendFilterAttribute(element, NAME_NAME);
            AppendFilterAttribute(element, NAME_PRIMARYGROUP);
            AppendFilterAttribute(element, NAME_SID);
            AppendFilterAttribute(element, NAME_LOCALGROUP);
            return true;
        }

        /// <summary>
        /// Returns the user wording only for a userContext of exactly 1; every other value gets the
        /// computer wording.
        /// </summary>
        public string GetDescriptionUserContext()
        {
            if (GetDescriptionPropertyValue(NAME_USERCONTEXT).Equals("1"))
            {
                return Resources.Common.Desc_User;
            }
            else
            {
                return Resources.Common.Desc_Computer;
            }
        }


    }
}
