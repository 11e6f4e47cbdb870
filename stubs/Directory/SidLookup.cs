// Stands in for Windows' SID lookup (LsaLookupSids behind SecurityIdentifier.Translate): Mono
// translates only well-known SIDs and throws IdentityNotMappedException for a domain account's.
// This SecurityIdentifier hands everything to the real one and, for a SID Mono cannot map, finds
// the account in the directory of the domain USERDNSDOMAIN (CymeTec.Stubs.LdapDirectory) and
// answers "NETBIOS\sAMAccountName", as Windows does. Bound by the alias in Aliases/.
using System;
using System.Security.Principal;

namespace CymeTec.Stubs
{
    public class AccountSid
    {
        private readonly System.Security.Principal.SecurityIdentifier sid;

        public AccountSid(string sddlForm)
        {
            sid = new System.Security.Principal.SecurityIdentifier(sddlForm);
        }

        public AccountSid(byte[] binaryForm, int offset)
        {
            sid = new System.Security.Principal.SecurityIdentifier(binaryForm, offset);
        }

        public AccountSid(WellKnownSidType sidType, System.Security.Principal.SecurityIdentifier domainSid)
        {
            sid = new System.Security.Principal.SecurityIdentifier(sidType, domainSid);
        }

        public string Value
        {
            get { return sid.Value; }
        }

        public IdentityReference Translate(Type targetType)
        {
            try
            {
                return sid.Translate(targetType);
            }
            catch (IdentityNotMappedException)
            {
                string domain = Environment.GetEnvironmentVariable("USERDNSDOMAIN");
                if (targetType != typeof(NTAccount) || string.IsNullOrEmpty(domain))
                    throw;
                DirectoryObject account = LdapDirectory.FindBySid(domain, sid.Value);
                if (account == null)
                    throw;
                return new NTAccount(LdapDirectory.NetBiosName(domain), account.Name);
            }
        }
    }
}
