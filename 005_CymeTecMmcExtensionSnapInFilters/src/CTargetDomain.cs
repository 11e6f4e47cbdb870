/*
 * Describes, loads and saves a domain filter that records whether the user or the computer is
 * checked, plus the domain name to compare with. ReadFilter reads the same six attribute names
 * that WriteFilter writes under a FilterDomain element. GetDescription fills the %%userContext%%
 * token through GetDescriptionUserContext and the %%name%% token with the raw name.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using System.Security.Cryptography.X509Certificates;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    public class CTargetDomain : CTarget
	{
        #region Domain Filter
        public const string NAME_FILTER = "FilterDomain";
        public const string NAME_USERCONTEXT = "userContext";
        public const string NAME_NAME = "name";

        /// <summary>
        /// Fixes the word order: bool, the article, the context label, the description fragment,
        /// not, then the name.
        /// </summary>
        private String DESC_FORMAT = "%%bool%%" + Resources.Common.Desc_The + "%%userContext%%" 
                                          + Resources.Common.FilterDomain_Description + "%%not%% %%name%%";

        public override String GetDescription(bool hideOperator)
        {
            String tmpDescription = GetDescription(hideOperator, DESC_FORMAT);

            ReplaceSymbol(ref tmpDescription, NAME_USERCONTEXT, GetDescriptionUserContext(GetDescriptionPropertyValue(NAME_USERCONTEXT)));
            ReplaceSymbol(ref tmpDescription, NAME_NAME, GetDescriptionPropertyValue(NAME_NAME));

            return tmpDescription;
        }

        protected override void ReadFilter(XmlNode filterNode)
        {
            ExtractFilterAttribute(filterNode, NAME_BOOL);
            ExtractFilterAttribute(filterNode, NAME_NOT);
            ExtractFilterAttribute(filterNode, "filterName");
            ExtractFilterAttribute(filterNode, "filterInfo");

            ExtractFilterAttribute(filterNode, NAME_USERCONTEXT);
            ExtractFilterAttribute(filterNode, NAME_NAME);
        }

        /// <summary>
        /// Always returns true; the domain name is saved without validation.
        /// </summary>
        protected override bool WriteFilter(ref XmlNode parentNode)
        {
            XmlElement filterElement = AppendFilterElement(parentNode, NAME_FILTER);
            AppendFilterAttribute(filterElement, NAME_BOOL);
            AppendFilterAttribute(filterElement, NAME_NOT);
            AppendFilterAttribute(filterElement, "filterName");
            AppendFilterAttribute(filterElement, "filterInfo");

            AppendFilterAttribute(filterElement, NAME_USERCONTEXT);
            AppendFilterAttribute(filterElement, NAME_NAME);

            return true;
        }

        /// <summary>
        /// Only the exact string "1" selects the user label. "0", an empty string or any other
        /// value yields the computer label, and a null argument throws NullReferenceException.
        /// </summary>
        public static String GetDescriptionUserContext(String userContext)
        {
            String ret;
            if (userContext.Equals("1"))
            {
                ret = Resources.Common.FilterDomain_User;
            }
            else
            {
                ret = Resources.Common.Desc_Computer;
            }
            return ret;
        }
        #endregion
    }
}
