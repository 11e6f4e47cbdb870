// Stands in for System.DirectoryServices (ADSI) where DomainHelper.GetComputers calls it. Mono's
// own System.DirectoryServices talks LDAP to slapd, but cannot run the code's search (checked against
// start-slapd.sh): with no search root it throws NullReferenceException, where ADSI binds to the
// user's domain; its filter parser rejects "(&ObjectCategory=computer)" ("Filter Error"), which ADSI
// accepts; slapd cannot match objectCategory=computer (AD expands a class name to its category);
// and pwdLastSet comes back as a string, where ADSI gives a large integer with HighPart and LowPart.
// These classes do what ADSI does on top of the same slapd (LdapDirectory), members called only.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using CymeTec.Stubs;

namespace System.DirectoryServices
{
    public class DirectoryEntry : IDisposable
    {
        private readonly PropertyCollection properties = new PropertyCollection();

        public DirectoryEntry()
        {
        }

        internal DirectoryEntry(DirectoryObject entry)
        {
            Name = entry.Rdn;
            foreach (KeyValuePair<string, byte[][]> attribute in entry.Values)
                properties.Add(attribute.Key, attribute.Value);
        }

        public string Path { get; set; }

        /// <summary>The relative name, e.g. "CN=PC01".</summary>
        public string Name { get; private set; }

        public PropertyCollection Properties
        {
            get { return properties; }
        }

        public void Dispose()
        {
        }
    }

    public class PropertyCollection
    {
        private readonly Dictionary<string, PropertyValueCollection> values = new Dictionary<string, PropertyValueCollection>(StringComparer.OrdinalIgnoreCase);

        /// <summary>pwdLastSet, a large integer (FILETIME), comes back as IADsLargeInteger; the rest as text.</summary>
        internal void Add(string name, byte[][] raw)
        {
            values[name] = new PropertyValueCollection(raw.Select(v => Text.Encoding.UTF8.GetString(v))
                .Select(t => name.Equals("pwdLastSet", StringComparison.OrdinalIgnoreCase) ? new LargeInteger(long.Parse(t)) : (object)t).ToList());
        }

        public bool Contains(string propertyName)
        {
            return values.ContainsKey(propertyName);
        }

        public PropertyValueCollection this[string propertyName]
        {
            get
            {
                PropertyValueCollection value;
                return values.TryGetValue(propertyName, out value) ? value : new PropertyValueCollection(new List<object>());
            }
        }
    }

    public class PropertyValueCollection
    {
        private readonly List<object> values;

        internal PropertyValueCollection(List<object> values)
        {
            this.values = values;
        }

        /// <summary>Null, the single value, or an object[] of all of them, as ADSI gives it.</summary>
        public object Value
        {
            get { return values.Count == 0 ? null : values.Count == 1 ? values[0] : values.ToArray(); }
        }
    }

    /// <summary>The IADsLargeInteger ADSI returns for 64-bit attributes.</summary>
    public class LargeInteger
    {
        internal LargeInteger(long value)
        {
            HighPart = (int)(value >> 32);
            LowPart = (int)(value & 0xFFFFFFFF);
        }

        public int HighPart { get; private set; }

        public int LowPart { get; private set; }
    }

    public class DirectorySearcher
    {
        public string Filter { get; set; }

        /// <summary>
        /// Searches the whole naming context of the current user's domain (USERDNSDOMAIN), as ADSI
        /// does for a searcher given no root.
        /// </summary>
        public SearchResultCollection FindAll()
        {
            string domain = Environment.GetEnvironmentVariable("USERDNSDOMAIN");
            if (string.IsNullOrEmpty(domain))
                throw new Runtime.InteropServices.COMException("The specified domain either does not exist or could not be contacted.");
            return new SearchResultCollection(LdapDirectory.Search(LdapDirectory.DomainDn(domain), ToLdap(Filter ?? "(objectClass=*)"))
                .Select(e => new SearchResult(e)).ToList());
        }

        /// <summary>
        /// ADSI's reading of a filter in LDAP terms: an operand of &amp; or | written without its own
        /// parentheses counts as one condition, and objectCategory=&lt;class&gt; (AD's short form of
        /// the class's category) selects that class.
        /// </summary>
        internal static string ToLdap(string filter)
        {
            filter = Regex.Replace(filter, @"\(([&|])([^()]+)\)", "($1($2))");
            return Regex.Replace(filter, @"\(objectCategory=([^()=,]+)\)", "(objectClass=$1)", RegexOptions.IgnoreCase);
        }
    }

    public class SearchResultCollection : IEnumerable
    {
        private readonly List<SearchResult> results;

        internal SearchResultCollection(List<SearchResult> results)
        {
            this.results = results;
        }

        public IEnumerator GetEnumerator()
        {
            return results.GetEnumerator();
        }
    }

    public class SearchResult
    {
        private readonly DirectoryObject entry;

        internal SearchResult(DirectoryObject entry)
        {
            this.entry = entry;
        }

        public DirectoryEntry GetDirectoryEntry()
        {
            return new DirectoryEntry(entry);
        }
    }
}
