/*
 * CPU-speed filter with one extra setting, speedMHz, kept as an attribute of a FilterCpu element;
 * its description puts the speed text between two localized phrases after the optional NOT.
 */
using System.Xml;
using CymeTec.Mmc.ExtensionSnapIn.Filters.Resources;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    using Common = CymeTec.Mmc.ExtensionSnapIn.Filters.Resources.Common;
    public class CTargetCpuSpeed : CTarget
    {
        public const string NAME_FILTER = "FilterCpu";
        public const string NAME_SPEEDMHZ = "speedMHz";

        private string DESC_FORMAT = "%%" + NAME_BOOL + "%%" + Common.FilterCPU_Desc1 + "%%" + NAME_NOT + "%%" + Common.FilterCPU_Desc2 + "%%" + NAME_SPEEDMHZ + "%%" + Common.FilterCPU_Desc3;

        public override string GetDescription(bool hideOperator)
        {
            string desc = GetDescription(hideOperator, DESC_FORMAT);
            // The speed is inserted exactly as stored, with no parsing or unit conversion, and a
            // missing value leaves an empty gap.
            ReplaceSymbol(ref desc, NAME_SPEEDMHZ, GetDescriptionPropertyValue(NAME_SPEEDMHZ));
            return desc;
        }

        protected override void ReadFilter(XmlNode filterNode)
        {
            ExtractFilterAttribute(filterNode, NAME_BOOL);
            ExtractFilterAttribute(filterNode, NAME_NOT);
            ExtractFilterAttribute(filterNode, "filterName");
            ExtractFilterAttribute(filterNode, "filterInfo");
            ExtractFilterAttribute(filterNode, NAME_SPEEDMHZ);
            return;
        }

        /// <summary>
        /// Always reports success; an empty speedMHz is still written, as an empty attribute.
        /// </summary>
        protected override bool WriteFilter(ref XmlNode parentNode)
        {
            XmlElement filterNode = AppendFilterElement(parentNode, NAME_FILTER);
            AppendFilterAttribute(filterNode, NAME_BOOL);
            AppendFilterAttribute(filterNode, NAME_NOT);
            AppendFilterAttribute(filterNode, "filterName");
            AppendFilterAttribute(filterNode, "filterInfo");
            AppendFilterAttribute(filterNode, NAME_SPEEDMHZ);
            return true;
        }

    }//CTargetCpuSpeed
}
