/*
 * Group filter that nests other filters under a FilterCollection element: it reads them back
 * recursively through ExtractObjects and writes each child inside its own element.
 */
using System.Xml;
using CymeTec.Mmc.ExtensionSnapIn.Filters.Resources;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    public class CTargetCollection : CTarget
    {
		public const string NAME_FILTER = "FilterCollection";

		/// <summary>
		/// Example: bool AND with not 0 renders as AND this collection IS true.
		/// </summary>
		private const string DESC_FORMAT = "%%bool%%this collection IS%%not%% true";

        public override string GetDescription(bool hideOperator)
		{
            string desc = GetDescription(hideOperator, DESC_FORMAT);
            return desc;
		}

        protected override void ReadFilter(XmlNode filterNode)
        {
            ExtractFilterAttribute(filterNode,NAME_BOOL);
            ExtractFilterAttribute(filterNode,NAME_NOT);
            ExtractFilterAttribute(filterNode, "filterName");
            ExtractFilterAttribute(filterNode, "filterInfo");
            // The children are read after the collection's own attributes, and ExtractObjects
            // first clears any previous children.
            ExtractObjects(filterNode);
            return;
		}

        /// <summary>
        /// The result is false when any child fails to write, and an empty collection reports false
        /// even though its element was appended.
        /// </summary>
        protected override bool WriteFilter(ref XmlNode parentNode)
        {
            // The element is appended before the children are written, so each child's element
            // ends up nested inside it.
            XmlElement filterNode = AppendFilterElement(parentNode, NAME_FILTER);
            AppendFilterAttribute(filterNode, NAME_BOOL);
            AppendFilterAttribute(filterNode, NAME_NOT);
            AppendFilterAttribute(filterNode, "filterName");
            AppendFilterAttribute(filterNode, "filterInfo");

            if (AppendFilterCollection(filterNode))
            {
                return true;
            }
            return false;
		}

    } // CTargetCollection
}
