// Stands in for WMI (System.Management, which throws NotImplementedException on Mono) as a domain
// computer answers DomainHelper's WQL: Win32_UserAccount, Win32_Group and Win32_GroupUser. A
// computer's own accounts and groups are those the directory keeps under
// CN=<computer>,O=Local Accounts; like a domain member, it also reports the accounts and groups of
// its domain (USERDNSDOMAIN, NetBIOS name = first label in upper case). Data: CymeTec.Stubs.LdapDirectory.
// A host the directory does not know (nor the domain's own name) is unreachable, as over RPC.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using CymeTec.Stubs;

namespace System.Management
{
    public class ConnectionOptions
    {
        public string Username { get; set; }

        public string Password { get; set; }

        public TimeSpan Timeout { get; set; }
    }

    public class ManagementScope
    {
        internal readonly string Host;

        public ManagementScope(string path, ConnectionOptions options)
        {
            Host = HostOf(path);
        }

        /// <summary>"\\PC01.corp.example\root\CIMV2" → "PC01.corp.example"; no host means this machine.</summary>
        internal static string HostOf(string path)
        {
            if (string.IsNullOrEmpty(path) || !path.StartsWith(@"\\"))
                return ".";
            string rest = path.Substring(2);
            int slash = rest.IndexOf('\\');
            return slash < 0 ? rest : rest.Substring(0, slash);
        }

        public void Connect()
        {
            Wmi.Objects(Host, null);
        }
    }

    public class ObjectQuery
    {
        public ObjectQuery(string query)
        {
            QueryString = query;
        }

        public string QueryString { get; private set; }
    }

    public class SelectQuery : ObjectQuery
    {
        public SelectQuery(string queryString)
            : base(queryString)
        {
        }
    }

    public class ManagementObjectSearcher
    {
        private readonly string host;
        private readonly string query;

        public ManagementObjectSearcher(string scope, string queryString)
        {
            host = ManagementScope.HostOf(scope);
            query = queryString;
        }

        public ManagementObjectSearcher(ObjectQuery query)
        {
            host = ".";
            this.query = query.QueryString;
        }

        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
        {
            host = scope.Host;
            this.query = query.QueryString;
        }

        /// <summary>SELECT props|* FROM class [WHERE prop = 'literal' | "literal"]</summary>
        public ManagementObjectCollection Get()
        {
            Match m = Regex.Match(query.Trim(), @"^select\s+(.+?)\s+from\s+(\w+)(?:\s+where\s+(\w+)\s*=\s*(?:'((?:[^'\\]|\\.)*)'|""((?:[^""\\]|\\.)*)""))?$",
                RegexOptions.IgnoreCase | RegexOptions.Singleline);
            if (!m.Success)
                throw new ManagementException("Invalid query");
            string[] selected = m.Groups[1].Value.Trim() == "*" ? null : m.Groups[1].Value.Split(',').Select(p => p.Trim()).ToArray();
            string whereProperty = m.Groups[3].Success ? m.Groups[3].Value : null;
            string literal = m.Groups[4].Success ? m.Groups[4].Value : m.Groups[5].Value;
            literal = Regex.Unescape(literal.Replace("\\'", "'"));

            List<ManagementObject> result = new List<ManagementObject>();
            foreach (Dictionary<string, object> obj in Wmi.Objects(host, m.Groups[2].Value))
            {
                if (whereProperty != null && !Wmi.Matches(obj, whereProperty, literal))
                    continue;
                result.Add(new ManagementObject(selected == null ? obj : obj.Where(p => selected.Contains(p.Key, StringComparer.OrdinalIgnoreCase))
                    .ToDictionary(p => p.Key, p => p.Value, StringComparer.OrdinalIgnoreCase)));
            }
            return new ManagementObjectCollection(result);
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public IEnumerator GetEnumerator()
        {
            return objects.GetEnumerator();
        }
    }

    public class ManagementObject
    {
        private readonly Dictionary<string, object> properties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            this.properties = properties;
        }

        public object this[string propertyName]
        {
            get
            {
                object value;
                if (!properties.TryGetValue(propertyName, out value))
                    throw new ManagementException("Not found");
                return value;
            }
        }
    }

    public class ManagementPath
    {
        private readonly string path;

        public ManagementPath(string path)
        {
            this.path = path;
        }

        /// <summary>The part after the namespace: Class.Key="value",...</summary>
        public string RelativePath
        {
            get { return path.Substring(path.IndexOf(':') + 1); }
        }

        public override string ToString()
        {
            return path;
        }
    }

    public class ManagementException : Exception
    {
        public ManagementException(string message)
            : base(message)
        {
        }
    }

