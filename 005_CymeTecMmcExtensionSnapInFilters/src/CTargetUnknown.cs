/*
 * Placeholder target for an unrecognised filter type: it reads nothing, refuses to write by
 * returning false, and describes itself with a fixed bracketed message.
 */
using System;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    public class CTargetUnknown : CTarget
    {
        private String m_strDesc;

        public CTargetUnknown(String description)
        {
            // Null or empty input is shown as none in the message.
            if ((description == null) || (description == ""))
                description = "none";

            m_strDesc = "[unrecognized targeting type: " + description + "]";
        }

        public override String GetDescription(Boolean hideOperator)
        {
            return m_strDesc;
        }

        protected override void ReadFilter(System.Xml.XmlNode filterNode)
        {
        }
        protected override bool WriteFilter(ref System.Xml.XmlNode parentNode)
        {
                return false;
        }
    }
}
