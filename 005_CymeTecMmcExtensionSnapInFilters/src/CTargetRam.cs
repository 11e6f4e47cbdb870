/*
 * Describes and serializes a filter on the computer's total physical memory. Besides the general
 * attributes it carries one value, totalMB. ReadFilter takes that value from the XML node,
 * WriteFilter puts it on a FilterRam element, and GetDescription inserts it into the template.
 */
using System;
using System.Xml;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    /// <summary>
    /// Attribute:

    /// totalMB - A value in megabytes that the physical memory of the computer must match.
    /// </summary>
    public class CTargetRam : CTarget
    {
        public const string NAME_FILTER = "FilterRam";
        
        public const string NAME_TOTALMB = "totalMB";


        public override string GetDescription( bool hideOperator )
        {

            string retStr = GetDescription( hideOperator, DESC_FORMAT );
            // replace symbolic strings with actual descriptions
            ReplaceSymbol( ref retStr, NAME_TOTALMB, GetDescriptionPropertyValue( NAME_TOTALMB ) );
            return retStr;
        }

        protected override void ReadFilter( XmlNode filterNode )
        {
            // read general
            ExtractFilterAttribute( filterNode, NAME_BOOL );
            ExtractFilterAttribute( filterNode, NAME_NOT );
            ExtractFilterAttribute( filterNode, NAME_FILTER_NAME );
            ExtractFilterAttribute( filterNode, NAME_FILTER_INFO );

            // read specific
            ExtractFilterAttribute( filterNode, NAME_TOTALMB );
        }

        protected override bool WriteFilter( ref XmlNode parentNode )
        {
            // make DOM element
            XmlElement filterElement = AppendFilterElement( parentNode, NAME_FILTER );

            // Put in the boolean, if required
            AppendFilterAttribute( filterElement, NAME_BOOL );
            AppendFilterAttribute( filterElement, NAME_NOT );
            AppendFilterAttribute( filterElement, NAME_FILTER_NAME );
            AppendFilterAttribute( filterElement, NAME_FILTER_INFO );

            // put target-specific attributes
            AppendFilterAttribute( filterElement, NAME_TOTALMB );

            // totalMB is not checked for presence or format before success is reported.
            return true;
        }

        /// <summary>
        /// The template places %%not%% between the first two resources and %%totalMB%% between the
        /// last two.
        /// </summary>
        private string DESC_FORMAT     = "%%bool%%" + CymeTec.Mmc.ExtensionSnapIn.Filters.Resources.Common.FilterRAM_Desc1 + "%%not%%" + CymeTec.Mmc.ExtensionSnapIn.Filters.Resources.Common.FilterRAM_Desc2 + "%%totalMB%%" + CymeTec.Mmc.ExtensionSnapIn.Filters.Resources.Common.FilterRAM_Desc3;
       
    }
}
