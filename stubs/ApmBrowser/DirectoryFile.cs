// Stands in for Active Directory as the browse control and LookupAccountName see it: the
// directory's entries are read from an LDIF file (the text form of a directory export) named by
// the environment variable CYMETEC_DIRECTORY_LDIF. No file means an empty directory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Text;

namespace CymeTec.Common
{
    internal class DirectoryEntryData
    {
        public string Dn;
        public Dictionary<string, List<string>> Attributes = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);

        public string Get(string name)
        {
            List<string> values;
            return Attributes.TryGetValue(name, out values) ? values[0] : null;
        }

        public bool IsA(params string[] classes)
        {
            List<string> values;
            return Attributes.TryGetValue("objectClass", out values)
                && values.Any(v => classes.Contains(v, StringComparer.OrdinalIgnoreCase));
        }

        /// <summary>The DN of the entry above this one ("" for a top entry).</summary>
        public string ParentDn
        {
            get
            {
                for (int i = 0; i < Dn.Length; i++)
                    if (Dn[i] == '\\') i++;
                    else if (Dn[i] == ',') return Dn.Substring(i + 1).Trim();
                return "";
            }
        }

        /// <summary>The group's SID: objectSid (binary, as AD exports it) or sambaSID (text).</summary>
        public string Sid
        {
            get { return Get("objectSid") ?? Get("sambaSID"); }
        }

        public bool Under(string dn)
        {
            return Dn.EndsWith("," + dn, StringComparison.OrdinalIgnoreCase);
        }

        public static string DnsName(string domainDn)
        {
            return string.Join(".", domainDn.Split(',').Select(p => p.Trim().Substring(3)));
        }
    }

    internal static class DirectoryFile
    {
        public static List<DirectoryEntryData> Read()
        {
            List<DirectoryEntryData> entries = new List<DirectoryEntryData>();
            string path = Environment.GetEnvironmentVariable("CYMETEC_DIRECTORY_LDIF");
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return entries;

            // Unfold: a line that starts with a space continues the line before it.
            List<string> lines = new List<string>();
            foreach (string line in File.ReadAllLines(path))
            {
                if (line.StartsWith(" ") && lines.Count > 0 && lines[lines.Count - 1].Length > 0)
                    lines[lines.Count - 1] += line.Substring(1);
                else if (!line.StartsWith("#"))
                    lines.Add(line);
            }

            DirectoryEntryData entry = null;
            foreach (string line in lines)
            {
                int colon = line.IndexOf(':');
                if (line.Length == 0 || colon < 0)
                {
                    entry = null;
                    continue;
                }
                string name = line.Substring(0, colon);
                string value;
                if (line.Length > colon + 1 && line[colon + 1] == ':')
                {
                    byte[] bytes = Convert.FromBase64String(line.Substring(colon + 2).Trim());
                    value = name.Equals("objectSid", StringComparison.OrdinalIgnoreCase)
                        ? new SecurityIdentifier(bytes, 0).Value
                        : Encoding.UTF8.GetString(bytes);
                }
                else
                    value = line.Substring(colon + 1).Trim();

                if (name.Equals("dn", StringComparison.OrdinalIgnoreCase))
                {
                    entry = new DirectoryEntryData { Dn = value };
                    entries.Add(entry);
                }
                else if (entry != null)
                {
                    if (!entry.Attributes.ContainsKey(name))
                        entry.Attributes[name] = new List<string>();
                    entry.Attributes[name].Add(value);
                }
            }
            return entries;
        }

        /// <summary>The naming contexts: entries whose DN is made of DC= parts only.</summary>
        public static IEnumerable<DirectoryEntryData> Domains(List<DirectoryEntryData> entries)
        {
            return entries.Where(e => e.Dn.Split(',').All(p => p.Trim().StartsWith("DC=", StringComparison.OrdinalIgnoreCase)));
        }

        public static bool IsGroup(DirectoryEntryData e)
        {
            return e.IsA("group", "groupOfNames", "groupOfUniqueNames", "posixGroup");
        }

        public static bool IsUser(DirectoryEntryData e)
        {
            return e.IsA("user", "person", "inetOrgPerson", "posixAccount");
        }
    }
}
