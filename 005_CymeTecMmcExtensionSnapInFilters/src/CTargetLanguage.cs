/*
 * Describes, loads and saves a language filter, and parses the display strings used to pick a
 * language and locale. The filter holds three flags (default, system, native), a language code and
 * description, and a locale code and description. ReadFilter and WriteFilter handle those seven
 * plus the shared bool, not, filterName and filterInfo attributes under a FilterLanguage element.
 * GetDescription joins the stored language description with a locale suffix from
 * GetDescriptionLocale and a context label from GetDescriptionLanguageContext. The two parsing
 * methods split a selected entry into its language and locale parts. Each shows a message box on
 * failure and returns an empty string.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    public class CTargetLanguage : CTarget
    {
        #region Language Filter

        public const string NAME_FILTER = "FilterLanguage";
        public const string NAME_DEFAULT = "default";
        public const string NAME_SYSTEM = "system";
        public const string NAME_NATIVE = "native";
        public const string NAME_LANGUAGE = "language";
        public const string NAME_LANGUAGEDESCRIPTION = "languageDescription";
        public const string NAME_LOCALE = "locale";
        public const string NAME_LOCALEDESCRIPTION = "localeDescription";
        /// <summary>
        /// Uppercase context token; unlike the other names, it is never read or written as an
        /// attribute.
        /// </summary>
        public const string NAME_LANGUAGECONTEXT = "LANGUAGECONTEXT";

        /// <summary>
        /// The language and locale tokens sit side by side with no space, because
        /// GetDescriptionLocale supplies its own leading space.
        /// </summary>
        private String DESC_FORMAT = "%%bool%%" + Resources.Common.Desc_The + "%%LANGUAGECONTEXT%%"
                                    + Resources.Common.FilterLanguage_Desc1 + "%%not%% %%languageDescription%%%%localeDescription%%";

        public override String GetDescription(bool hideOperator)
        {
            String tmpDescription = GetDescription(hideOperator, DESC_FORMAT);

            ReplaceSymbol(ref tmpDescription, NAME_LANGUAGEDESCRIPTION, GetDescriptionPropertyValue(NAME_LANGUAGEDESCRIPTION));
            ReplaceSymbol(ref tmpDescription, NAME_LOCALEDESCRIPTION, GetDescriptionLocale());
            ReplaceSymbol(ref tmpDescription, NAME_LANGUAGECONTEXT, GetDescriptionLanguageContext());

            return tmpDescription;
        }

        protected override void ReadFilter(XmlNode filterNode)
        {
            ExtractFilterAttribute(filterNode, NAME_BOOL);
            ExtractFilterAttribute(filterNode, NAME_NOT);
            ExtractFilterAttribute(filterNode, "filterName");
            ExtractFilterAttribute(filterNode, "filterInfo");

            ExtractFilterAttribute(filterNode, NAME_DEFAULT);
            ExtractFilterAttribute(filterNode, NAME_SYSTEM);
            ExtractFilterAttribute(filterNode, NAME_NATIVE);
            ExtractFilterAttribute(filterNode, NAME_LANGUAGE);
            ExtractFilterAttribute(filterNode, NAME_LANGUAGEDESCRIPTION);
            ExtractFilterAttribute(filterNode, NAME_LOCALE);
            ExtractFilterAttribute(filterNode, NAME_LOCALEDESCRIPTION);
        }

        protected override bool WriteFilter(ref XmlNode parentNode)
        {
            XmlElement filterElement = AppendFilterElement(parentNode, NAME_FILTER);
            AppendFilterAttribute(filterElement, NAME_BOOL);
            AppendFilterAttribute(filterElement, NAME_NOT);
            AppendFilterAttribute(filterElement, "filterName");
            AppendFilterAttribute(filterElement, "filterInfo");

            AppendFilterAttribute(filterElement, NAME_DEFAULT);
            AppendFilterAttribute(filterElement, NAME_SYSTEM);
            AppendFilterAttribute(filterElement, NAME_NATIVE);
            AppendFilterAttribute(filterElement, NAME_LANGUAGE);
            AppendFilterAttribute(filterElement, NAME_LANGUAGEDESCRIPTION);
            AppendFilterAttribute(filterElement, NAME_LOCALE);
            AppendFilterAttribute(filterElement, NAME_LOCALEDESCRIPTION);

            return true;
        }

        /// <summary>
        /// Lists the set flags in the order user, system, native, joined with the "or" text; only
        /// the exact value "1" counts as set. For example default "1", system "0", native "1" gives
        /// user, or, native, and no set flag gives an empty string.
        /// </summary>
        public String GetDescriptionLanguageContext()
        {
            String result = "";

            if (GetDescriptionPropertyValue(NAME_DEFAULT).Equals("1"))
            {
                if (!String.IsNullOrEmpty(result))
                {
                    result += Resources.Common.Desc_Or;
                }
                result += Resources.Common.Desc_User;
            }
            if (GetDescriptionPropertyValue(NAME_SYSTEM).Equals("1"))
            {
                if (!String.IsNullOrEmpty(result))
                {
                    result += Resources.Common.Desc_Or;
                }
                result += Resources.Common.Desc_System;
            }
            if (GetDescriptionPropertyValue(NAME_NATIVE).Equals("1"))
            {
                if (!String.IsNullOrEmpty(result))
                {
                    result += Resources.Common.Desc_Or;
                }
                result += Resources.Common.Desc_Native;
            }
            return result;
        }

        /// <summary>
        /// Expects a comma, one separator character, the description, then an optional
        /// parenthesized part. For "ab, Xyz (Q)" the comma is at 2, dropping 4 characters leaves
        /// "Xyz (Q)", '(' is at 4, and removing from index 3 keeps "Xyz". Without '(' the outer
        /// square brackets are trimmed, and without a comma the result is empty. A null input or a
        /// '(' at index 0 throws into the catch.
        /// </summary>
        public String GetSelectedDescriptionLanguage( String selectedLanguage)
        {
            String result = "";
            char[] charsToRemove = new char[] { '[', ']' };

            try
            {
                int selectLanguageIndex = selectedLanguage.IndexOf(',');

                if (!selectLanguageIndex.Equals(-1))
                {
                    string tmpDescr = selectedLanguage.Remove(0, (selectLanguageIndex +2));

                    int parenIndex = tmpDescr.IndexOf('(');

                    if (!parenIndex.Equals(-1))
                    {
                        result = tmpDescr.Remove((parenIndex -1), tmpDescr.Length - (parenIndex - 1 ));
                    }
                    else
                    {
                        result = tmpDescr.Trim(charsToRemove);
                    }
                }
            }
            catch
            {
                MessageBox.Show("Unable to parse description language.", "Item-Level Targeting Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            return result;
        }

        /// <summary>
        /// For "Xyz (Q)", removing the 4 characters before '(' leaves "(Q)", which has no "))" and
        /// is trimmed to "Q". "A (B (C))" becomes "(B (C))", which contains "))", so only its first
        /// and last characters go, giving "B (C)"; a trim would have removed both closing
        /// parentheses. With no '(' the FilterLanguage_Netural label is used when locale contains
        /// any '0', and the FilterLanguage_Default label otherwise.
        /// </summary>
        public String GetLocaleFromSelectedDescriptionLanguage(String selectedLanguage, String locale)
        {
            String result = "";
            char[] charsToRemoveNotNetural = new char[] { '(', ')' };
            char[] charsToRemoveNetural = new char[] { '[', ']' };

            try
            {
                int selectLanguageIndex = selectedLanguage.IndexOf('(');

                if (!selectLanguageIndex.Equals(-1))
                {
                    string tmpDescr = selectedLanguage.Remove(0, selectLanguageIndex);

                    tmpDescr = tmpDescr.Trim(charsToRemoveNetural);

                    if (tmpDescr.Contains("))"))
                    {
                        String result1 = tmpDescr.Remove(0, 1);
                        result = result1.Remove((result1.Length - 1),1);
                    }
                    else
                    {
                        result = tmpDescr.Trim(charsToRemoveNotNetural);
                    }
                }
                else if (locale.Contains("0"))
                {
                    result = Resources.Common.FilterLanguage_Netural;
                }
                else
                {
                    result = Resources.Common.FilterLanguage_Default;
                }
            }
            catch
            {
                MessageBox.Show("Unable to obtain locale from description.", "Item-Level Targeting Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            return result;
        }

        /// <summary>
        /// Text containing the default or FilterLanguage_Netural label is added after a bare space,
        /// anything else in parentheses, and an empty or null locale adds nothing.
        /// </summary>
        public String GetDescriptionLocale()
        {
            String result = "";

            String locale = GetDescriptionPropertyValue(NAME_LOCALEDESCRIPTION);

            if (!String.IsNullOrEmpty(locale))
            {
                // Either a default locale or a netural locale, so the result should not have parenthesis around it
                if (locale.Contains(Resources.Common.FilterLanguage_Default) || locale.Contains(Resources.Common.FilterLanguage_Netural))
                {
                    result =  " "+ locale;
                }
                else
                {
                    result = " (" + locale + ")";
                }
            }
            return result;
        }
        #endregion
    }
}
