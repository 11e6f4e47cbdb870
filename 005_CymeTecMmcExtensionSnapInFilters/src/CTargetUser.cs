/*
 * Describes a user filter target and saves it to and loads it from XML. The description comes from
 * a format string with a name placeholder filled in, plus an extra clause when a SID is set.
 * ReadFilter and WriteFilter use the same attribute names that GetDescription looks up as property
 * keys, so the constants below must match the attributes in the saved XML.
 */
using System.Collections.Generic;
using System.Security.Principal;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
	internal class CTargetUser : CTarget
	{
        public const string NAME_FILTER = "FilterUser";
        public const string NAME_NAME = "name";
        public const string NAME_SID = "sid";

        private string m_strMatchSID = null;
        public string MatchSID
        {
            get { return m_strMatchSID; }
            set { m_strMatchSID = value; }
        }

        public override string GetDescription(bool hideOperator)
        {
            // The base overload takes the format string, and the name placeholder still left in it
            // is filled in on the next line.
            string desc = GetDescription(hideOperator, DESC_FORMAT);
            ReplaceSymbol(ref desc, NAME_NAME, GetDescriptionPropertyValue(NAME_NAME));

            // A missing or empty SID adds no second clause, so the text then ends right after the
            // name.
            if (string.IsNullOrEmpty(GetDescriptionPropertyValue(NAME_SID)) == false)
            {
                desc += Resources.Common.FilterUser_Desc2;
            }

            return desc;
        }

        private string DESC_FORMAT = "%%bool%%" + Resources.Common.FilterUser_Desc1 + "%%not%%" + " " + "%%name%%";

        protected override void ReadFilter(System.Xml.XmlNode filterNode)
		{
            ExtractFilterAttribute(filterNode, NAME_BOOL);
            ExtractFilterAttribute(filterNode, NAME_NOT);
            ExtractFilterAttribute(filterNode, "filterName");
            ExtractFilterAttribute(filterNode, "filterInfo");
            ExtractFilterAttribute(filterNode, NAME_NAME);
            ExtractFilterAttribute(filterNode, NAME_SID);
		}

		protected override bool WriteFilter(ref System.Xml.XmlNode parentNode)
		{
            System.Xml.XmlElement filterNode = AppendFilterElement(parentNode, NAME_FILTER);
            AppendFilterAttribute(filterNode, NAME_BOOL);
            AppendFilterAttribute(filterNode, NAME_NOT);
            AppendFilterAttribute(filterNode, "filterName");
            AppendFilterAttribute(filterNode, "filterInfo");
            AppendFilterAttribute(filterNode, NAME_NAME);

            // A blank SID is removed from the property set instead of being written, so a saved
            // element has a sid attribute only when a non-empty SID exists.
            if (string.IsNullOrEmpty(GetDescriptionPropertyValue(NAME_SID)) == false)
            {
                AppendFilterAttribute(filterNode, NAME_SID);
            }
            else
            {
                Properties.Remove(NAME_SID);
            }

			return true;
		}
	}
}
