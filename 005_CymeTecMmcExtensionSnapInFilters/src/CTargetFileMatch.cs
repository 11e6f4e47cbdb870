/*
 * Describes, loads and saves a file-match filter in one of two modes: an existence test on a path,
 * or a version test against a min and max. The type attribute picks the mode, and with it the
 * description format GetDescription uses. Negation is shown through the exists/does-not-exist and
 * version-is/is-not words from GetDescriptionBoolExists and GetDescriptionBoolVersion, which both
 * read GetFilterNot. WriteFilter saves the range only when both bounds are present, and reports an
 * invalid range in a message box and a false return.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
	public class CTargetFileMatch: CTarget
	{
        #region FileMatch Filter
        public const string NAME_FILTER = "FilterFile";
        public const string NAME_TYPE = "type";
        public const string NAME_PATH = "path";
        public const string NAME_MIN = "min";
        public const string NAME_MAX = "max";
        /// <summary>
        /// gte and lte are read and saved together with the range but never appear in the
        /// description.
        /// </summary>
        public const string NAME_GTE = "gte";
        public const string NAME_LTE = "lte";
        public const string NAME_BOOL_EXISTS = "bool_exists";
        public const string NAME_BOOL_VERSION = "bool_version";

        /// <summary>
        /// Type values are compared case-sensitively in GetDescription; any other value, including
        /// an empty one, gives the unknown text.
        /// </summary>
        public const string VALUE_TYPE_EXISTS = "EXISTS";
        public const string VALUE_TYPE_VERSION = "VERSION";

        private String DESC_FORMAT_FILE_FOLDER = "%%bool%%" + Resources.Common.FilterFileMatch_Desc1
                                    + "%%path%% %%bool_exists%%";

        private String DESC_FORMAT_VERSION = "%%bool%%" + Resources.Common.FilterFileMatch_Desc2
                                    + "%%path%% %%bool_exists%% %%bool_version%%" + Resources.Common.Desc_Between
                                    + "%%min%%" + Resources.Common.Desc_And + "%%max%%";

        public override String GetDescription(bool hideOperator)
        {
            String tmpDescription;
            switch (GetDescriptionPropertyValue(NAME_TYPE))
            {
                case VALUE_TYPE_EXISTS:
                    tmpDescription = GetDescription(hideOperator, DESC_FORMAT_FILE_FOLDER);
                    break;
                case VALUE_TYPE_VERSION:
                    tmpDescription = GetDescription(hideOperator, DESC_FORMAT_VERSION);
                    ReplaceSymbol(ref tmpDescription, NAME_BOOL_VERSION, GetDescriptionBoolVersion());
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
                    break;
                default:
                    tmpDescription = "(" + Resources.Common.Desc_Unknown + ")";
                    break;
            }

            ReplaceSymbol(ref tmpDescription, NAME_PATH, GetDescriptionPropertyValue(NAME_PATH));
            ReplaceSymbol(ref tmpDescription, NAME_BOOL_EXISTS, GetDescriptionBoolExists());

            return tmpDescription;
        }

        protected override void ReadFilter(XmlNode filterNode)
        {
            ExtractFilterAttribute(filterNode, NAME_BOOL);
            ExtractFilterAttribute(filterNode, NAME_NOT);
            ExtractFilterAttribute(filterNode, "filterName");
            ExtractFilterAttribute(filterNode, "filterInfo");

            ExtractFilterAttribute(filterNode, NAME_TYPE);
            ExtractFilterAttribute(filterNode, NAME_PATH);
            ExtractFilterAttribute(filterNode, NAME_MIN);
            ExtractFilterAttribute(filterNode, NAME_MAX);
            ExtractFilterAttribute(filterNode, NAME_GTE);
            ExtractFilterAttribute(filterNode, NAME_LTE);
        }

        /// <summary>
        /// The element and its base, type and path attributes go to the append helpers before any
        /// check. When both bounds are non-empty, min, max, gte and lte are appended whatever
        /// ValidateRange returns. When either bound is empty, none of the four is written and the
        /// result stays true.
        /// </summary>
        protected override bool WriteFilter(ref XmlNode parentNode)
        {
            Boolean writeNode = true;
            XmlElement filterElement = AppendFilterElement(parentNode, NAME_FILTER);
            AppendFilterAttribute(filterElement, NAME_BOOL);
            AppendFilterAttribute(filterElement, NAME_NOT);
            AppendFilterAttribute(filterElement, "filterName");
            AppendFilterAttribute(filterElement, "filterInfo");

            AppendFilterAttribute(filterElement, NAME_TYPE);
            AppendFilterAttribute(filterElement, NAME_PATH);
            if (!String.IsNullOrEmpty(GetDescriptionPropertyValue(NAME_MIN)) && !String.IsNullOrEmpty(GetDescriptionPropertyValue(NAME_MAX)))
            {
                // Each non-VALID result shows its own version error resource and makes the method
                // return false. A result outside these four cases leaves the result true.
                Global.RangeReturns rangeValue = Global.ValidateRange(GetDescriptionPropertyValue(NAME_MIN), GetDescriptionPropertyValue(NAME_MAX));
                switch (rangeValue)
                {
                    case Global.RangeReturns.VALID:
                        writeNode = true;
                        break;
                    case Global.RangeReturns.INVALID_RANGE:
                        MessageBox.Show(Resources.Common.Filter_Version_Error1, Resources.Common.Filter_MessageBox_Caption);
                        writeNode = false;
                        break;
                    case Global.RangeReturns.INVALID_EMPTY_VALUE:
                        MessageBox.Show(Resources.Common.Filter_Version_Error2, Resources.Common.Filter_MessageBox_Caption);
                        writeNode = false;
                        break;
                    case Global.RangeReturns.INVALID_VERSION_VALUES:
                        MessageBox.Show(Resources.Common.Filter_Version_Error3, Resources.Common.Filter_MessageBox_Caption);
                        writeNode = false;
                        break;
                }
                
                AppendFilterAttribute(filterElement, NAME_MIN);
                AppendFilterAttribute(filterElement, NAME_MAX);
                AppendFilterAttribute(filterElement, NAME_GTE);
                AppendFilterAttribute(filterElement, NAME_LTE);
            }
            return writeNode;
        }

        /// <summary>
        /// NotEnum.OpFalse means the filter is not negated, so the text says exists; any other
        /// value gives the does-not-exist text.
        /// </summary>
        public String GetDescriptionBoolExists()
        {
            String result;
            NotEnum filterNot = GetFilterNot();

            if (filterNot.Equals(NotEnum.OpFalse))
            {
                result = Resources.Common.Desc_Exists;
            }
            else
            {
                result = Resources.Common.Desc_DoesNotExists;
            }
            return result;
        }

        /// <summary>
        /// Uses the same rule as GetDescriptionBoolExists for the version wording: OpFalse gives
        /// version-is, and anything else gives version-is-not.
        /// </summary>
        public String GetDescriptionBoolVersion()
        {
            String result;
            NotEnum filterNot = GetFilterNot();

            if (filterNot == NotEnum.OpFalse)
            {
                result = Resources.Common.FilterFileMatch_VersionIs;
            }
            else
            {
                result = Resources.Common.FilterFileMatch_VersionIsNot;
            }
            return result;
        }
        #endregion
    }
}
