/*
 * Describes, loads and saves an IP address range filter bounded by min and max addresses.
 * ReadFilter and WriteFilter handle the shared bool, not, filterName and filterInfo attributes
 * plus min and max, under a FilterIpRange element. GetDescription shows the range as "min - max"
 * after the negation token, with empty bounds shown as 0.0.0.0.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    public class CTargetIpAddressRange: CTarget
	{
        #region IpAddressRange Filter
        public const string NAME_FILTER = "FilterIpRange";
        public const string NAME_MIN = "min";
        public const string NAME_MAX = "max";

        private String DESC_FORMAT = "%%bool%%" + Resources.Common.FilterIPAddress_Desc1
                        + "%%not%% %%min%% - %%max%%";

        public override String GetDescription(bool hideOperator)
        {
            String tmpDescription = GetDescription(hideOperator, DESC_FORMAT);
            String min = GetDescriptionPropertyValue(NAME_MIN);
            String max = GetDescriptionPropertyValue(NAME_MAX);
            if (string.IsNullOrEmpty(min))
            {
                min = "0.0.0.0";
            }
            if (string.IsNullOrEmpty(max))
            {
                max = "0.0.0.0";
            }
            ReplaceSymbol(ref tmpDescription, NAME_MIN, min);
            ReplaceSymbol(ref tmpDescription, NAME_MAX, max);

            return tmpDescription;
        }

        protected override void ReadFilter(XmlNode filterNode)
        {
            ExtractFilterAttribute(filterNode, NAME_BOOL);
            ExtractFilterAttribute(filterNode, NAME_NOT);
            ExtractFilterAttribute(filterNode, "filterName");
            ExtractFilterAttribute(filterNode, "filterInfo");

            ExtractFilterAttribute(filterNode, NAME_MIN);
            ExtractFilterAttribute(filterNode, NAME_MAX);
        }

        /// <summary>
        /// Starts at false, so the method returns true only when both bounds are non-empty and
        /// ValidateRange reports VALID. A missing bound returns false without any message. Either
        /// way, the element and base attributes go to the append helpers first.
        /// </summary>
        protected override bool WriteFilter(ref XmlNode parentNode)
        {
            bool valid = false;
            XmlElement filterElement = AppendFilterElement(parentNode, NAME_FILTER);
            AppendFilterAttribute(filterElement, NAME_BOOL);
            AppendFilterAttribute(filterElement, NAME_NOT);
            AppendFilterAttribute(filterElement, "filterName");
            AppendFilterAttribute(filterElement, "filterInfo");

            if (!String.IsNullOrEmpty(GetDescriptionPropertyValue(NAME_MIN)) && !String.IsNullOrEmpty(GetDescriptionPropertyValue(NAME_MAX)))
            {
                // Each failure shows its own range error resource in a message box, and min and
                // max are still appended afterwards whatever the result.
                Global.RangeReturns rangeValue = Global.ValidateRange(GetDescriptionPropertyValue(NAME_MIN), GetDescriptionPropertyValue(NAME_MAX));
                switch (rangeValue)
                {
                    case Global.RangeReturns.VALID:
                        valid = true;
                        break;
                    case Global.RangeReturns.INVALID_RANGE:
                        MessageBox.Show(Resources.Common.Filter_Range_Error1, Resources.Common.Filter_MessageBox_Caption);
                        valid = false;
                        break;
                    case Global.RangeReturns.INVALID_EMPTY_VALUE:
                        MessageBox.Show(Resources.Common.Filter_Range_Error2, Resources.Common.Filter_MessageBox_Caption);
                        valid = false;
                        break;
                    case Global.RangeReturns.INVALID_VERSION_VALUES:
                        MessageBox.Show(Resources.Common.Filter_Range_Error3, Resources.Common.Filter_MessageBox_Caption);
                        valid = false;
                        break;
                }

                AppendFilterAttribute(filterElement, NAME_MIN);
                AppendFilterAttribute(filterElement, NAME_MAX);
            }
            return valid;
        }
        #endregion
    }
}
