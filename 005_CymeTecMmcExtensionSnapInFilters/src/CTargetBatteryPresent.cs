/*
 * Battery-presence filter with only the four shared settings, written as a FilterBattery element;
 * its description is the operator, a localized phrase, the optional NOT and a localized word for
 * present.
 */
using System.Xml;
using CymeTec.Mmc.ExtensionSnapIn.Filters.Resources;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    using Common = CymeTec.Mmc.ExtensionSnapIn.Filters.Resources.Common;
    public class CTargetBatteryPresent : CTarget
    {
        public const string NAME_FILTER = ("FilterBattery");

        /// <summary>
        /// An instance field built from the resource strings when the object is constructed; only
        /// the shared bool and not tokens appear in it.
        /// </summary>
        private string DESC_FORMAT = "%%" + NAME_BOOL + "%%" + Common.FilterBattery_Desc1 + "%%" + NAME_NOT + "%%" + Common.Desc_Present;

        public override string GetDescription(bool hideOperator)
        {
            string desc = GetDescription(hideOperator, DESC_FORMAT);
            return desc;
        }

        protected override void ReadFilter(XmlNode filterNode)
        {
            ExtractFilterAttribute(filterNode, NAME_BOOL);
            ExtractFilterAttribute(filterNode, NAME_NOT);
            ExtractFilterAttribute(filterNode, "filterName");
            ExtractFilterAttribute(filterNode, "filterInfo");
            return;
        }

        /// <summary>
        /// Always returns true, because the attribute results are ignored; an empty name or info
        /// does not mark the write as failed.
        /// </summary>
        protected override bool WriteFilter(ref XmlNode parentNode)
        {
            XmlElement filterNode = AppendFilterElement(parentNode, NAME_FILTER);
            AppendFilterAttribute(filterNode, NAME_BOOL);
            AppendFilterAttribute(filterNode, NAME_NOT);
            AppendFilterAttribute(filterNode, "filterName");
            AppendFilterAttribute(filterNode, "filterInfo");
            return true;
        }
    }//CTargetBatteryPresent
}
