/*
 * Describes a condition that a MAC address lies between a minimum and a maximum, and stores it as
 * an XML filter element. GetDescription substitutes min and max into the template and shows an
 * all-zero address for either one that is empty. WriteFilter writes the common attributes first
 * and then runs ValidateBeginEndRange. Only a valid range gets min and max attributes. Otherwise a
 * message box names the problem and false is returned, with the element and its common attributes
 * already appended under parentNode. Validation checks the text format with IsMACAddress, then
 * compares the two ends as numbers through GetMacLong.
 */
using System;
using System.Xml;
using System.ComponentModel;
using System.Windows.Forms;
using CymeTec.Mmc.ExtensionSnapIn.Filters.Resources;
using System.Text.RegularExpressions;


namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    using Common = CymeTec.Mmc.ExtensionSnapIn.Filters.Resources.Common;
    /// <summary>
    /// Implementation of the MacAddressRange condition. 
    /// </summary>
    /// 
    [TypeConverter(typeof(ExpandableObjectConverter))]
    internal class CTargetMacAddressRange : CTarget
    {
        public const string NAME_FILTER = "FilterMacRange";
        public const string NAME_MIN = "min";
        public const string NAME_MAX = "max";

        /// <summary>
        /// %%not%% and %%bool%% are not replaced in this class; they are left to the base overload
        /// that takes this template.
        /// </summary>
        private string DESC_FORMAT = "%%bool%%" + Resources.Common.FilterMACAddress_Desc1 + "%%not%%" + Resources.Common.Desc_Between + "%%min%%" + Resources.Common.Desc_And + "%%max%%"; 

        /// <summary>
        /// Results of ValidateBeginEndRange. WriteFilter maps each non-VALID value to its own error
        /// message.
        /// </summary>
        private enum MACRangeReturns
        {
            VALID = 0,
            INVALID_RANGE,
            INVALID_START_END,
            INVALID_EMPTY_VALUE,
            INVALID_MAC_VALUES
        }

        public override string GetDescription(bool hideOperator)
        {
            string desc = GetDescription(hideOperator, DESC_FORMAT);

            string min = GetDescriptionPropertyValue(NAME_MIN);
            string max = GetDescriptionPropertyValue(NAME_MAX);
            if (string.IsNullOrEmpty(min))
            {
                // The all-zero address shown here for an unset end is the same value that
                // ValidateBeginEndRange rejects as empty.
                min = "00-00-00-00-00-00";
            }
            if (string.IsNullOrEmpty(max))
            {
                max = "00-00-00-00-00-00";
            }
            ReplaceSymbol(ref desc, NAME_MIN, min);
            ReplaceSymbol(ref desc, NAME_MAX, max);
            return desc;
        }  //public override string GetDescription(bool hideOperator) 

        protected override void ReadFilter(XmlNode filterNode)
        {
            ExtractFilterAttribute(filterNode,NAME_BOOL);
    		ExtractFilterAttribute(filterNode,NAME_NOT);
			ExtractFilterAttribute(filterNode, "filterName");
			ExtractFilterAttribute(filterNode, "filterInfo");
            ExtractFilterAttribute(filterNode, NAME_MIN);
            ExtractFilterAttribute(filterNode, NAME_MAX);
        }

        protected override bool WriteFilter(ref XmlNode parentNode)
        {
            XmlElement xmlNew = AppendFilterElement(parentNode, NAME_FILTER);

            AppendFilterAttribute(xmlNew, NAME_BOOL);
            AppendFilterAttribute(xmlNew, NAME_NOT);
			AppendFilterAttribute(xmlNew, "filterName");
			AppendFilterAttribute(xmlNew, "filterInfo");

            // Validation runs after the common attributes are appended, so a rejected range still
            // leaves a partial element in the document.
            MACRangeReturns MACValid = ValidateBeginEndRange();
            switch (MACValid)
            {
                case MACRangeReturns.VALID:
                    AppendFilterAttribute(xmlNew, NAME_MIN);
                    AppendFilterAttribute(xmlNew, NAME_MAX);
                    return true;
                case MACRangeReturns.INVALID_RANGE:
                    MessageBox.Show(Common.FilterMACAddress_Error_Invalid_Range, Common.Filter_MessageBox_Caption);
                    return false;
                case MACRangeReturns.INVALID_START_END:
                    MessageBox.Show(Common.FilterMACAddress_Error_Invalid_Start_End, Common.Filter_MessageBox_Caption);
                    return false;
                case MACRangeReturns.INVALID_EMPTY_VALUE:
                    MessageBox.Show(Common.FilterMACAddress_Error_Empty_Values, Common.Filter_MessageBox_Caption);
                    return false;
                case MACRangeReturns.INVALID_MAC_VALUES:
                    MessageBox.Show(Common.FilterMACAddress_Error_Invalid_Values, Common.Filter_MessageBox_Caption);
                    return false;
                // Every defined MACRangeReturns value has its own case above, so this branch is
                // reached only for an undefined value.
                default:
                    return true;
            }
        }

        private MACRangeReturns ValidateBeginEndRange()
        {

            string begin = GetDescriptionPropertyValue(NAME_MIN);
            string end = GetDescriptionPropertyValue(NAME_MAX);


            // The format check comes first, so a malformed end reports INVALID_MAC_VALUES even
            // when the range would also be empty or reversed.
            if (! (IsMACAddress(begin) && IsMACAddress(end)))
                return MACRangeReturns.INVALID_MAC_VALUES;

            // The comparison ignores case, so "0a-00-00-00-00-01" and "0A-00-00-00-00-01" count as
            // equal. A range that starts and ends on the same address is rejected as
            // INVALID_START_END.
            if (string.Compare(begin, end, true) != 0)
            {
                // An all-zero address at either end is treated as an unset value.
                if ((begin.Equals("00-00-00-00-00-00")) || (end.Equals("00-00-00-00-00-00")) || (begin.Length < 0) || (end.Length < 0))
                    return MACRangeReturns.INVALID_EMPTY_VALUE;

                // The ends are compared as numbers, not text. For example, 00-00-00-00-00-10 (16)
                // against 00-00-00-00-00-0F (15) gives INVALID_RANGE.
                if (GetMacLong(begin) > GetMacLong(end))
                    return MACRangeReturns.INVALID_RANGE;
            }
            else
            {
                return MACRangeReturns.INVALID_START_END;
            }

            return MACRangeReturns.VALID;
        }
        
        /// <summary>
        /// Packs the six hex pairs into one 48-bit number, first pair highest, and returns -1 for
        /// null or empty input. Each pair is at most 0xFF, so the shifted fields never overlap and
        /// XOR acts like OR. For example, "01-02-03-04-05-06" gives 0x010203040506.
        /// NumberStyles.HexNumber allows leading and trailing white space, so the spaces that
        /// IsMACAddress accepts around the address still parse.
        /// </summary>
        private static long GetMacLong(string pValue)
        {
            long Mac = -1;
            if (! string.IsNullOrEmpty(pValue))
            {
                string[] MACArray = pValue.Split('-');
                Mac =(long.Parse(MACArray[0], System.Globalization.NumberStyles.HexNumber) <<40) ^
                    (long.Parse(MACArray[1],System.Globalization.NumberStyles.HexNumber) <<32) ^
                    (long.Parse(MACArray[2],System.Globalization.NumberStyles.HexNumber) <<24) ^
                    (int.Parse(MACArray[3],System.Globalization.NumberStyles.HexNumber) <<16) ^
                    (int.Parse(MACArray[4],System.Globalization.NumberStyles.HexNumber)<< 8) ^
                    int.Parse(MACArray[5], System.Globalization.NumberStyles.HexNumber);
            }

            return Mac;
        }

        /// <summary>
        /// True when the text is a 17-character xx-xx-xx-xx-xx-xx value, optionally surrounded by
        /// white space.
        /// </summary>
        private static bool IsMACAddress(string pValue)
        {
            //Macaddress format should be : 00-00-00-00-00-00

            Regex expression = new Regex(@"(?<=^\s*)([0-9a-fA-F][0-9a-fA-F]-){5}([0-9a-fA-F][0-9a-fA-F])(?=\s*$)", RegexOptions.IgnoreCase);
            // With no match, Groups[0].Value is an empty string, so the length test below fails
            // rather than throwing.
            Match match = expression.Match(pValue);
            string result = match.Groups[0].Value;

            // The lookbehind and lookahead keep surrounding white space out of the captured text,
            // so a valid address always yields exactly six pairs and five hyphens.
            return (result.Length == 17);
        }
    }
}
