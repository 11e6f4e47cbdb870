/*
 * Collects, at most once per day, the user accounts found on the domain's computers and stores
 * each one with an administrator flag through DBHelper. UpdateLocalUsers drives the work. It lists
 * computers from the directory whose machine password was set within 35 days, then asks each one
 * over WMI for its local accounts, the members of its Administrators group and the members of all
 * its groups. Nested domain groups are expanded through GetUsrGrp. Names are joined as
 * "domain/name", with the domain widened by GetDomainName, so lists from different queries can
 * match as keys. Most failures are swallowed and yield empty or partial lists.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Windows.Forms;
using System.Management;
using System.Data.Sql;
using System.Data.SqlClient;
using System.DirectoryServices.ActiveDirectory;
using System.Security.Principal;
using System.Reflection;

namespace CymeTec.PBReports
{
    public class DomainHelper
    {
        /// <summary>
        /// Reads USERDNSDOMAIN from the environment; when the variable is not set the result is
        /// null.
        /// </summary>
        public static string GetCurrentDomain()
        {
            string domain = Environment.GetEnvironmentVariable("USERDNSDOMAIN");
            return domain;
        }

        /// <summary>
        /// Get all local users on each domain computer
        /// </summary>
        public static void UpdateLocalUsers()
        {
            // The stored date gates the whole run: if it is today or later, nothing is purged or
            // queried. The purge comes before any query, and the date is stored only after every
            // computer has been processed.
            DateTime lastUserNameUpdate = DBHelper.GetLastUserNameUpdateDate();
            if (lastUserNameUpdate.Date >= DateTime.Now.Date)
                return;

            DBHelper.PurgeLocalUsers();
            string domain = GetCurrentDomain();
            // Domain accounts keyed by "domain/name" with their SIDs; they supply the SID for
            // group members that are not local accounts of the computer.
            Dictionary<string,string> domainUsers = GetDomainUsers(GetShortDomainName(domain));
            DomainHelper dh = new DomainHelper();
            List<string> comps = dh.GetComputers(domain);
            foreach(string comp in comps)
            {
                // Members of the computer's Administrators group decide bAdmin below, by an exact,
                // case-sensitive match against the user keys.
                List<string> admins = GroupMembers(comp, "Administrators",null, null);
                Dictionary<string, string> users = GetLocalUsers(comp, domain);                
                List<string> groupUsers = GetGroupUsers(comp, domain);
                // A group member is added only when the domain list knows it and the local list
                // lacks it. Local accounts therefore keep their own SID, and members unknown to
                // the domain list are dropped.
                foreach (string guser in groupUsers)
                {
                    if (domainUsers.ContainsKey(guser) && !users.ContainsKey(guser))
                    {
                        users.Add(guser, domainUsers[guser]);
                    }
                }
                foreach (KeyValuePair<string, string> usr in users)
                {
                    string user = usr.Key;
                    bool bAdmin = false;
                    if (admins.Contains(user))
                    {
                        bAdmin = true;
                    }
                  
                    DBHelper.InsertLocalUser(domain, comp, user,usr.Value ,bAdmin);      
                }
            }
            DBHelper.UpdateLastUserNameUpdateDate();
        }

        /// <summary>
        /// Returns the host names of directory computer objects that carry pwdLastSet and pass
        /// CheckPwdExpireDate, without duplicates. Any failure shows a message box and returns the
        /// hosts found so far.
        /// </summary>
        public List<string> GetComputers(string domain)
        {
            List<string> computers = new List<string>();
            var dirEntry = new DirectoryEntry();
            dirEntry.Path = "LDAP://" + domain;
            
            try
            {
                var searcher = new DirectorySearcher();
                searcher.Filter = "(&ObjectCategory=computer)";

                var results = searcher.FindAll();
                foreach (SearchResult computer in results)
                {
                    var tmpComputer = computer.GetDirectoryEntry();
                    if (tmpComputer.Properties.Contains("pwdLastSet"))
                    {
                        object pwdLastSet = tmpComputer.Properties["pwdLastSet"].Value;
                        if (CheckPwdExpireDate(pwdLastSet))
                        {
                            // The entry Name is the relative name "CN=host", so the first three
                            // characters are cut off.
                            string host = tmpComputer.Name.Substring(3);
                            if (!string.IsNullOrEmpty(host) && !computers.Contains(host))
                            {
                                computers.Add(host);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                dirEntry.Dispose();
            }
            return computers;
        }

        /// <summary>
        /// Returns the members of a domain group as "SHORT\sam", where SHORT is the first label of
        /// domainName. Members that are themselves groups are expanded recursively and merged
        /// without duplicates, and the krbtgt account is left out. A missing group gives an empty
        /// list; an error shows a message box and returns what was gathered.
        /// </summary>
        public static List<string> GetUsrGrp(string domainName, string groupName)
        {            
            List<string> usrgrp = new List<string>();
            try
            {
                System.DirectoryServices.AccountManagement.PrincipalContext pc = new System.DirectoryServices.AccountManagement.PrincipalContext(System.DirectoryServices.AccountManagement.ContextType.Domain, domainName);
                System.DirectoryServices.AccountManagement.GroupPrincipal group = System.DirectoryServices.AccountManagement.GroupPrincipal.FindByIdentity(pc,
                    System.DirectoryServices.AccountManagement.IdentityType.SamAccountName, groupName);
                
                if (group != null)
                {
                    foreach (var prin in group.GetMembers(false))
                    {
                        if (prin != null && prin.StructuralObjectClass != null)
                        {
                            if (prin.StructuralObjectClass.ToLower() == "group")
                            {
                                List<string> members = GetUsrGrp(domainName, prin.SamAccountName);
                                foreach (string mmb in members)
                                {
                                    if (!string.IsNullOrEmpty(mmb) && !usrgrp.Contains(mmb))
                                    {
                                        usrgrp.Add(mmb);
                                    }
                                }
                            }
                            else
                            {
                                if (prin.SamAccountName.ToLower() != "krbtgt" && !string.IsNullOrEmpty(prin.SamAccountName))
                                {
                                    string user = GetShortDomainName(domainName) + "\\" + prin.SamAccountName;
                                    if (!usrgrp.Contains(user))
                                        usrgrp.Add(user);
                                }
                            }
                        }
                    }

                    group.Dispose();
                    pc.Dispose();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error retrieving Group users. Exception: " + ex.Message);
            }

            return usrgrp;
        }

        /// <summary>
        /// pwdLastSet arrives as a COM large integer, and its HighPart and LowPart are read by
        /// reflection and joined into a FILETIME. LowPart is cast to uint so a negative low word
        /// does not sign-extend over the high part: HighPart 1 and LowPart -1 give 0x1FFFFFFFF.
        /// Returns false only when more than 35 whole days have passed, so exactly 35 days still
        /// passes.
        /// </summary>
        public bool CheckPwdExpireDate(object liPwdChange)
        {
            bool bOk = true;
            Type type = liPwdChange.GetType();
            int highPart = (int)type.InvokeMember("HighPart", BindingFlags.GetProperty, null, liPwdChange, null);
            int lowPart = (int)type.InvokeMember("LowPart", BindingFlags.GetProperty, null, liPwdChange, null);
            long longValue = ((long)highPart << 32) | (uint)lowPart;

            DateTime pwdDate = DateTime.FromFileTime(longValue);
            TimeSpan ts = DateTime.Now - pwdDate;
            if (ts.Days > 35)
                bOk = false;
            return bOk;
        }

        /// <summary>
        /// Queries Win32_UserAccount on computer.domain over WMI. Local accounts get the computer
        /// name as prefix and others the domain, joined by "/" or, with bUseBackSlash, by "\".
        /// bSidIsKey turns the dictionary into SID to name; in either form the first entry for a
        /// key wins. Returns null when computer or domain is empty, and on any error returns the
        /// accounts read so far.
        /// </summary>
        public static Dictionary<string,string> GetLocalUsers(string computer, string domain, bool bSidIsKey=false, bool bUseBackSlash=false)
        {
            if (string.IsNullOrEmpty(computer) || string.IsNullOrEmpty(domain))
            {
                return null;
            }

            string slash = "/";
            if (bUseBackSlash)
                slash = "\\";

            Dictionary<string, string> users = new Dictionary<string, string>();
            try
            {
                string scope = @"\\"+ computer + "." + domain + @"\root\CIMV2";
                string query = "SELECT * FROM Win32_UserAccount";
                ManagementObjectSearcher processSearcher = new
                     ManagementObjectSearcher(scope, query);
                foreach (ManagementObject oReturn in processSearcher.Get())
                {
                    string sid = oReturn["SID"].ToString();
                    string name = oReturn["Name"].ToString();
                    if ( name.ToLower().Contains("krbtgt"))       // Kerberos KDC Server Account
                    {
                        continue;
                    }
                    if (oReturn["LocalAccount"].ToString().ToLower() == "true")
                    {
                        name = computer + slash + name;
                    }
                    else
                    {
                        name = domain + slash + name;
                    }
                    if (bSidIsKey)
                    {
                        if (!users.ContainsKey(sid))
                        {
                            users.Add(sid, name);
                        }
                    }
                    else if (!users.ContainsKey(name))
                    {
                        users.Add(name, sid);
                    }
                }
            }
            catch (Exception)
            {

            }

            return users;
        }

        public static Dictionary<string, string> GetDomainUsers(string domain)
        {
            Dictionary<string, string> users = new Dictionary<string, string>();
            // The domain sits inside a quoted WQL string, so backslashes and single quotes are
            // escaped first, and a null domain becomes an empty literal. The query runs against
            // the local machine's WMI.
            SelectQuery query = new SelectQuery("select * from Win32_UserAccount where Domain='" + (domain ?? string.Empty).Replace("\\", "\\\\").Replace("'", "\\'") + "'");
            try
            {
                ManagementObjectSearcher searchProcedure = new
                     ManagementObjectSearcher(query);
                foreach (ManagementObject oReturn in searchProcedure.Get())
                {
                    string sid = oReturn["SID"].ToString();
                    string name = oReturn["Name"].ToString();   
                    // A short name that matches the current domain is widened to the full DNS
                    // domain. Keys then read like "CORP.EXAMPLE/bob", the same form GroupMembers
                    // builds.
                    string dom = GetDomainName(domain);
                    string userKey = dom + "/" + name;
                    if (!users.ContainsKey(userKey))
                    {
                        users.Add(userKey, sid);
                    }
                }
            }
            catch (Exception)
            {

            }

            return users;

        }

        /// <summary>
        /// Enumerates every Win32_Group on computer.domain and merges their members into one list,
        /// without duplicates and without krbtgt accounts. Returns null when either argument is
        /// empty, and on error returns the members found so far.
        /// </summary>
        private static List<string> GetGroupUsers(string computer, string domain)
        {           
            if (string.IsNullOrEmpty(computer) || string.IsNullOrEmpty(domain))
            {
                return null;
            }
            List<string> users = new List<string>();
            try
            {
                string scope = @"\\" + computer + "." + domain + @"\root\CIMV2";
                string query = "SELECT * FROM Win32_Group";
                ManagementObjectSearcher processSearcher = new
                     ManagementObjectSearcher(scope, query);
                foreach (ManagementObject oReturn in processSearcher.Get())
                {                    
                    string group = oReturn["Name"].ToString();
                    List<string> members = GroupMembers(computer, group, null, null);
                    foreach (string user in members)
                    {
                        if (user.ToLower().Contains("krbtgt") || users.Contains(user))      // Kerberos KDC Server Account
                        {
                            continue;
                        }
                        if (!users.Contains(user))
                        {
                            users.Add(user);
                        }
                    }
                }
            }
            catch (Exception)
            {

            }

            return users;
        }

        /// <summary>
        /// Lists the members of the named group on targethost as "domain/name". The given user name
        /// and password are set only when the host is not this machine. A host that cannot be
        /// reached makes Connect throw, and the method returns an empty list.
        /// </summary>
        private static List<string> GroupMembers(string targethost, string groupname, string targetusername, string targetpassword)
        {
            List<string> users = new List<string>();

            try
            {
                ConnectionOptions options = new ConnectionOptions();
                if (targethost != Environment.MachineName)
                {
                    options.Username = targetusername;
                    options.Password = targetpassword;
                }
                options.Timeout = TimeSpan.FromSeconds(2);
                ManagementScope scope = new ManagementScope("\\\\" + targethost + "\\root\\cimv2", options);
                scope.Connect();

                // specify the class qualifier for the Win32_Group class
                StringBuilder quString = new StringBuilder();
                // The GroupComponent key names the group with Domain equal to targethost, which
                // selects the host's own groups.
                quString.Append("SELECT PartComponent FROM Win32_GroupUser WHERE GroupComponent = \"Win32_Group.Domain='");
                quString.Append(targethost);
                quString.Append("',Name='");
                quString.Append(groupname);
                quString.AppendLine("'\"");
                ObjectQuery query = new ObjectQuery(quString.ToString());
                // instantiate an object searcher with this query
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
                // get the resulting collection of user accounts
                ManagementObjectCollection queryCollection = searcher.Get();

                // enumerate the resulting collection

                foreach (ManagementObject mo in queryCollection)
                {
                    ManagementPath path = new ManagementPath(mo["PartComponent"].ToString());
                                      
                    // RelativePath looks like Win32_UserAccount.Domain="CORP",Name="bob". The
                    // first part gives the domain and the second the name, each taken after "=",
                    // with quotes turned into spaces and trimmed.
                    string[] pathParts = path.RelativePath.Split(',');
                    // get the domain
                    string domain = pathParts[0].Substring(pathParts[0].IndexOf("=") + 1).Replace("\"", " ").Trim();
                    domain = GetDomainName(domain);
                    // get the username
                    string username = pathParts[1].Substring(pathParts[1].IndexOf("=") + 1).Replace("\"", " ").Trim(); 
                    // concatenate the two to get the full name 
                    string fullName = domain + "/" + username;
                    // A member that is itself a group gets expanded through its own domain, and
                    // the entries are rewritten to the "domain/name" form.
                    if (path.ToString().ToLower().Contains("win32_group.domain"))      //subgroup?
                    {
                        List<string> members = GetUsrGrp(domain, username);
                        foreach (string member in members)
                        {
                            int sep = member.IndexOf("\\");
                            // GetUsrGrp yields "SHORT\name", so the part before the backslash is
                            // widened by GetDomainName to match the keys built elsewhere.
                            string entry = GetDomainName(member.Substring(0, sep)) + "/" + member.Substring(sep + 1);
                            if (!users.Contains(entry))
                                users.Add(entry);
                        }

                        continue;
                    }
                    if (!users.Contains(fullName))
                        users.Add(fullName);
                    
                }
            }
            catch (Exception)
            {

            }

            return users;
        }

        /// <summary>
        /// Replaces domainName with the full current DNS domain when it equals, ignoring case, that
        /// domain's first label; anything else comes back unchanged. With USERDNSDOMAIN
        /// "CORP.EXAMPLE", "corp" becomes "CORP.EXAMPLE" while "HOST01" stays. A current domain
        /// without a dot leaves every name unchanged.
        /// </summary>
        private static string GetDomainName(string domainName)
        {
            string curdom = GetCurrentDomain();
            if (curdom.Contains("."))
            {
                string shortdomname = curdom.Substring(0,curdom.IndexOf("."));
                if (shortdomname.ToLower() == domainName.ToLower())
                    domainName = curdom;
            }

            return domainName;
        }

        /// <summary>
        /// Uses the current domain when domainName is empty and keeps only the text before the
        /// first dot. "corp.example" gives "corp", and a name without a dot is returned as is.
        /// </summary>
        private static string GetShortDomainName(string domainName)
        {
            if(string.IsNullOrEmpty(domainName))
                 domainName = GetCurrentDomain();
            
            if (domainName.Contains("."))
                domainName = domainName.Substring(0, domainName.IndexOf("."));
            
            return domainName;
        }

        
    }
}
