/*
 * Holds shared string constants: two braced class identifiers, the Windows mandatory integrity
 * level SIDs from untrusted to system, and a hexadecimal default kept as text.
 */
#region [Used Namespaces]



#endregion

namespace CymeTec.GPO.Policy
{
    #region Constants
    /// <summary>
    /// A collection of constants
    /// </summary>
    public class Constants
    {
        public static readonly string AppSecSettingsClsId = "{E9AF5897-1135-4ff2-8800-20DC2D9B4A99}";
        public static readonly string AppSecClsId = "{D04A8DF0-6FC3-4380-BD60-54FA90068559}";
        /// <summary>
        /// The last part of each integrity SID grows by 4096 per level, from 0 for untrusted to
        /// 16384 for system.
        /// </summary>
        public static readonly string UntrustedIntegrityConst = "S-1-16-0";
        public static readonly string LowIntegrityConst = "S-1-16-4096";
        public static readonly string MediumIntegrityConst = "S-1-16-8192";
        public static readonly string HighIntegrityConst = "S-1-16-12288";
        public static readonly string SystemIntegrityConst = "S-1-16-16384";
        public static readonly string ProcessSecurityDefaultConst = "0x80120000";
    }
    #endregion
}
