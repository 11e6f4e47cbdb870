/*
 * Represents a time-of-day targeting condition stored as a FilterTime element with begin and end
 * attributes, built on CTargetNotImpl. GetDescription builds the sentence from the template and,
 * as a side effect, rewrites the stored begin and end properties into TimeSpan text before showing
 * them in the culture's long time format.
 */
using System;
using System.Xml;
using CymeTec.Mmc.ExtensionSnapIn.Filters.Resources;


namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    class CTargetTimeRange : CTargetNotImpl
    {
        public const string NAME_FILTER = "FilterTime";
        public const string NAME_BEGIN = "begin";           // attribute name
        public const string NAME_END = "end";               // attribute name
        
        public override string GetDescription(bool hideOperator)
        {
            string strDesc = GetDescription(hideOperator, DESC_FORMAT);

            // Normalisation happens before the symbols are filled: e.g. a stored begin of 2:30:00
            // PM becomes 14:30:00 in Properties and is then shown in the culture's long time
            // format. Repeated calls keep the same value.
            Properties[NAME_BEGIN] = convertTimeForProperties(GetDescriptionPropertyValue(NAME_BEGIN));
            Properties[NAME_END] = convertTimeForProperties(GetDescriptionPropertyValue(NAME_END));

            ReplaceSymbol(ref strDesc, CTargetTimeRange.NAME_BEGIN, getFormattedTime(GetDescriptionPropertyValue(NAME_BEGIN)));
            ReplaceSymbol(ref strDesc, CTargetTimeRange.NAME_END, getFormattedTime(GetDescriptionPropertyValue(NAME_END)));
            return strDesc;
        }

        protected override void ReadFilter(System.Xml.XmlNode filterNode)
        {
            ExtractFilterAttribute(filterNode, NAME_BOOL);
            ExtractFilterAttribute(filterNode, NAME_NOT);
            ExtractFilterAttribute(filterNode, "filterName");
            ExtractFilterAttribute(filterNode, "filterInfo");
            ExtractFilterAttribute(filterNode, NAME_BEGIN);
            ExtractFilterAttribute(filterNode, NAME_END);
        }

        protected override Boolean WriteFilter(ref XmlNode parentNode)
        {
            XmlElement element = AppendFilterElement(parentNode, NAME_FILTER);
            AppendFilterAttribute(element, NAME_BOOL);
            AppendFilterAttribute(element, NAME_NOT);
            AppendFilterAttribute(element, "filterName");
            AppendFilterAttribute(element, "filterInfo");
            AppendFilterAttribute(element, NAME_BEGIN);
            AppendFilterAttribute(element, NAME_END);
            return true;
        }

        private string getFormattedTime(string time)
        {
            string strReturn = "";

            // Convert.ToDateTime throws FormatException on text it cannot parse and gives
            // DateTime.MinValue for null; T is the long time pattern of the current culture.
            var date = Convert.ToDateTime(time);
            strReturn = date.ToString("T");

            return strReturn;
        }

        public static string convertTimeForProperties(string time)
        {
            string strReturn = "";

            // Only the time of day is kept; TimeSpan text has the form hh:mm:ss, so a 9:05 AM
            // input becomes 09:05:00.
            var date = Convert.ToDateTime(time);
            strReturn = Convert.ToString(date.TimeOfDay);

            return strReturn;
        }

        private string DESC_FORMAT = "%%bool%%" + Resources.Common.FilterTimeRange_Desc1 + "%%not%%" + Resources.Common.FilterTimeRange_Desc2 + "%%begin%%" + Resources.Common.FilterTimeRange_Desc3 + "%%end%%";
    }
}
