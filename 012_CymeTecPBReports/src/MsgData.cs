namespace CymeTec.PBReports
{
    /// <summary>
    /// The detail fields of one event message. The label constants are the line labels of the
    /// event text, as DBLoader matches them.
    /// </summary>
    public class MsgData
    {
        public static readonly string PATH = "Path:";
        public static readonly string ARGUMENTS = "Arguments:";
        public static readonly string VENDOR = "Vendor:";
        public static readonly string PRODUCTNAME = "Product Name:";
        public static readonly string VERSION = "Version:";
        public static readonly string HASH = "Hash:";
        public static readonly string PUBLISHER = "Certificate Publisher:";
        public static readonly string ORIGINALFILENAME = "Original Filename:";
        public static readonly string USERTYPE = "User Type:";
        public static readonly string PRIVILEGESGRANTED = "Privileges granted by rule:";
        public static readonly string REQUIREDPRIVILEGES = "Required Privileges:";
        public static readonly string RULENAME = "Rule Name:";
        public static readonly string RULETYPE = "Rule Type:";
        public static readonly string RULEGUID = "Rule Guid:";
        public static readonly string GPONAME = "GPO Name:";
        public static readonly string GPOGUID = "GPO Guid:";
        public static readonly string JUSTIFICATION = "Justification:";
        public static readonly string SOURCEURL = "Source URL:";
        public static readonly string CONTROL = "Control:";
        public static readonly string CLSIDMIME = "CLSID/MIME:";
        public static readonly string ACTXVERSION = "Version:";
        public static readonly string RESPONSE = "Response:";
        public static readonly string ACCOUNTELEV = "Account used for elevation:";

        public string Path { get; set; }
        public string Arguments { get; set; }
        public string Vendor { get; set; }
        public string ProductName { get; set; }
        public string Version { get; set; }
        public string Hash { get; set; }
        public string Publisher { get; set; }
        public string OriginalFilename { get; set; }
        public string UserType { get; set; }
        public string PrivilegesGranted { get; set; }
        public string PrivilgesRequired { get; set; }
        public string Justification { get; set; }
        public string GPOName { get; set; }
        public string GPOGuid { get; set; }
        public string RuleName { get; set; }
        public string RuleType { get; set; }
        public string RuleGuid { get; set; }
        public string SourceURL { get; set; }
        public string Control { get; set; }
        public string ClsIdMime { get; set; }
        public string ActXVersion { get; set; }
        public string Response { get; set; }
        public string AccountElev { get; set; }
    }
}
