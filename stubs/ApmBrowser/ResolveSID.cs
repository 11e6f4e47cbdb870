// Stands in for LookupAccountName and ConvertSidToStringSid (advapi32), by which the browse
// control's vendor resolved an account name to its SID. Accounts of this machine come from
// /etc/passwd and /etc/group under the SIDs Samba gives Unix accounts (S-1-22-1-uid,
// S-1-22-2-gid); accounts of a domain come from the directory file (DirectoryFile.cs).
using System;
using System.IO;
using System.Linq;

namespace CymeTec.Common
{
    public static class ResolveSID
    {
        public enum SID_NAME_USE
        {
            SidTypeUser = 1,
            SidTypeGroup,
            SidTypeDomain,
            SidTypeAlias,
            SidTypeWellKnownGroup,
            SidTypeDeletedAccount,
            SidTypeInvalid,
            SidTypeUnknown,
            SidTypeComputer
        }

        /// <summary>
        /// Returns the SID of the account Domain\Name as "S-1-...", or null when there is none.
        /// </summary>
        public static string Resolve(string Domain, string Name, SID_NAME_USE Use)
        {
            if (string.IsNullOrEmpty(Domain) || Domain.Equals(Environment.MachineName, StringComparison.OrdinalIgnoreCase))
                return LocalSid(Name, Use);

            var entries = DirectoryFile.Read();
            var domain = DirectoryFile.Domains(entries).FirstOrDefault(d =>
                DirectoryEntryData.DnsName(d.Dn).Equals(Domain, StringComparison.OrdinalIgnoreCase)
                || DirectoryEntryData.DnsName(d.Dn).Split('.')[0].Equals(Domain, StringComparison.OrdinalIgnoreCase));
            if (domain == null)
                return null;

            var account = entries.FirstOrDefault(e => e.Under(domain.Dn)
                && (Use == SID_NAME_USE.SidTypeUser ? DirectoryFile.IsUser(e) : DirectoryFile.IsGroup(e))
                && new[] { e.Get("sAMAccountName"), e.Get("cn"), e.Get("uid") }.Contains(Name, StringComparer.OrdinalIgnoreCase));
            return account == null ? null : account.Sid;
        }

        internal static string LocalSid(string name, SID_NAME_USE use)
        {
            bool user = use == SID_NAME_USE.SidTypeUser;
            string file = user ? "/etc/passwd" : "/etc/group";
            // name:password:id:...
            var fields = File.ReadAllLines(file).Select(l => l.Split(':'))
                .FirstOrDefault(f => f.Length > 2 && f[0].Equals(name, StringComparison.OrdinalIgnoreCase));
            return fields == null ? null : (user ? "S-1-22-1-" : "S-1-22-2-") + fields[2];
        }
    }
}