    /// <summary>The instances one host's WMI holds, built from the directory.</summary>
    internal static class Wmi
    {
        /// <summary>The instances of one class (all three when wmiClass is null); throws for an unknown host.</summary>
        public static List<Dictionary<string, object>> Objects(string host, string wmiClass)
        {
            string domain = Environment.GetEnvironmentVariable("USERDNSDOMAIN");
            string computer = host == "." || host.Equals("localhost", StringComparison.OrdinalIgnoreCase) ? Environment.MachineName : host.Split('.')[0];
            string hostName = computer.ToUpperInvariant();

            List<DirectoryObject> local = LdapDirectory.LocalAccounts(computer);
            bool isDomain = !string.IsNullOrEmpty(domain) && host.Equals(domain, StringComparison.OrdinalIgnoreCase);
            if (local == null && !isDomain && computer != Environment.MachineName)
                throw new COMException("The RPC server is unavailable. (Exception from HRESULT: 0x800706BA)");

            List<Dictionary<string, object>> objects = new List<Dictionary<string, object>>();
            if (wmiClass == null)
                return objects;

            // (entry, WMI Domain, LocalAccount) for every account and group the host reports.
            var accounts = new List<Tuple<DirectoryObject, string, bool>>();
            foreach (DirectoryObject o in local ?? new List<DirectoryObject>())
                accounts.Add(Tuple.Create(o, hostName, true));
            if (!string.IsNullOrEmpty(domain))
                foreach (DirectoryObject o in LdapDirectory.DomainAccounts(domain))
                    accounts.Add(Tuple.Create(o, LdapDirectory.NetBiosName(domain), false));

            if (wmiClass.Equals("Win32_UserAccount", StringComparison.OrdinalIgnoreCase) || wmiClass.Equals("Win32_Group", StringComparison.OrdinalIgnoreCase))
            {
                bool groups = wmiClass.Equals("Win32_Group", StringComparison.OrdinalIgnoreCase);
                foreach (var a in accounts.Where(a => a.Item1.IsA("group") == groups))
                    objects.Add(Instance("Name", a.Item1.Name, "Domain", a.Item2, "SID", a.Item1.Sid, "LocalAccount", a.Item3));
            }
            else if (wmiClass.Equals("Win32_GroupUser", StringComparison.OrdinalIgnoreCase))
            {
                foreach (var g in accounts.Where(a => a.Item1.IsA("group")))
                    foreach (string memberDn in g.Item1.GetAll("member"))
                    {
                        var member = accounts.FirstOrDefault(a => LdapDirectory.SameDn(a.Item1.Dn, memberDn));
                        if (member == null)
                            continue;
                        objects.Add(Instance("GroupComponent", PathOf(hostName, "Win32_Group", g.Item2, g.Item1.Name),
                            "PartComponent", PathOf(hostName, member.Item1.IsA("group") ? "Win32_Group" : "Win32_UserAccount", member.Item2, member.Item1.Name)));
                    }
            }
            else
                throw new ManagementException("Invalid class");
            return objects;
        }

        private static Dictionary<string, object> Instance(params object[] pairs)
        {
            Dictionary<string, object> obj = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < pairs.Length; i += 2)
                obj[(string)pairs[i]] = pairs[i + 1];
            return obj;
        }

        private static string PathOf(string host, string wmiClass, string domain, string name)
        {
            return @"\\" + host + @"\root\cimv2:" + wmiClass + ".Domain=\"" + domain + "\",Name=\"" + name + "\"";
        }

        /// <summary>
        /// prop = literal: strings compare ignoring case; a reference (…Component) compares by class
        /// and keys, so Win32_Group.Domain='PC01',Name='Users' finds \\PC01\root\cimv2:Win32_Group.Domain="PC01",Name="Users".
        /// </summary>
        public static bool Matches(Dictionary<string, object> obj, string property, string literal)
        {
            object value;
            if (!obj.TryGetValue(property, out value) || value == null)
                return false;
            if (property.EndsWith("Component", StringComparison.OrdinalIgnoreCase))
                return string.Equals(Reference(value.ToString()), Reference(literal), StringComparison.OrdinalIgnoreCase);
            return string.Equals(value.ToString(), literal, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Class.Domain=…,Name=… without quotes or spaces; the domain's DNS name counts as its NetBIOS name, as Windows' account lookup takes either.</summary>
        private static string Reference(string path)
        {
            string relative = Regex.Replace(path.Substring(path.IndexOf(':') + 1), @"=\s*['""]([^'""]*)['""]", "=$1").Replace(" ", "");
            string domain = Environment.GetEnvironmentVariable("USERDNSDOMAIN");
            if (string.IsNullOrEmpty(domain))
                return relative;
            return Regex.Replace(relative, @"Domain=" + Regex.Escape(domain) + "(,|$)", "Domain=" + LdapDirectory.NetBiosName(domain) + "$1", RegexOptions.IgnoreCase);
        }
    }
}
