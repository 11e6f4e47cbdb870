/*
 * Models a registry targeting condition stored as a FilterRegistry XML element whose type
 * attribute is KEYEXISTS, VALUEEXISTS, GETVALUE or MATCHVALUE. ReadFilter and WriteFilter copy the
 * shared attributes first and then only the attributes that type uses, so the type, and for
 * MATCHVALUE the subtype, must already be in the property store before their switch runs.
 * GetDescription routes by the same type to helpers that build a readable sentence. The three
 * value-based types share GetBaseDescription, which turns hive and value type codes into short
 * text and appends key and value name as a backslash path. defaultIsChecked is set from outside
 * and only changes that path.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using CymeTec.Mmc.ExtensionSnapIn.Filters.Resources;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    class CTargetRegistryMatch : CTarget
    {
        public const string NAME_FILTER = "FilterRegistry"; // element name
        /// <summary>
        /// Attribute whose value picks the branch in GetDescription, ReadFilter and WriteFilter; a
        /// value outside the four known types falls through every one of those switches.
        /// </summary>
        public const string NAME_TYPE = "type";
        public const string NAME_SUBTYPE = "subtype";       // attribute name
        public const string NAME_HIVE = "hive";             // attribute name
        public const string NAME_KEY = "key";               // attribute name
        public const string NAME_VALUENAME = "valueName";   // attribute name
        public const string NAME_VALUETYPE = "valueType";   // attribute name
        public const string NAME_VARNAME = "variableName";  // attribute name
        public const string NAME_VALUEDATA = "valueData";   // attribute name
        public const string NAME_MIN = "min";               // attribute name
        public const string NAME_MAX = "max";               // attribute name
        public const string NAME_GTE = "gte";               // attribute name
        public const string NAME_LTE = "lte";               // attribute name

        // VALUE_REG_HIVE_*** constants represent the text in the XML doc
        private const string VALUE_REG_HIVE_HKCU = "HKEY_CURRENT_USER";
        private const string VALUE_REG_HIVE_HKU = "HKEY_USERS";
        private const string VALUE_REG_HIVE_HKLM = "HKEY_LOCAL_MACHINE";
        private const string VALUE_REG_HIVE_HKCC = "HKEY_CURRENT_CONFIG";
        private const string VALUE_REG_HIVE_HKCR = "HKEY_CLASSES_ROOT";

        /// <summary>
        /// Short hive names shown in descriptions; GetHiveTypeDescriptionByPropVal maps each full
        /// hive name above to its short form, e.g. HKEY_LOCAL_MACHINE to HKLM.
        /// </summary>
        private const string VALUE_REG_HIVE_HKCU_DESC = "HKCU"; 
        private const string VALUE_REG_HIVE_HKU_DESC = "HKU";
        private const string VALUE_REG_HIVE_HKLM_DESC = "HKLM"; 
        private const string VALUE_REG_HIVE_HKCC_DESC = "HKCC"; 
        private const string VALUE_REG_HIVE_HKCR_DESC = "HKCR";

        /// <summary>
        /// Value type codes as stored in the valueType attribute; the three string kinds share one
        /// description word, see GetValueTypeDescriptionByPropVal.
        /// </summary>
        private const string VALUE_REG_TYPE_STRING = "REG_SZ";
        private const string VALUE_REG_TYPE_MSTRING = "REG_MULTI_SZ";
        private const string VALUE_REG_TYPE_XSTRING = "REG_EXPAND_SZ";
        private const string VALUE_REG_TYPE_DWORD = "REG_DWORD";
        private const string VALUE_REG_TYPE_BINARY = "REG_BINARY";

        // to store if teh value name is (default) or not
        private Boolean m_defaultChecked = false; 
        /// <summary>
        /// Read only by GetBaseDescription: when the value name is empty and this is true, the path
        /// ends in \(Default); with a non-empty value name it has no effect.
        /// </summary>
        public Boolean defaultIsChecked
        {
            set { m_defaultChecked = value; }
            get { return m_defaultChecked; }
        }

        //to store description for the selected hive
        private string m_registryHiveDescription = null;
        public string registryHiveDescription
        {
            set { m_registryHiveDescription = value; }
            get { return m_registryHiveDescription; }
        }

        /// <summary>
        /// Returns an empty string when the stored type is missing or not one of the four known
        /// values; VALUEEXISTS and GETVALUE share one builder, which adds the variable clause only
        /// for GETVALUE.
        /// </summary>
        public override string GetDescription(Boolean hideOperator)
        {
            string strDesc = "";
            
            switch (GetDescriptionPropertyValue(NAME_TYPE))
            {
                case "KEYEXISTS":
                    strDesc = GetKeyExistsDescription(hideOperator);
                    break;

                case "VALUEEXISTS":
                case "GETVALUE":
                    strDesc = strDesc = GetValueExistsDescription(hideOperator);
                    break;

                case "MATCHVALUE":
                    strDesc = GetMatchValueDescription(hideOperator);
                    break;
            }

            return strDesc;
        }

        /// <summary>
        /// The common attributes are extracted first so that type is available to the switch below;
        /// the attribute set read for each type mirrors what WriteFilter writes for it.
        /// </summary>
        protected override void ReadFilter(XmlNode filterNode)
        {
            ExtractFilterAttribute(filterNode, NAME_BOOL);
            ExtractFilterAttribute(filterNode, NAME_NOT);
            ExtractFilterAttribute(filterNode, "filterName");
            ExtractFilterAttribute(filterNode, "filterInfo");
            ExtractFilterAttribute(filterNode, NAME_TYPE);
            ExtractFilterAttribute(filterNode, NAME_KEY);
            ExtractFilterAttribute(filterNode, NAME_HIVE);
            
            switch (GetDescriptionPropertyValue(NAME_TYPE))
            {
                case "MATCHVALUE":
                    ExtractFilterAttribute(filterNode, NAME_SUBTYPE);
                    ExtractFilterAttribute(filterNode, NAME_VALUENAME);
                    ExtractFilterAttribute(filterNode, NAME_VALUETYPE);
                    // Subtype is extracted just above this check; VERSION filters carry a range
                    // (min, max, gte and lte) instead of valueData, and any other subtype reads
                    // only valueData.
                    if (GetDescriptionPropertyValue(NAME_SUBTYPE).Equals("VERSION"))
                    {
                        ExtractFilterAttribute(filterNode, NAME_MIN);
                        ExtractFilterAttribute(filterNode, NAME_MAX);
                        ExtractFilterAttribute(filterNode, NAME_GTE);
                        ExtractFilterAttribute(filterNode, NAME_LTE);
                    }
                    else
                    {
                        ExtractFilterAttribute(filterNode, NAME_VALUEDATA);
                    }
                    break;

                case "GETVALUE":
                    ExtractFilterAttribute(filterNode, NAME_VALUENAME);
                    ExtractFilterAttribute(filterNode, NAME_VALUETYPE);
                    ExtractFilterAttribute(filterNode, NAME_VARNAME);
                    break;

                case "VALUEEXISTS":
                    ExtractFilterAttribute(filterNode, NAME_VALUENAME);
                    ExtractFilterAttribute(filterNode, NAME_VALUETYPE);
                    break;

                case "KEYEXISTS":
                    // nothing to do here
                    break;
            }
        }

        /// <summary>
        /// Appends one FilterRegistry element to parentNode and returns false only when a VERSION
        /// range fails Global.ValidateRange, after telling the user in a message box; every other
        /// case returns true. The element is added before validation, so it stays in the parent
        /// even when false is returned.
        /// </summary>
        protected override Boolean WriteFilter(ref XmlNode parentNode)
        {
            Boolean isValid = true;
            XmlElement element = AppendFilterElement(parentNode, NAME_FILTER);
            AppendFilterAttribute(element, NAME_BOOL);
            AppendFilterAttribute(element, NAME_NOT);
            AppendFilterAttribute(element, "filterName");
            AppendFilterAttribute(element, "filterInfo");
            AppendFilterAttribute(element, NAME_TYPE);
            AppendFilterAttribute(element, NAME_KEY);
            AppendFilterAttribute(element, NAME_HIVE);

            switch (GetDescriptionPropertyValue(NAME_TYPE))
            {
                case "GETVALUE":
                    AppendFilterAttribute(element, NAME_VALUENAME);
                    AppendFilterAttribute(element, NAME_VALUETYPE);
                    AppendFilterAttribute(element, NAME_VARNAME);
                    break;

                case "VALUEEXISTS":
                    AppendFilterAttribute(element, NAME_VALUENAME);
                    AppendFilterAttribute(element, NAME_VALUETYPE);
                    break;

                case "MATCHVALUE":
                    AppendFilterAttribute(element, NAME_SUBTYPE);
                    AppendFilterAttribute(element, NAME_VALUENAME);
                    AppendFilterAttribute(element, NAME_VALUETYPE);
                    if (GetDescriptionPropertyValue(NAME_SUBTYPE).Equals("VERSION"))
                    {
                        // Range attributes are written only when both min and max are non-empty;
                        // if either is empty, none of min, max, gte or lte is written and the
                        // result stays true.
                        if (!string.IsNullOrEmpty(GetDescriptionPropertyValue(CTargetRegistryMatch.NAME_MIN)) &&
                            (!string.IsNullOrEmpty(GetDescriptionPropertyValue(CTargetRegistryMatch.NAME_MAX))))
                        {
                            // Each failing result of ValidateRange shows its own resource message;
                            // the four attributes below are appended whichever case matched, so
                            // the false return is the only signal of the failure.
                            switch (Global.ValidateRange(GetDescriptionPropertyValue(CTargetRegistryMatch.NAME_MIN),
                                                         GetDescriptionPropertyValue(CTargetRegistryMatch.NAME_MAX)))
                            {
                                case Global.RangeReturns.VALID:
                                    isValid = true;
                                    break;
                                case Global.RangeReturns.INVALID_RANGE:
                                    MessageBox.Show(CymeTec.Mmc.ExtensionSnapIn.Filters.Resources.Common.Filter_Version_Error1, CymeTec.Mmc.ExtensionSnapIn.Filters.Resources.Common.Filter_MessageBox_Caption);
                                    isValid = false;
                                    break;
                                case Global.RangeReturns.INVALID_EMPTY_VALUE:
                                    MessageBox.Show(CymeTec.Mmc.ExtensionSnapIn.Filters.Resources.Common.Filter_Version_Error2, CymeTec.Mmc.ExtensionSnapIn.Filters.Resources.Common.Filter_MessageBox_Caption);
                                    isValid = false;
                                    break;
                                case Global.RangeReturns.INVALID_VERSION_VALUES:
                                    MessageBox.Show(CymeTec.Mmc.ExtensionSnapIn.Filters.Resources.Common.Filter_Version_Error3, CymeTec.Mmc.ExtensionSnapIn.Filters.Resources.Common.Filter_MessageBox_Caption);
                                    isValid = false;
                                    break;
                            }
                            AppendFilterAttribute(element, NAME_GTE);
                            AppendFilterAttribute(element, NAME_LTE);
                            AppendFilterAttribute(element, NAME_MIN);
                            AppendFilterAttribute(element, NAME_MAX);
                        }
                    }
                    else
                    {
                        AppendFilterAttribute(element, NAME_VALUEDATA);
                    }
                    break;

                case "KEYEXISTS":
                    // nothing to do here
                    break;
            }
            return isValid;
        }

        // reusable function; used by get description of all types
        // processing the things that are common to the three types/formats
        private String GetBaseDescription(Boolean hideOperator)
        {
            // The base overload renders only the %%bool%% part here; the sentence then grows as:
            // The, value type word, registry value text, short hive, then \key and \value name.
            // Example: hive HKEY_LOCAL_MACHINE, valueType REG_DWORD, key Software\App and
            // valueName Ver give the bool part, The, the DWORD word, the registry value text and
            // HKLM\Software\App\Ver.
            const string FORMAT = "%%bool%%";
            string strDesc = GetDescription(hideOperator, FORMAT);

            strDesc = strDesc + Resources.Common.Desc_The;

            strDesc = strDesc + GetValueTypeDescriptionByPropVal();
            strDesc = strDesc + Resources.Common.FilterRegistryMatch_Registry_Value;
            strDesc = strDesc + GetHiveTypeDescriptionByPropVal();
            var sKey = GetDescriptionPropertyValue(NAME_KEY);
            if (!string.IsNullOrEmpty(sKey)) // there is not always a key possible in this type (e.g. HKCU in HKEYUSERS
            {
                strDesc = strDesc + "\\";
                strDesc = strDesc + "%%key%%";
                ReplaceSymbol(ref strDesc, NAME_KEY, GetDescriptionPropertyValue(NAME_KEY));
            }
            var sValueName = GetDescriptionPropertyValue(NAME_VALUENAME);
            if (string.IsNullOrEmpty(sValueName)) // there is not always a valueName possible in this type
            {
                // With no value name, a path segment is added only when the caller marked the
                // default value; otherwise the path ends at the key.
                if (defaultIsChecked)
                {
                    strDesc = strDesc + "\\";
                    strDesc = strDesc + "(Default)";
                }
            }
            else
            {
                strDesc = strDesc + "\\";
                strDesc = strDesc + "%%valueName%%";
                ReplaceSymbol(ref strDesc, NAME_VALUENAME, sValueName);
            }
            return strDesc;
        }

        //KEYEXISTS case
        private String GetKeyExistsDescription(Boolean hideOperator)
        {
            // KEYEXISTS has no value type or value name, so it skips GetBaseDescription and builds
            // hive and key directly after its own lead-in text.
            const string FORMAT = "%%bool%%";
            string strDesc = GetDescription(hideOperator, FORMAT);

            strDesc = strDesc + Resources.Common.FilterRegistryMatch_Desc1;

            strDesc = strDesc + GetHiveTypeDescriptionByPropVal();

            var sKey = GetDescriptionPropertyValue(NAME_KEY);
            if (!string.IsNullOrEmpty(sKey)) // there is not always a key possible in this type (e.g. HKCU in HKEYUSERS
            {
                strDesc = strDesc + "\\";
                strDesc = strDesc + "%%key%%";
                ReplaceSymbol(ref strDesc, NAME_KEY, GetDescriptionPropertyValue(NAME_KEY));
            }

            // Only a not value of exactly 0 yields the exists wording; any other value, such as 1,
            // yields the does-not-exist wording.
            if (GetDescriptionPropertyValue(NAME_NOT).Equals("0"))
            {
                strDesc = strDesc + " " + Resources.Common.Desc_Exists;
            }
            else
            {
                strDesc = strDesc + " " + Resources.Common.Desc_DoesNotExists;
            }
            return strDesc;
        }

        //MATCHVALUE case
        private String GetMatchValueDescription(Boolean hideOperator)
        {
            string strDesc = GetBaseDescription(hideOperator);

            switch (GetDescriptionPropertyValue(NAME_SUBTYPE))
            {
                case "VERSION":
                    var sMin = GetDescriptionPropertyValue(NAME_MIN);
                    var sMax = GetDescriptionPropertyValue(NAME_MAX);
                    if (string.IsNullOrEmpty(sMin))
                        sMin = "0.0.0.0";
                    if (string.IsNullOrEmpty(sMax))
                        sMax = "0.0.0.0";
                    strDesc = strDesc + string.Format(Resources.Common.FilterRegistryMatch_Desc3, sMin, sMax);
                    break;

                case "SUBSTRING":
                    strDesc = strDesc + string.Format(Resources.Common.FilterRegistryMatch_Desc2, GetDescriptionPropertyValue(NAME_VALUEDATA));
                    break;

                // A missing or unrecognised subtype lands here too, so it is described as an
                // equality test on valueData.
                case "EQUALDEC":
                default:
                    strDesc = strDesc + string.Format(Resources.Common.FilterRegistryMatch_Desc4, GetDescriptionPropertyValue(NAME_VALUEDATA));
                    break;
            }
            return strDesc;
        }

        //VALUEEXISTS, GETVALUE cases
        private string GetValueExistsDescription(Boolean hideOperator)
        {
            // Used for both VALUEEXISTS and GETVALUE: the exists wording again depends on not
            // being exactly 0, and GETVALUE then adds a clause naming the variable that receives
            // the value.
            string strDesc = GetBaseDescription(hideOperator);
            if (GetDescriptionPropertyValue(NAME_NOT).Equals("0"))
            {
                strDesc = strDesc + " " + Resources.Common.Desc_Exists + " ";
            }
            else
            {
                strDesc = strDesc + " " + Resources.Common.Desc_DoesNotExists + " ";
            }
            if (GetDescriptionPropertyValue(NAME_TYPE).Equals("GETVALUE"))
            {
                strDesc = strDesc + string.Format(Resources.Common.FilterRegistryMatch_Desc5, GetDescriptionPropertyValue(NAME_VARNAME));
            }

            return strDesc;
        }

        /// <summary>
        /// Returns the short hive name for the stored full name; an unrecognised or missing hive
        /// yields an empty string, so the description then continues straight into \key.
        /// </summary>
        private String GetHiveTypeDescriptionByPropVal()
        {
            switch (GetDescriptionPropertyValue(NAME_HIVE))
            {
                case VALUE_REG_HIVE_HKCU:
                    return VALUE_REG_HIVE_HKCU_DESC;
                case VALUE_REG_HIVE_HKU:
                    return VALUE_REG_HIVE_HKU_DESC;
                case VALUE_REG_HIVE_HKLM:
                    return VALUE_REG_HIVE_HKLM_DESC;
                case VALUE_REG_HIVE_HKCC:
                    return VALUE_REG_HIVE_HKCC_DESC;
                case VALUE_REG_HIVE_HKCR:
                    return VALUE_REG_HIVE_HKCR_DESC;
            }
            return "";
        }


        /// <summary>
        /// REG_SZ, REG_MULTI_SZ and REG_EXPAND_SZ all map to the one string word; each result
        /// carries a trailing space to separate the following text, and an unknown type yields an
        /// empty string with no space.
        /// </summary>
        private string GetValueTypeDescriptionByPropVal()
        {
            switch (GetDescriptionPropertyValue(NAME_VALUETYPE))
            {
                case VALUE_REG_TYPE_STRING:
                case VALUE_REG_TYPE_MSTRING:
                case VALUE_REG_TYPE_XSTRING:
                    return Resources.Common.FilterRegistryMatch_String + " ";
                case VALUE_REG_TYPE_DWORD:
                    return Resources.Common.FilterRegistryMatch_DWORD + " ";
                case VALUE_REG_TYPE_BINARY:
                    return Resources.Common.FilterRegistryMatch_Binary + " ";
            }
            return "";
        }
    } // CTargetRegistryMatch
} // namespace
