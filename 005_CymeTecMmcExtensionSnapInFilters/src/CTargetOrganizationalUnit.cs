/*
 * Builds the XML form and the display text of a filter that matches an organizational unit.
 * ReadFilter copies the general attributes plus userContext, name and directMember from an XML
 * node. WriteFilter writes the same set back under a FilterOrgUnit element and stops when the name
 * cannot be written. GetDescription fills the DESC_FORMAT template from the stored values.
 */
using System;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    class CTargetOrganizationalUnit : CTarget
    {
        public const string   NAME_FILTER        = "FilterOrgUnit";
        public const string   NAME_NAME          = "name";
        public const string   NAME_USERCONTEXT   = "userContext";
        public const string   NAME_DIRECTMEMBER  = "directMember";
        
        /// <summary>
        /// GetDescriptionUserContext treats only "0" as the computer; every other stored value
        /// counts as the user.
        /// </summary>
        public const string VALUE_USERCONTEXT_COMPUTER = "0";
        public const string VALUE_USERCONTEXT_USER = "1";
        
        public override string GetDescription(bool hideOperator)
        {
            string retStr = GetDescription(hideOperator, DESC_FORMAT);

            // replace symbolic strings with actual descriptions
            ReplaceSymbol(ref retStr, NAME_USERCONTEXT, GetDescriptionUserContext(GetDescriptionPropertyValue(NAME_USERCONTEXT)));   
            // The symbol names passed here match the %%userContext%% and %%name%% tokens in
            // DESC_FORMAT; this method does not replace %%bool%% or %%not%% itself.
            ReplaceSymbol(ref retStr, NAME_NAME, this.GetDescriptionPropertyValue(NAME_NAME));



            // Only the exact value "1" adds the direct-member text, and it goes after the whole
            // template, so it follows the unit name.
            if(GetDescriptionPropertyValue(NAME_DIRECTMEMBER).Equals("1"))
            {
                retStr += Resources.Common.FilterOrgUnit_Direct_Member;
            }
            
            return retStr;
        }

        protected override void ReadFilter(System.Xml.XmlNode filterNode)
        {
            this.ExtractFilterAttribute(filterNode, NAME_BOOL);
            this.ExtractFilterAttribute(filterNode, NAME_NOT);
            this.ExtractFilterAttribute(filterNode, NAME_FILTER_NAME);
            this.ExtractFilterAttribute(filterNode, NAME_FILTER_INFO);
            this.ExtractFilterAttribute(filterNode, NAME_USERCONTEXT);
            this.ExtractFilterAttribute(filterNode, NAME_NAME);
            this.ExtractFilterAttribute(filterNode, NAME_DIRECTMEMBER);
        }
        
        protected override bool WriteFilter(ref System.Xml.XmlNode parentNode)
        {
            System.Xml.XmlElement filterElement = this.AppendFilterElement(parentNode, NAME_FILTER);
            this.AppendFilterAttribute(filterElement, NAME_BOOL);
            this.AppendFilterAttribute(filterElement, NAME_NOT);
            this.AppendFilterAttribute(filterElement, NAME_FILTER_NAME);
            this.AppendFilterAttribute(filterElement, NAME_FILTER_INFO);

            this.AppendFilterAttribute(filterElement, NAME_USERCONTEXT);

            // The name is the one attribute that must be written. If it cannot be appended, an
            // error box is shown and false is returned before directMember is written. The element
            // and attributes added above are not removed here.
            if (!this.AppendFilterAttribute(filterElement, NAME_NAME))
            {
                System.Windows.Forms.MessageBox.Show(Resources.Common.Filter_OrgUnit_Error,
                                                     Resources.Common.Filter_MessageBox_Caption,
                                                     System.Windows.Forms.MessageBoxButtons.OK,
                                                     System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }

            this.AppendFilterAttribute(filterElement, NAME_DIRECTMEMBER);
            return true;
        }

        private string DESC_FORMAT = "%%bool%%" + Resources.Common.Desc_The + "%%userContext%%" + Resources.Common.FilterOrgUnit_Desc1 + "%%not%% %%name%% ";
               

        public static string GetDescriptionUserContext(string userContext)
        {
            string retUserContext;
            // Example: "0" yields the computer label, while "1", an empty string or any other
            // value yields the user label.
            if (userContext.Equals(CTargetOrganizationalUnit.VALUE_USERCONTEXT_COMPUTER))
            {
                retUserContext = Resources.Common.Desc_Computer;
            }
            else
            {
                retUserContext = Resources.Common.Desc_User;
            }

            return retUserContext;
        } 

    }
}
