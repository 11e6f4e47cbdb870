/*
 * Describes an operating system condition and stores it as an XML filter element. The description
 * does not use the stored attribute values directly. Callers first supply display strings through
 * SetDescriptionsFromXML or the single setters, which keep them in four fields, and GetDescription
 * substitutes those fields into the template. The setters add the spacing and parentheses, which
 * is why the template places the symbols side by side with no separators.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using CymeTec.Mmc.ExtensionSnapIn.Filters.Resources;
using System.ComponentModel;


namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    using Common = CymeTec.Mmc.ExtensionSnapIn.Filters.Resources.Common;
	/// <summary>
    /// Implementation of the OperatingSystem filter. 
    /// </summary>

    [TypeConverter(typeof(ExpandableObjectConverter))]
    internal class CTargetOperatingSystem: CTarget 
    {
        public const string NAME_FILTER = "FilterOs";
		public const string NAME_CLASS = "class";
		/// <summary>
		/// The constant names differ from the attribute strings: NAME_PRODUCT is "version",
		/// NAME_ROLE is "type" and NAME_RELEASE is "sp". The template symbols use these strings.
		/// </summary>
		public const string NAME_PRODUCT = "version";
		public const string NAME_ROLE = "type";
		public const string NAME_RELEASE = "sp";
		public const string NAME_EDITION = "edition";

        /// <summary>
        /// These four fields hold preformatted display text, not raw attribute values. They stay
        /// null until a setter runs.
        /// </summary>
        private string m_productDescriptionXML;
        private string m_releaseDescriptionXML;
        private string m_editionDescriptionXML;
        private string m_roleDescriptionXML;

        public string productXML
        {
            get 
            {
				return m_productDescriptionXML;
            }
            set
            {
                m_productDescriptionXML = value;
            }
        }

        public string releaseXML
        {
            get
            {
                return m_releaseDescriptionXML;
            }
            set
            {
                m_releaseDescriptionXML = value;
            }
        }

        public string editionXML
        {
            get
            {
                return m_editionDescriptionXML;
            }
            set
            {
                m_editionDescriptionXML = value;
            }
        }

        public string roleXML
        {
            get
            {
                return m_roleDescriptionXML;
            }
            set
            {
                m_roleDescriptionXML = value;
            }
        }

        /// <summary>
        /// The parts appear in the order version, sp, type, edition. Every part except version
        /// carries its own leading space or parentheses.
        /// </summary>
        private string DESC_FORMAT = "%%bool%%" + Common.FilterOperatingSystem_Desc1 + "%%not%% %%version%%%%sp%%%%type%%%%edition%%"; 
		
		public override string GetDescription(bool hideOperator)
		{
			string desc = GetDescription(hideOperator, DESC_FORMAT);
			ReplaceSymbol(ref desc, NAME_PRODUCT, productXML);
            ReplaceSymbol(ref desc, NAME_ROLE, roleXML);
            ReplaceSymbol(ref desc, NAME_RELEASE, releaseXML);
            ReplaceSymbol(ref desc, NAME_EDITION, editionXML);
			return desc;
		}//public 

		/// <summary>
		/// The product text is stored unchanged, because the template already has a space before
		/// %%version%%.
		/// </summary>
		public void SetProductDescriptionFromXML(string product)
		{
            productXML = product;
		}

        public void SetReleaseDescriptionFromXML(string release)
        {
            // For example, "SP1" is stored as " SP1". An empty value or Desc_Opt_Any is stored as
            // "", so nothing is shown.
            if (string.IsNullOrEmpty(release) || release.Equals(Common.Desc_Opt_Any)) releaseXML="";
            else releaseXML =" "+ release;
		}

        public void SetEditionDescriptionFromXML(string edition)
        {
            // For example, "Home" becomes " (Home)". An empty value or Desc_Opt_Any becomes "".
            if (string.IsNullOrEmpty(edition) || edition.Equals(Common.Desc_Opt_Any)) editionXML = "";
            else editionXML = " (" + edition+")";
        }

        public void SetRoleDescriptionFromXML(string role)
        {
            if (string.IsNullOrEmpty(role) || role.Equals(Common.Desc_Opt_Any)) roleXML = "";
            else roleXML = " "+role;
        }


        /// <summary>
        /// Product is assigned directly, while release, edition and role go through their setters
        /// so they get the same spacing and Any handling.
        /// </summary>
        public void SetDescriptionsFromXML(string product, string release, string edition,string role)
        {
            productXML = product;
            SetReleaseDescriptionFromXML(release);
            SetEditionDescriptionFromXML(edition); 
            SetRoleDescriptionFromXML(role); 
		}

		protected override void ReadFilter(XmlNode filterNode)
		{
			ExtractFilterAttribute(filterNode, NAME_BOOL);
			ExtractFilterAttribute(filterNode, NAME_NOT);
			ExtractFilterAttribute(filterNode, "filterName");
			ExtractFilterAttribute(filterNode, "filterInfo");
			ExtractFilterAttribute(filterNode, NAME_CLASS);
			ExtractFilterAttribute(filterNode, NAME_PRODUCT);
			ExtractFilterAttribute(filterNode, NAME_ROLE);
			ExtractFilterAttribute(filterNode, NAME_RELEASE);
			ExtractFilterAttribute(filterNode, NAME_EDITION);
		}
		/// <summary>
		/// Writes the same nine attributes that ReadFilter reads and does no validation, so it
		/// always returns true.
		/// </summary>
		protected override bool WriteFilter(ref XmlNode parentNode)
		{
			XmlElement xmlNew = AppendFilterElement(parentNode, NAME_FILTER);

			AppendFilterAttribute(xmlNew, NAME_BOOL);
			AppendFilterAttribute(xmlNew, NAME_NOT);
			AppendFilterAttribute(xmlNew, "filterName");
			AppendFilterAttribute(xmlNew, "filterInfo");
			AppendFilterAttribute(xmlNew, NAME_CLASS);
			AppendFilterAttribute(xmlNew, NAME_PRODUCT);
			AppendFilterAttribute(xmlNew, NAME_ROLE);
			AppendFilterAttribute(xmlNew, NAME_RELEASE);
			AppendFilterAttribute(xmlNew, NAME_EDITION);			  
            return true;
		}//protected override bool WriteFilter(ref XmlNode parentNode) 
    }
}
