// Stands in for the domain controller as Windows finds it: the directory of the domain named by
// USERDNSDOMAIN is the slapd that start-slapd.sh starts on 127.0.0.1 (port CYMETEC_LDAP_PORT,
// default 10389, a port any user may open), read over LDAP with Mono's Novell.Directory.Ldap. The stand-ins for
// System.DirectoryServices, WMI, AccountManagement, the object picker and SID lookup all read it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Novell.Directory.Ldap;

namespace CymeTec.Stubs
{
    /// <summary>One entry read from the directory.</summary>
    internal class DirectoryObject
    {
        public string Dn;
        public Dictionary<string, byte[][]> Values = new Dictionary<string, byte[][]>(StringComparer.OrdinalIgnoreCase);

        public string Get(string name)
        {
            byte[][] values;
            return Values.TryGetValue(name, out values) ? Encoding.UTF8.GetString(values[0]) : null;
        }

        public string[] GetAll(string name)
        {
            byte[][] values;
            return Values.TryGetValue(name, out values) ? values.Select(v => Encoding.UTF8.GetString(v)).ToArray() : new string[0];
        }

        public byte[] GetBytes(string name)
        {
            byte[][] values;
            return Values.TryGetValue(name, out values) ? values[0] : null;
        }

        public bool IsA(string objectClass)
        {
            return GetAll("objectClass").Contains(objectClass, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>The account name: sAMAccountName, else the first RDN value.</summary>
        public string Name
        {
            get { return Get("sAMAccountName") ?? Get("cn"); }
        }

        /// <summary>The objectSid as "S-1-5-...", or null.</summary>
        public string Sid
        {
            get
            {
                byte[] sid = GetBytes("objectSid");
                return sid == null ? null : new System.Security.Principal.SecurityIdentifier(sid, 0).Value;
            }
        }

        /// <summary>The most specific class, as AD reports structuralObjectClass: computer, group or user.</summary>
        public string StructuralClass
        {
            get { return IsA("computer") ? "computer" : IsA("group") ? "group" : IsA("user") ? "user" : null; }
        }

        /// <summary>The first RDN, e.g. "CN=PC01".</summary>
        public string Rdn
        {
            get
            {
                int comma = LdapDirectory.FirstComma(Dn);
                return comma < 0 ? Dn : Dn.Substring(0, comma);
            }
        }
    }

    internal static class LdapDirectory
    {
        /// <summary>The O= naming context holding, per computer (CN=name), the accounts it keeps itself.</summary>
        public const string LocalAccountsDn = "O=Local Accounts";

        public static int Port
        {
            get
            {
                int port;
                return int.TryParse(Environment.GetEnvironmentVariable("CYMETEC_LDAP_PORT"), out port) ? port : 10389;
            }
        }

        /// <summary>"corp.example" → "DC=corp,DC=example".</summary>
        public static string DomainDn(string dnsDomain)
        {
            return string.Join(",", dnsDomain.Split('.').Select(p => "DC=" + p));
        }

        /// <summary>The NetBIOS name of a DNS domain: its first label, upper case ("corp.example" → "CORP").</summary>
        public static string NetBiosName(string dnsDomain)
        {
            return dnsDomain.Split('.')[0].ToUpperInvariant();
        }

        public static int FirstComma(string dn)
        {
            for (int i = 0; i < dn.Length; i++)
                if (dn[i] == '\\') i++;
                else if (dn[i] == ',') return i;
            return -1;
        }

        public static List<string> Split(string dn)
        {
            List<string> parts = new List<string>();
            while (!string.IsNullOrEmpty(dn))
            {
                int comma = FirstComma(dn);
                parts.Add((comma < 0 ? dn : dn.Substring(0, comma)).Trim());
                dn = comma < 0 ? null : dn.Substring(comma + 1);
            }
            return parts;
        }

        /// <summary>DNs compare without regard to case or the spaces around the commas.</summary>
        public static bool SameDn(string a, string b)
        {
            return string.Equals(string.Join(",", Split(a)), string.Join(",", Split(b)), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>A subtree search; a base DN that does not exist gives no entries.</summary>
        public static List<DirectoryObject> Search(string baseDn, string filter)
        {
            return Search(baseDn, filter, LdapConnection.SCOPE_SUB);
        }

        // One connection, kept open and shared by the threads in turn: Novell's Disconnect aborts the
        // connection's reader thread, which under Mono can meet its socket in a read and throw on that
        // thread, ending the process. A connection the server has closed, or to another port, is
        // replaced by a new one.
        private static LdapConnection connection;
        private static int connectionPort;
        private static readonly object connectionLock = new object();

        public static List<DirectoryObject> Search(string baseDn, string filter, int scope)
        {
            List<DirectoryObject> found = new List<DirectoryObject>();
            lock (connectionLock)
            {
                if (connection == null || !connection.Connected || connectionPort != Port)
                {
                    connection = new LdapConnection();
                    connectionPort = Port;
                    connection.Connect("127.0.0.1", connectionPort);
                    connection.Bind(LdapConnection.Ldap_V3, null, (string)null);
                }
                LdapSearchResults results = connection.Search(baseDn, scope, filter, null, false);
                while (results.hasMore())
                {
                    LdapEntry entry;
                    try
                    {
                        entry = results.next();
                    }
                    catch (LdapException ex)
                    {
                        if (ex.ResultCode == LdapException.NO_SUCH_OBJECT)
                            break;
                        throw;
                    }
                    DirectoryObject obj = new DirectoryObject { Dn = entry.DN };
                    foreach (LdapAttribute attribute in entry.getAttributeSet())
                        obj.Values[attribute.Name] = attribute.ByteValueArray.Select(Bytes).ToArray();
                    found.Add(obj);
                }
            }
            return found;
        }

        private static byte[] Bytes(sbyte[] value)
        {
            byte[] bytes = new byte[value.Length];
            Buffer.BlockCopy(value, 0, bytes, 0, value.Length);
            return bytes;
        }

        /// <summary>The domain's own accounts and groups (not its computers), under its naming context.</summary>
        public static List<DirectoryObject> DomainAccounts(string dnsDomain)
        {
            return Search(DomainDn(dnsDomain), "(|(objectClass=user)(objectClass=group))").Where(o => !o.IsA("computer")).ToList();
        }

        /// <summary>The computer's own accounts and groups, or null when the directory has no such computer.</summary>
        public static List<DirectoryObject> LocalAccounts(string computer)
        {
            string computerDn = "CN=" + computer + "," + LocalAccountsDn;
            if (Search(computerDn, "(objectClass=*)", LdapConnection.SCOPE_BASE).Count == 0)
                return null;
            return Search(computerDn, "(|(objectClass=user)(objectClass=group))", LdapConnection.SCOPE_ONE);
        }

        public static DirectoryObject Read(string dn)
        {
            return Search(dn, "(objectClass=*)", LdapConnection.SCOPE_BASE).FirstOrDefault();
        }

        /// <summary>The account of the domain with this SID, or null.</summary>
        public static DirectoryObject FindBySid(string dnsDomain, string sid)
        {
            return Search(DomainDn(dnsDomain), "(objectSid=*)").FirstOrDefault(o => string.Equals(o.Sid, sid, StringComparison.OrdinalIgnoreCase));
        }
    }
}
