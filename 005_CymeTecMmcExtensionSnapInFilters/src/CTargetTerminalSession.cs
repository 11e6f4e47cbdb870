/*
 * Models a terminal session targeting condition stored as a FilterTerminal element. The type
 * attribute names the session kind and option names which session property is tested;
 * GetDescription maps both codes to resource text and then appends either an IP range or an
 * equality against value. ReadFilter and WriteFilter copy every attribute whatever the option, so
 * min, max and value all round-trip even when only some of them are shown.
 */
using System;
using System.Xml;
using CymeTec.Mmc.ExtensionSnapIn.Filters.Resources;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    class CTargetTerminalSession : CTarget
    {
        public const string NAME_FILTER = "FilterTerminal";

         public const string NAME_TYPE = "type";            // attribute name
        public const string NAME_OPTION = "option";         // attribute name
        public const string NAME_VALUE = "value";           // attribute name
        public const string NAME_IPMIN = "min";             // attribute name
        public const string NAME_IPMAX = "max";             // attribute name

        /// <summary>
        /// Codes stored in the type and option attributes; NE appears in both lookups and is
        /// rendered with the same any wording as unknown codes.
        /// </summary>
        public const string VALUE_NE = "NE";
        public const string VALUE_TS = "TS";
        public const string VALUE_CONSOLE = "CONSOLE";
        public const string VALUE_ICA = "ICA";
        public const string VALUE_APPLICATION = "APPLICATION";
        public const string VALUE_CLIENT = "CLIENT";            // attribute value
        public const string VALUE_PROGRAM = "PROGRAM";          // attribute value
        public const string VALUE_SESSION = "SESSION";          // attribute value
        public const string VALUE_IP = "IP";
        public const string VALUE_DIRECTORY = "DIRECTORY";

        /// <summary>
        /// Ends with a space after %%option%% so the appended between-range or = value text stays
        /// separated.
        /// </summary>
        private string DESC_FORMAT = "%%bool%%" + Resources.Common.FilterTerminalSession_Desc1 + "%%not%% %%type%%" + Resources.Common.Desc_With + "%%option%% ";

        public override string GetDescription(bool hideOperator)
        {
            string ret = GetDescription(hideOperator, DESC_FORMAT);

            ReplaceSymbol(ref ret, NAME_TYPE, GetTSTypeDescription(GetDescriptionPropertyValue(NAME_TYPE)));
            ReplaceSymbol(ref ret, NAME_OPTION, GetTSParamDescription(GetDescriptionPropertyValue(NAME_OPTION)));
            if (GetDescriptionPropertyValue(NAME_OPTION).Equals(CTargetTerminalSession.VALUE_IP))
            {
                ret = ret + Resources.Common.Desc_Between + "%%min%%" + Resources.Common.Desc_And + "%%max%%";
                ReplaceSymbol(ref ret, NAME_IPMIN, GetDescriptionPropertyValue(NAME_IPMIN));
                ReplaceSymbol(ref ret, NAME_IPMAX, GetDescriptionPropertyValue(NAME_IPMAX));
            }
            else
            {
                ret = ret + "= %%value%%";
                ReplaceSymbol(ref ret, NAME_VALUE, GetDescriptionPropertyValue(NAME_VALUE));
            }

            return ret;
        }

        protected override void ReadFilter(System.Xml.XmlNode filterNode)
        {
            ExtractFilterAttribute(filterNode, NAME_BOOL);
            ExtractFilterAttribute(filterNode, NAME_NOT);
            ExtractFilterAttribute(filterNode, "filterName");
            ExtractFilterAttribute(filterNode, "filterInfo");
            ExtractFilterAttribute(filterNode, NAME_TYPE);
            ExtractFilterAttribute(filterNode, NAME_OPTION);
            ExtractFilterAttribute(filterNode, NAME_VALUE);
            ExtractFilterAttribute(filterNode, NAME_IPMIN);
            ExtractFilterAttribute(filterNode, NAME_IPMAX);
        }

        /// <summary>
        /// All attributes are written regardless of option, and the method always returns true.
        /// </summary>
        protected override Boolean WriteFilter(ref XmlNode parentNode)
        {
            XmlElement element = AppendFilterElement(parentNode, NAME_FILTER);
            AppendFilterAttribute(element, NAME_BOOL);
            AppendFilterAttribute(element, NAME_NOT);
            AppendFilterAttribute(element, "filterName");
            AppendFilterAttribute(element, "filterInfo");
            AppendFilterAttribute(element, NAME_TYPE);
            AppendFilterAttribute(element, NAME_OPTION);
            AppendFilterAttribute(element, NAME_VALUE);
            AppendFilterAttribute(element, NAME_IPMIN);
            AppendFilterAttribute(element, NAME_IPMAX);

            return true;
        }

        /// <summary>
        /// Case order does not matter to the switch: CONSOLE, ICA and TS get their own wording,
        /// while NE and every unrecognised code, including null, share the any wording.
        /// </summary>
        private string GetTSTypeDescription(string type)
        {
            switch (type)
            {
                case VALUE_CONSOLE:
                    return Resources.Common.FilterTerminalSession_Console;
                case VALUE_ICA:
                    return Resources.Common.FilterTerminalSession_ICA;
                case VALUE_NE:
                default:
                    return Resources.Common.Desc_Opt_Any;
                case VALUE_TS:
                    return Resources.Common.FilterTerminalSession_Terminal_Services;
            }
        }

        /// <summary>
        /// Maps the option code to the name of the session property being tested; NE and unknown
        /// codes fall back to the any wording.
        /// </summary>
        private string GetTSParamDescription(string param)
        {
            switch (param)
            {
                case VALUE_APPLICATION:
                    return Resources.Common.FilterTerminalSession_App_Name;
                case VALUE_CLIENT:
                    return Resources.Common.FilterTerminalSession_Client_Name; 
                case VALUE_IP:
                    return Resources.Common.FilterTerminalSession_IP_Address;
                case VALUE_PROGRAM:
                    return Resources.Common.FilterTerminalSession_Initial_Program;
                case VALUE_SESSION:
                    return Resources.Common.FilterTerminalSession_Session_Name;
                case VALUE_DIRECTORY:
                    return Resources.Common.FilterTerminalSession_Working_Directory;
                case VALUE_NE:
                default:
                    return Resources.Common.Desc_Opt_Any;
            }
        }
    }
}
