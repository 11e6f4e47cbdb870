/*
 * Describes and serializes a filter on a portable computer's docking state. Three flag attributes,
 * docked, undocked and unknown, are read from and written to a FilterPortable element alongside
 * the general attributes. GetDescription replaces the %%DOCKINGTYPE%% token with a comma-separated
 * list that GetDockingType builds from whichever flags equal "1".
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    class CTargetPortableComputer : CTarget
    {
        public const string NAME_FILTER = "FilterPortable";
        public const string NAME_UNKNOWN = "unknown";
        public const string NAME_DOCKED = "docked";
        public const string NAME_UNDOCKED = "undocked";
        /// <summary>
        /// Symbol name for the DESC_FORMAT token only; it is never read or written as an XML
        /// attribute.
        /// </summary>
        public const string NAME_DOCKINGTYPE = "DOCKINGTYPE";


        public override string GetDescription( bool hideOperator )
        {
            string retStr = GetDescription( hideOperator, DESC_FORMAT );
            // replace symbolic strings with actual descriptions
            ReplaceSymbol( ref retStr, NAME_DOCKINGTYPE, GetDockingType() );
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
            ExtractFilterAttribute( filterNode, NAME_DOCKED );
            ExtractFilterAttribute( filterNode, NAME_UNDOCKED );
            ExtractFilterAttribute( filterNode, NAME_UNKNOWN );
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
            AppendFilterAttribute( filterElement, NAME_DOCKED );
            AppendFilterAttribute( filterElement, NAME_UNDOCKED );
            AppendFilterAttribute( filterElement, NAME_UNKNOWN );

            // No docking flag is required, so success is reported whatever the three appends
            // return.
            return true;
        }


        /// <summary>
        /// Builds the list in the fixed order docked, undocked, unknown, adding ", " only when
        /// something is already in the string. Example: docked "0", undocked "1" and unknown "1"
        /// give the undocked label, then ", ", then the unknown label. With none set to "1", the
        /// result is "".
        /// </summary>
        public string GetDockingType()
        {
            string retStr = "";
           
            if ( GetDescriptionPropertyValue( NAME_DOCKED ).Equals("1") )
            {
                retStr += CymeTec.Mmc.ExtensionSnapIn.Filters.Resources.Common.FilterPortableComputer_Docked;
            }
            if ( GetDescriptionPropertyValue( NAME_UNDOCKED ).Equals("1") )
            {
                if (!String.IsNullOrEmpty(retStr)) retStr += ", ";
                retStr += CymeTec.Mmc.ExtensionSnapIn.Filters.Resources.Common.FilterPortableComputer_Undocked;
            }
            if ( GetDescriptionPropertyValue( NAME_UNKNOWN ).Equals("1") )
            {
                if (!String.IsNullOrEmpty(retStr)) retStr += ", ";
                retStr += CymeTec.Mmc.ExtensionSnapIn.Filters.Resources.Common.Desc_Unknown;
            }
           
            return retStr;
        }

        /// <summary>
        /// The list from GetDockingType takes the place of %%DOCKINGTYPE%%, which follows %%not%%
        /// and a space.
        /// </summary>
        private string DESC_FORMAT = "%%bool%%" + CymeTec.Mmc.ExtensionSnapIn.Filters.Resources.Common.FilterPortableComputer_Desc1 + "%%not%% %%DOCKINGTYPE%%";
        
       
       
        
    }
}
