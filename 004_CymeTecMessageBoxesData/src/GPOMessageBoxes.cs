using System;
using System.Xml.Linq;

namespace CymeTec.MessageBoxes.Data
{
    /// <summary>
    /// Only defines the root element name "MineVel"; Serialize returns it empty.
    /// </summary>
    class GPOMessageBoxes
    {
        private string _GPOGuid = string.Empty;

        public static readonly string JaldeRaElementName = "MineVel";

        public XElement Serialize()
        {
            XElement xElem = new XElement(JaldeRaElementName);

            return xElem;
        }

        /// <summary>
        /// Unlike the message box classes, this checks the element itself and not a child.
        /// </summary>
        public void DeSerialize(XElement xElement)
        {
            if (xElement.Name != JaldeRaElementName)
                throw new Exception("Incorrect Element received");
        }

    }
}
