// Stands in for LookupAccountName and ConvertSidToStringSid (advapi32), by which the browse
// control's vendor resolved an account name to its SID. Accounts of this machine come from
// /etc/passwd and /etc/group under the SIDs Samba gives Unix accounts (S-1-22-1-uid,
// S-1-22-2-gid); accounts of the domain USERDNSDOMAIN names (by its DNS or NetBIOS name) come
// from its directory (CymeTec.Stubs.LdapDirectory, stubs/Directory).
using System;
using System.IO;
using System.Linq;
using CymeTec.Stubs;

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

            string domain = Environment.GetEnvironmentVariable("USERDNSDOMAIN");
            if (string.IsNullOrEmpty(domain) || !(Domain.Equals(domain, StringComparison.OrdinalIgnoreCase)
                || Domain.Equals(LdapDirectory.NetBiosName(domain), StringComparison.OrdinalIgnoreCase)))
                return null;

            var account = LdapDirectory.DomainAccounts(domain).FirstOrDefault(o =>
                o.StructuralClass == (Use == SID_NAME_USE.SidTypeUser ? "user" : "group") && Name.Equals(o.Name, StringComparison.OrdinalIgnoreCase));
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
