/*
 * Declares a COM-visible interface for getting or replacing a filter XML document, switching its
 * security mode and reloading, plus integer enums for negation, boolean operators and modes.
 */
using System.Runtime.InteropServices;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    [ComVisible(true)]
    [Guid("A7D12959-56CD-4959-965C-1E3EEE734D53")]
    public interface IFilterMain
    {
        string GetXmlDocument(ref bool bSuccess);
        bool SetXmlDocument(string xmlDocument);
        SecurityMode GetFilterMode();
        void SetFilterMode(SecurityMode securityMode);
        void Reload();
    }

    public enum NotEnum : int
    {
        OpTrue = 1,
        OpFalse = 2
    }

    public enum OperatorEnum : int
    {
        OpAnd = 1,
        OpOr = 2
    }

    public enum SecurityMode : int
    {
        Computer = 0,
        /// <summary>
        /// Machine shares value 0 with Computer, so the two compare equal.
        /// </summary>
        Machine = 0,
        User = 1
    }
}
