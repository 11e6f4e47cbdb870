/*
 * Date filter whose period, day, month, year and day-of-week settings are string attributes of a
 * FilterDate element. The period picks the description: weekly uses the day of week, monthly the
 * day, and yearly the month and day. Yearly with a year set describes one calendar date and
 * computes its weekday. The lookup helpers turn stored codes into localized names and fall back to
 * the unknown text in parentheses.
 */
using System;
using System.Xml;
using CymeTec.Mmc.ExtensionSnapIn.Filters.Resources;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    using Common = CymeTec.Mmc.ExtensionSnapIn.Filters.Resources.Common;
    public class CTargetDateMatch : CTarget
    {
		public const string NAME_FILTER = "FilterDate";
		public const string NAME_PERIOD = "period";
		public const string NAME_DAY = "day";
		public const string NAME_MONTH = "month";
		public const string NAME_YEAR = "year";
		public const string NAME_DOW = "dow";

		/// <summary>
		/// GetDescription matches these codes exactly, so a missing code or any other casing gives
		/// an empty description.
		/// </summary>
		public const string VALUE_PERIOD_WEEKLY = "WEEKLY";
		public const string VALUE_PERIOD_MONTHLY = "MONTHLY";
		public const string VALUE_PERIOD_YEARLY = "YEARLY";

		public const string VALUE_DOW_SUN = "SUN";
		public const string VALUE_DOW_MON = "MON";
		public const string VALUE_DOW_TUE = "TUE";
		public const string VALUE_DOW_WED = "WED";
		public const string VALUE_DOW_THU = "THU";
		public const string VALUE_DOW_FRI = "FRI";
		public const string VALUE_DOW_SAT = "SAT";

		/// <summary>
		/// Months are stored as unpadded numbers, so a value of 01 does not match and is shown as
		/// unknown.
		/// </summary>
		public const string VALUE_MONTH_JAN = "1";
		public const string VALUE_MONTH_FEB = "2";
		public const string VALUE_MONTH_MAR = "3";
		public const string VALUE_MONTH_APR = "4";
		public const string VALUE_MONTH_MAY = "5";
		public const string VALUE_MONTH_JUN = "6";
		public const string VALUE_MONTH_JUL = "7";
		public const string VALUE_MONTH_AUG = "8";
		public const string VALUE_MONTH_SEP = "9";
		public const string VALUE_MONTH_OCT = "10";
		public const string VALUE_MONTH_NOV = "11";
		public const string VALUE_MONTH_DEC = "12";

        /// <summary>
        /// Instance fields built at construction; each holds the shared bool and not tokens plus
        /// the date tokens its period needs.
        /// </summary>
        private string DESC_FORMAT_RECUR_WEEKLY = "%%" + NAME_BOOL + "%%" + Common.FilterDate_Weekly_Desc + "%%" + NAME_NOT + "%% %%" + NAME_DOW + "%%";
        private string DESC_FORMAT_RECUR_MONTHLY = "%%" + NAME_BOOL + "%%" + Common.FilterDate_Monthly_Desc + "%%" + NAME_NOT + "%% %%" + NAME_DAY + "%%";
        private string DESC_FORMAT_RECUR_YEARLY = "%%" + NAME_BOOL + "%%" + Common.FilterDate_Yearly_Desc + "%%" + NAME_NOT + "%% %%" + NAME_MONTH + "%% %%" + NAME_DAY + "%%";
        /// <summary>
        /// Used when the period is YEARLY and a year is set; its weekday token receives a computed
        /// day name, not a stored code.
        /// </summary>
        private string DESC_FORMAT_SINGLE_DAY = "%%" + NAME_BOOL + "%%" + Common.FilterDate_Day_Desc + "%%" + NAME_NOT + "%% %%" + NAME_DOW + "%%, %%" + NAME_MONTH + "%% %%" + NAME_DAY + "%%, %%" + NAME_YEAR + "%%";

        /// <summary>
        /// A period that is not one of the three codes falls through the switch and returns an
        /// empty string.
        /// </summary>
        public override string GetDescription(bool hideOperator)
		{
			string desc = "";
			switch(GetDescriptionPropertyValue(NAME_PERIOD))
			{
				case VALUE_PERIOD_WEEKLY:
    				desc = GetDescription(hideOperator, DESC_FORMAT_RECUR_WEEKLY);
					ReplaceSymbol(ref desc, NAME_DOW, GetDescriptionDow(GetDescriptionPropertyValue(NAME_DOW)));
					break;
				case VALUE_PERIOD_MONTHLY:
    				desc = GetDescription(hideOperator, DESC_FORMAT_RECUR_MONTHLY);
					ReplaceSymbol(ref desc, NAME_DAY, GetDescriptionPropertyValue(NAME_DAY));
					break;
				case VALUE_PERIOD_YEARLY:
					// An empty year means a yearly recurrence; a year that is set means one
					// specific date.
					if(string.IsNullOrEmpty(GetDescriptionPropertyValue(NAME_YEAR)))
					{
						desc = GetDescription(hideOperator, DESC_FORMAT_RECUR_YEARLY);
						ReplaceSymbol(ref desc, NAME_MONTH, GetDescriptionMonth(GetDescriptionPropertyValue(NAME_MONTH)));
						ReplaceSymbol(ref desc, NAME_DAY, GetDescriptionPropertyValue(NAME_DAY));
					}
					else
					{
    					desc = GetDescription(hideOperator, DESC_FORMAT_SINGLE_DAY);
						string dowText;
						// Month 2 with day 30 is out of range for DateTime in any year, so the
						// weekday becomes the unknown text in parentheses while the month, day and
						// year are still shown.
						try
						{
							dowText = GetDescriptionDow(GetDescriptionPropertyValue(NAME_YEAR),GetDescriptionPropertyValue(NAME_MONTH),GetDescriptionPropertyValue(NAME_DAY));
						}
						catch(ArgumentOutOfRangeException)
						{
							dowText = "(" + Common.Desc_Unknown + ")";
						}
						ReplaceSymbol(ref desc, NAME_DOW, dowText);
						ReplaceSymbol(ref desc, NAME_MONTH, GetDescriptionMonth(GetDescriptionPropertyValue(NAME_MONTH)));
						ReplaceSymbol(ref desc, NAME_DAY, GetDescriptionPropertyValue(NAME_DAY));
						ReplaceSymbol(ref desc, NAME_YEAR, GetDescriptionPropertyValue(NAME_YEAR));
					}
					break;
			}
			return desc;
		}

		/// <summary>
		/// Maps a period code to its localized label, falling back to the unknown-frequency label.
		/// </summary>
		public static string GetDescriptionPeriod(string period)
		{
			switch(period)
			{
				case VALUE_PERIOD_WEEKLY:
					return Common.FilterDate_Weekly;
				case VALUE_PERIOD_MONTHLY:
					return Common.FilterDate_Monthly;
				case VALUE_PERIOD_YEARLY:
					return Common.FilterDate_Yearly;
			}
			return Common.FilterDate_Unknown_Frequency;
		}

		public static string GetDescriptionDow(string dow)
		{
			switch(dow)
			{
				case VALUE_DOW_SUN:
					return Common.FilterDate_SUN;
				case VALUE_DOW_MON:
					return Common.FilterDate_MON;
				case VALUE_DOW_TUE:
					return Common.FilterDate_TUE;
				case VALUE_DOW_WED:
					return Common.FilterDate_WED;
				case VALUE_DOW_THU:
					return Common.FilterDate_THR;
				case VALUE_DOW_FRI:
					return Common.FilterDate_FRI;
				case VALUE_DOW_SAT:
					return Common.FilterDate_SAT;
			}
			return "(" + Common.Desc_Unknown + ")";
		}

		/// <summary>
		/// Builds a DateTime from the three strings and returns the DayOfWeek enum name, such as
		/// Monday, which is not taken from the resources. Values outside DateTime's ranges raise
		/// ArgumentOutOfRangeException, which GetDescription catches.
		/// </summary>
		public static string GetDescriptionDow(string year, string month, string day)
		{
			DateTime temp = new DateTime(Convert.ToInt32(year), Convert.ToInt32(month), Convert.ToInt32(day));
			return temp.DayOfWeek.ToString();
		}


		public static string GetDescriptionMonth(string month)
		{
			switch(month)
			{
				case VALUE_MONTH_JAN:
					return Common.FilterDate_JAN;
				case VALUE_MONTH_FEB:
					return Common.FilterDate_FEB;
				case VALUE_MONTH_MAR:
					return Common.FilterDate_MAR;
				case VALUE_MONTH_APR:
					return Common.FilterDate_APR;
				case VALUE_MONTH_MAY:
					return Common.FilterDate_MAY;
				case VALUE_MONTH_JUN:
					return Common.FilterDate_JUN;
				case VALUE_MONTH_JUL:
					return Common.FilterDate_JUL;
				case VALUE_MONTH_AUG:
					return Common.FilterDate_AUG;
				case VALUE_MONTH_SEP:
					return Common.FilterDate_SEP;
				case VALUE_MONTH_OCT:
					return Common.FilterDate_OCT;
				case VALUE_MONTH_NOV:
					return Common.FilterDate_NOV;
				case VALUE_MONTH_DEC:
					return Common.FilterDate_DEC;
			}
			return "(" + Common.Desc_Unknown + ")";
		}

        /// <summary>
        /// A missing attribute keeps the key's current value; the date keys have no constructor
        /// defaults, so they stay absent and later read as empty strings.
        /// </summary>
        protected override void ReadFilter(XmlNode filterNode)
        {
            ExtractFilterAttribute(filterNode, NAME_BOOL);
            ExtractFilterAttribute(filterNode, NAME_NOT);
            ExtractFilterAttribute(filterNode, "filterName");
            ExtractFilterAttribute(filterNode, "filterInfo");
            ExtractFilterAttribute(filterNode, NAME_PERIOD);
            ExtractFilterAttribute(filterNode, NAME_DAY);
            ExtractFilterAttribute(filterNode, NAME_MONTH);
            ExtractFilterAttribute(filterNode, NAME_YEAR);
            ExtractFilterAttribute(filterNode, NAME_DOW);
            return;
		}

        /// <summary>
        /// AppendFilterAttribute skips absent keys, so a read followed by a write reproduces only
        /// the date attributes that were present; the result is always true.
        /// </summary>
        protected override bool WriteFilter(ref XmlNode parentNode)
        {
            XmlElement filterNode = AppendFilterElement(parentNode, NAME_FILTER);
            AppendFilterAttribute(filterNode, NAME_BOOL);
            AppendFilterAttribute(filterNode, NAME_NOT);
            AppendFilterAttribute(filterNode, "filterName");
            AppendFilterAttribute(filterNode, "filterInfo");
            AppendFilterAttribute(filterNode, NAME_PERIOD);
            AppendFilterAttribute(filterNode, NAME_DAY);
            AppendFilterAttribute(filterNode, NAME_MONTH);
            AppendFilterAttribute(filterNode, NAME_YEAR);
            AppendFilterAttribute(filterNode, NAME_DOW);
            return true;
		}
    } // CTargetDateMatch
}
