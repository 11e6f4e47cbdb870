/*
 * A filter on PCMCIA presence that carries no settings of its own: it reads and writes only the
 * four general attributes under a FilterPcmcia element, and its description is the fixed template
 * with no target-specific tokens.
 */
using System.Xml;
using System.Windows.Forms;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    class CTargetPcmciaPresent : CTarget
    {
       public const string NAME_FILTER = "FilterPcmcia";
      
        public override string GetDescription(bool hideOperator)
        {
            return GetDescription(hideOperator, DESC_FORMAT);
        }

        protected override void ReadFilter(XmlNode filterNode)
        {
            // read general
            ExtractFilterAttribute(filterNode, NAME_BOOL);
            ExtractFilterAttribute(filterNode, NAME_NOT);
            ExtractFilterAttribute(filterNode, NAME_FILTER_NAME);
            ExtractFilterAttribute(filterNode, NAME_FILTER_INFO);
        }

        protected override bool WriteFilter(ref XmlNode parentNode)
        {           
            XmlElement filterElement = AppendFilterElement(parentNode, NAME_FILTER);

            // Put in the boolean, if required
            AppendFilterAttribute(filterElement, NAME_BOOL);
            AppendFilterAttribute(filterElement, NAME_NOT);
            AppendFilterAttribute(filterElement, NAME_FILTER_NAME);
            AppendFilterAttribute(filterElement, NAME_FILTER_INFO);

            // Nothing here is required, so the method returns true whatever the appends return.
            return true;
        }

        /// <summary>
        /// Only %%bool%% and %%not%% appear in this template, so GetDescription needs no
        /// ReplaceSymbol step.
        /// </summary>
        private string DESC_FORMAT = "%%bool%%" + Resources.Common.FilterPCMCIA_Desc1 + "%%not%%" + Resources.Common.Desc_Present;
        
    }
}
