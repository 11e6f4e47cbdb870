/*
 * Describes and serializes a filter over ten on/off processing-mode options. The constructor pairs
 * each option's attribute name with a display label in m_ProcessingModeList. ReadFilter and
 * WriteFilter move the general attributes plus all ten options between a FilterProcMode XML
 * element and the stored values. GetDescription starts from the template and appends, in a fixed
 * order, the label of every option whose value is "1". It uses lastSelectedOption as shared state
 * to decide where commas go, and clears it at the end so the next call starts without a comma.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    class CTargetProcessingMode : CTargetNotImpl
    {
        public const string NAME_FILTER = "FilterProcMode";
        public const string NAME_SYNCFORE = "syncFore";
        public const string NAME_ASYNCFORE = "asyncFore";
        public const string NAME_BACKREFR = "backRefr";
        public const string NAME_FORCEREFR = "forceRefr";
        public const string NAME_LINKTMS = "linkTms";
        public const string NAME_NOCHG = "noChg";
        public const string NAME_RSOPTMS = "rsopTms";
        public const string NAME_SAFEBOOT = "safeBoot";
        public const string NAME_SLOWLINK = "slowLink";
        public const string NAME_VERBLOG = "verbLog";
                
        /// <summary>
        /// Holds the label of the most recently added option within one description; a non-empty
        /// value means the next selected option needs a leading comma.
        /// </summary>
        private string m_lastSelectedOption;
        /// <summary>
        /// Used while displaying the description of selected options
        /// </summary>
        public string lastSelectedOption
        {
            get { return m_lastSelectedOption; }
            set { m_lastSelectedOption = value; }
        }

        /// <summary>
        /// Lookup from XML attribute name to display label; GetDescriptionForSelectedOption
        /// searches it in order by key.
        /// </summary>
        private List<KeyValuePair<string, string>> m_ProcessingModeList = new List<KeyValuePair<string, string>>();

        public CTargetProcessingMode() : base()
        {            
            m_ProcessingModeList.Clear();
            
            // Each of the ten option names that GetDescription passes has exactly one entry here,
            // so the Find lookup in GetDescriptionForSelectedOption always has a match for them.
            m_ProcessingModeList.Add(new KeyValuePair<string, string>(NAME_SYNCFORE, Resources.Common.FilterProcessingMode_Synchronous));
            m_ProcessingModeList.Add(new KeyValuePair<string, string>(NAME_ASYNCFORE, Resources.Common.FilterProcessingMode_Asynchronous));
            m_ProcessingModeList.Add(new KeyValuePair<string, string>(NAME_BACKREFR, Resources.Common.FilterProcessingMode_Background));
            m_ProcessingModeList.Add(new KeyValuePair<string, string>(NAME_FORCEREFR, Resources.Common.FilterProcessingMode_ForcedRefresh));
            m_ProcessingModeList.Add(new KeyValuePair<string, string>(NAME_LINKTMS, Resources.Common.FilterProcessingMode_LinkTransition));
            m_ProcessingModeList.Add(new KeyValuePair<string, string>(NAME_NOCHG, Resources.Common.FilterProcessingMode_NoChanges));
            m_ProcessingModeList.Add(new KeyValuePair<string, string>(NAME_RSOPTMS, Resources.Common.FilterProcessingMode_RSoPTransition));
            m_ProcessingModeList.Add(new KeyValuePair<string, string>(NAME_SLOWLINK, Resources.Common.FilterProcessingMode_SlowLink));
            m_ProcessingModeList.Add(new KeyValuePair<string, string>(NAME_SAFEBOOT, Resources.Common.FilterProcessingMode_SafeBoot));
            m_ProcessingModeList.Add(new KeyValuePair<string, string>(NAME_VERBLOG, Resources.Common.FilterProcessingMode_VerboseLogging));
        }

        /// <summary>
        /// Option string 
        /// </summary>
        public string GetDescriptionForSelectedOption(string option)
        {
            // to prevent a possibility of null values getting concatenated as empty chars in the string.
            string retStr = "";
            // Any value other than "1", including "0" and the default empty string, adds nothing
            // and leaves lastSelectedOption unchanged.
            string propertyValue = GetDescriptionPropertyValue(option);
            
            // propertyValue will be "" by default. But we will include it only if it's equal to 1           
            if (!String.IsNullOrEmpty(propertyValue) && propertyValue.Equals("1"))
            {
                // option is selected
                KeyValuePair<string, string> thisOption = m_ProcessingModeList.Find(delegate(KeyValuePair<string, string> opt) { return opt.Key.Equals(option); });

                // Example: with syncFore and backRefr both "1", the syncFore call returns the
                // synchronous label and records it. The later backRefr call then sees a non-empty
                // lastSelectedOption and returns ", " plus the background label.
                if (!String.IsNullOrEmpty(lastSelectedOption))
                {
                    // we have had an option before. so insert a comma
                    retStr += ", ";
                }
               
                retStr += thisOption.Value;
                // Updating the shared field here is what carries the comma rule across the
                // separate calls from GetDescription. Calling this method on its own leaves the
                // field set until GetDescription clears it.
                lastSelectedOption = thisOption.Value;
               
            }

            return retStr;
        }

        public override string GetDescription(bool hideOperator)
        {
            // The appends below run in this fixed order, which is the order the labels appear in
            // the text. The template ends in a space after %%not%%, so the first label follows it
            // directly.
            string retStr = GetDescription(hideOperator, DESC_FORMAT);
           
            retStr += GetDescriptionForSelectedOption(NAME_SYNCFORE);

            retStr += GetDescriptionForSelectedOption(NAME_ASYNCFORE);

            retStr += GetDescriptionForSelectedOption(NAME_BACKREFR);

            retStr += GetDescriptionForSelectedOption(NAME_FORCEREFR);

            retStr += GetDescriptionForSelectedOption(NAME_LINKTMS);

            retStr += GetDescriptionForSelectedOption(NAME_NOCHG);

            retStr += GetDescriptionForSelectedOption(NAME_RSOPTMS);

            retStr += GetDescriptionForSelectedOption(NAME_SLOWLINK);
            
            retStr += GetDescriptionForSelectedOption(NAME_SAFEBOOT);

            retStr += GetDescriptionForSelectedOption(NAME_VERBLOG);

            // Unset the last selected option for the next filter instance to use it
            lastSelectedOption = "";
                        
            
            return retStr;
        }

        protected override void ReadFilter(XmlNode filterNode)
        {
            ExtractFilterAttribute(filterNode, NAME_BOOL);
            ExtractFilterAttribute(filterNode, NAME_NOT);
            ExtractFilterAttribute(filterNode, NAME_FILTER_NAME);
            ExtractFilterAttribute(filterNode, NAME_FILTER_INFO);

            ExtractFilterAttribute(filterNode, NAME_SYNCFORE);
            ExtractFilterAttribute(filterNode, NAME_ASYNCFORE);
            ExtractFilterAttribute(filterNode, NAME_BACKREFR);
            ExtractFilterAttribute(filterNode, NAME_FORCEREFR);
            ExtractFilterAttribute(filterNode, NAME_LINKTMS);
            ExtractFilterAttribute(filterNode, NAME_NOCHG);
            ExtractFilterAttribute(filterNode, NAME_RSOPTMS);
            ExtractFilterAttribute(filterNode, NAME_SLOWLINK);
            ExtractFilterAttribute(filterNode, NAME_SAFEBOOT);
            ExtractFilterAttribute(filterNode, NAME_VERBLOG);
        }

        /// <summary>
        /// All ten options are written besides the general attributes, and none is required, so the
        /// method returns true whatever the appends return.
        /// </summary>
        protected override bool WriteFilter(ref XmlNode parentNode)
        {
            XmlElement filterElement = AppendFilterElement(parentNode, NAME_FILTER);

            // Put in the boolean, if required
            AppendFilterAttribute(filterElement, NAME_BOOL);
            AppendFilterAttribute(filterElement, NAME_NOT);
            AppendFilterAttribute(filterElement, NAME_FILTER_NAME);
            AppendFilterAttribute(filterElement, NAME_FILTER_INFO);

            AppendFilterAttribute(filterElement, NAME_SYNCFORE);
            AppendFilterAttribute(filterElement, NAME_ASYNCFORE);
            AppendFilterAttribute(filterElement, NAME_BACKREFR);
            AppendFilterAttribute(filterElement, NAME_FORCEREFR);
            AppendFilterAttribute(filterElement, NAME_LINKTMS);
            AppendFilterAttribute(filterElement, NAME_NOCHG);
            AppendFilterAttribute(filterElement, NAME_RSOPTMS);
            AppendFilterAttribute(filterElement, NAME_SLOWLINK);
            AppendFilterAttribute(filterElement, NAME_SAFEBOOT);
            AppendFilterAttribute(filterElement, NAME_VERBLOG);
            
            return true;
        }

        /// <summary>
        /// Only %%bool%% and %%not%% are tokens here; the option labels are appended after the
        /// template rather than substituted into it.
        /// </summary>
        private string DESC_FORMAT = "%%bool%%" + CymeTec.Mmc.ExtensionSnapIn.Filters.Resources.Common.FilterProcessingMode_Desc1 + "%%not%% ";
               
    }
}
