/*
 * Represents a site targeting condition stored as a FilterSite element with a single name
 * attribute besides the shared bool, not, filterName and filterInfo attributes; ReadFilter and
 * WriteFilter handle the same five attributes, and GetDescription fills the %%name%% slot of its
 * template.
 */
using System;
using System.Xml;
using CymeTec.Mmc.ExtensionSnapIn.Filters.Resources;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    class CTargetSite : CTarget
    {
        public const string NAME_FILTER = "FilterSite";
        public const string NAME_NAME = "name";

        /// <summary>
        /// GetDescription replaces only %%name%% itself; the rest of the template is first passed
        /// through the base overload.
        /// </summary>
        private string DESC_FORMAT = "%%bool%%" + Resources.Common.FilterSite_Desc1 + "%%not%% %%name%%";

        public override string GetDescription(bool hideOperator)
        {
            string strDesc = GetDescription(hideOperator, DESC_FORMAT);
            ReplaceSymbol(ref strDesc, CTargetSite.NAME_NAME, GetDescriptionPropertyValue(CTargetSite.NAME_NAME));
            return strDesc;
        }

        protected override void ReadFilter(System.Xml.XmlNode filterNode)
        {
            ExtractFilterAttribute(filterNode, NAME_BOOL);
            ExtractFilterAttribute(filterNode, NAME_NOT);
            ExtractFilterAttribute(filterNode, "filterName");
            ExtractFilterAttribute(filterNode, "filterInfo");
            ExtractFilterAttribute(filterNode, NAME_NAME);
        }

        /// <summary>
        /// Always returns true; the element is appended to parentNode before any attribute is
        /// added.
        /// </summary>
        protected override Boolean WriteFilter(ref XmlNode parentNode)
        {
            XmlElement element = AppendFilterElement(parentNode, NAME_FILTER);
            AppendFilterAttribute(element, NAME_BOOL);
            AppendFilterAttribute(element, NAME_NOT);
            AppendFilterAttribute(element, "filterName");
            AppendFilterAttribute(element, "filterInfo");
            AppendFilterAttribute(element, NAME_NAME);
            return true;
        }

    }
}
