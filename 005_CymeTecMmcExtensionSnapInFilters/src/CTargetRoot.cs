using System;
using CymeTec.Mmc.ExtensionSnapIn.Filters.Resources;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    /// <summary>
    /// Top-level Filters element that holds the child rules. Its description is a fixed lead-in
    /// phrase.
    /// </summary>
    public class CTargetRoot : CTarget
    {
        public const string NAME_FILTER = "Filters";
        private const string DESC_FORMAT = "the item shall be targeted when";

        public override string GetDescription(bool hideOperator)
        {
            return DESC_FORMAT;
        }

        protected override void ReadFilter(System.Xml.XmlNode filterNode)
        {
            ExtractObjects(filterNode);
        }
        /// <summary>
        /// Returns false when no node is given or when writing the child collection fails; an
        /// empty tree writes nothing and succeeds.
        /// </summary>
        protected override Boolean WriteFilter(ref System.Xml.XmlNode filtersNode)
        {
            if (filtersNode != null)
            {
                if (AppendFilterCollection(filtersNode) || Objects.Count == 0)
                    return true;
                else
                    return false;
            }
            return false;
        }

    }
}
