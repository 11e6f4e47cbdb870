// Stands in for System.DirectoryServices.AccountManagement, which Mono does not have, where
// DomainHelper.GetUsrGrp calls it: a domain context, a group found by its sAMAccountName
// ("Sales" or "CORP\Sales"), and its direct members. The domain's directory is the slapd of
// stubs/Directory, read through CymeTec.Stubs.LdapDirectory.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CymeTec.Stubs;

namespace System.DirectoryServices.AccountManagement
{
    public enum ContextType
    {
        Domain = 1
    }

    public enum IdentityType
    {
        SamAccountName = 0
    }

    public class PrincipalContext : IDisposable
    {
        internal readonly string Domain;

        public PrincipalContext(ContextType contextType, string name)
        {
            Domain = name;
        }

        public void Dispose()
        {
        }
    }

    public class Principal : IDisposable
    {
        internal DirectoryObject Entry;

        public string SamAccountName
        {
            get { return Entry.Get("sAMAccountName"); }
        }

        public string StructuralObjectClass
        {
            get { return Entry.StructuralClass; }
        }

        public void Dispose()
        {
        }
    }

    public class GroupPrincipal : Principal
    {
        /// <summary>The group of the context's domain with this sAMAccountName, or null.</summary>
        public static GroupPrincipal FindByIdentity(PrincipalContext context, IdentityType identityType, string identityValue)
        {
            string sam = identityValue.Substring(identityValue.IndexOf('\\') + 1);
            DirectoryObject group = LdapDirectory.DomainAccounts(context.Domain)
                .FirstOrDefault(o => o.IsA("group") && string.Equals(o.Get("sAMAccountName"), sam, StringComparison.OrdinalIgnoreCase));
            return group == null ? null : new GroupPrincipal { Entry = group };
        }

        /// <summary>The direct members; members outside the directory are left out.</summary>
        public PrincipalSearchResult<Principal> GetMembers(bool recursive)
        {
            List<Principal> members = new List<Principal>();
            foreach (string dn in Entry.GetAll("member"))
            {
                DirectoryObject member = LdapDirectory.Read(dn);
                if (member != null)
                    members.Add(member.IsA("group") ? new GroupPrincipal { Entry = member } : new Principal { Entry = member });
            }
            return new PrincipalSearchResult<Principal>(members);
        }
    }

    public class PrincipalSearchResult<T> : IEnumerable<T>
    {
        private readonly List<T> results;

        internal PrincipalSearchResult(List<T> results)
        {
            this.results = results;
        }

        public IEnumerator<T> GetEnumerator()
        {
            return results.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return results.GetEnumerator();
        }
    }
}
