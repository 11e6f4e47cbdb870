/*
 * Describes, loads and saves a dial-up connection filter that stores one connection type besides
 * the shared bool, not, filterName and filterInfo attributes. ReadFilter pulls those five
 * attributes from an XML node, and WriteFilter appends a FilterDun element carrying the same five,
 * so a loaded filter is written back under the same names. GetDescription builds display text from
 * a format whose %%type%% token gets the localized name of the stored type. An unknown or empty
 * type is shown as the "any" text.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using System.Security.Cryptography.X509Certificates;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    internal class CTargetDialupConnection : CTargetNotImpl
    {
        #region DialupConnection Filter
        public const string NAME_FILTER = "FilterDun";
        public const string NAME_TYPE = "type";
        /// <summary>
        /// Type values are matched case-sensitively: the first five are lowercase and the rest
        /// uppercase, so a stored value must keep exactly this spelling to get its own label.
        /// </summary>
        public const string VALUE_ISDN = "isdn";
        public const string VALUE_MODEM = "modem";
        public const string VALUE_X25 = "x25";
        public const string VALUE_VPN = "vpn";
        public const string VALUE_PAD = "pad";
        public const string VALUE_GENERIC = "GENERIC";
        public const string VALUE_SERIAL = "SERIAL";
        public const string VALUE_FRAMERELAY = "FRAMERELAY";
        public const string VALUE_ATM = "ATM";
        public const string VALUE_SONET = "SONET";
        public const string VALUE_SW56 = "SW56";
        public const string VALUE_IRDA = "IRDA";
        public const string VALUE_PARALLEL = "PARALLEL";
        public const string VALUE_PPPoE = "PPPoE";

        /// <summary>
        /// Starts from the base overload with this class's format, then fills only the type token;
        /// no other token is replaced here.
        /// </summary>
        public override String GetDescription(bool hideOperator)
        {
            String tmpDescription = GetDescription(hideOperator, DESC_FORMAT);
            ReplaceSymbol(ref tmpDescription, NAME_TYPE, getTypeDescription(GetDescriptionPropertyValue(NAME_TYPE)));
            return tmpDescription;
        }

        protected override void ReadFilter(XmlNode filterNode)
        {
            ExtractFilterAttribute(filterNode, NAME_BOOL);
            ExtractFilterAttribute(filterNode, NAME_NOT);
            ExtractFilterAttribute(filterNode, "filterName");
            ExtractFilterAttribute(filterNode, "filterInfo");

            ExtractFilterAttribute(filterNode, NAME_TYPE);
        }

        /// <summary>
        /// Always returns true, because nothing in this filter is validated before saving.
        /// </summary>
        protected override bool WriteFilter(ref XmlNode parentNode)
        {
            XmlElement filterElement = AppendFilterElement(parentNode, NAME_FILTER);
            AppendFilterAttribute(filterElement, NAME_BOOL);
            AppendFilterAttribute(filterElement, NAME_NOT);
            AppendFilterAttribute(filterElement, "filterName");
            AppendFilterAttribute(filterElement, "filterInfo");

            AppendFilterAttribute(filterElement, NAME_TYPE);

            return true;
        }

        /// <summary>
        /// This is an instance field, so the resource text is read each time an object is
        /// constructed, and those values fix its wording.
        /// </summary>
        private String DESC_FORMAT = "%%bool%%" + Resources.Common.FilterDialUp_Descr + "%%not%% %%type%%";

        /// <summary>
        /// Maps a stored type value to its localized label. A switch on a null string goes to the
        /// default branch, so a missing type also yields the "any" text. For example "vpn" returns
        /// the VPN label, while "VPN" returns the "any" text.
        /// </summary>
        private String getTypeDescription(String type)
        {
            switch (type)
            {
                case VALUE_MODEM:
                    return Resources.Common.FilterDialUp_Modem;
                case VALUE_ISDN:
                    return Resources.Common.FilterDialUp_ISDN;
                case VALUE_X25:
                    return Resources.Common.FilterDialUp_X25;
                case VALUE_VPN:
                    return Resources.Common.FilterDialUp_VPN;
                case VALUE_PAD:
                    return Resources.Common.FilterDialUp_Pad;
                case VALUE_GENERIC:
                    return Resources.Common.FilterDialUp_Generic;
                case VALUE_SERIAL:
                    return Resources.Common.FilterDialUp_Serial;
                case VALUE_FRAMERELAY:
                    return Resources.Common.FilterDialUp_FrameRelay;
                case VALUE_ATM:
                    return Resources.Common.FilterDialUp_ATM;
                case VALUE_SONET:
                    return Resources.Common.FilterDialUp_Sonet;
                case VALUE_SW56:
                    return Resources.Common.FilterDialUp_SW56;
                case VALUE_IRDA:
                    return Resources.Common.FilterDialUp_IRDA;
                case VALUE_PARALLEL:
                    return Resources.Common.FilterDialUp_Parallel;
                case VALUE_PPPoE:
                    return Resources.Common.FilterDialUp_PPPoE;
                default:
                    return Resources.Common.Desc_Opt_Any;
            }
        }
        #endregion
    }
}
