/*
 * Builds report rows from the Events table and maintains a LocalUsers table of per-computer
 * accounts, all through LINQ to SQL. The event methods take an already-filtered IQueryable<Event>
 * and group it by application (plus arguments, or by ActiveX fields). They keep the row with the
 * highest EventRecordId per group, then call a private lookup that opens its own connection to
 * fetch the computer, record id and creation time, converting to local time on request. The
 * LocalUsers methods share one marker row whose UserSid equals the LastUpdate constant: readers
 * skip it and the update-date methods touch only it. Every method that reads
 * DBConnect.GetConnectStr directly returns false, an empty list or a default date when that string
 * is empty, instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data;
using System.Data.Linq;
using System.Management;

namespace CymeTec.PBReports
{
    public class DBHelper
    {
        /// <summary>
        /// Sentinel stored in UserSid (and in the name, domain and computer columns) of the
        /// LocalUsers row that holds the last refresh time; the user queries below filter on it.
        /// </summary>
        private static readonly string LastUpdate = "LastUpdate";

        /// <summary>
        /// Returns one EventObj per application/hash group among the events in qryEvents with id
        /// 28698. Application is the file name and Message carries the hash. Computer,
        /// EventRecordId and TimeCreated come from GetComputerTimeCreatedEventRecId, which searches
        /// the whole Events table by hash, not just qryEvents.
        /// </summary>
        public static List<EventObj> GetMultARGDeniedEvents(IQueryable<Event> qryEvents, EventDataClassDataContext db, bool bLocalTime, bool bExcludeRules)
        {
            // Retrieve all Unique App/Args combos;
            // for each, get max EventRecId
            List<EventObj> evntObjs = new List<EventObj>();
            IQueryable<Event> deniedEvnts = qryEvents.Where(evnts => evnts.EventId.EventId1 == 28698);

            // Grouping by application and hash, then keeping rows whose EventRecordId equals the
            // group maximum, leaves the newest record per group. Distinct on the name/hash
            // projection collapses it to one entry even if several rows share that maximum. The
            // query is deferred and runs when the foreach below enumerates it.
            var gDenied = from evnts in deniedEvnts
                  group evnts by new { evnts.Application, evnts.Application.Hash } into g
                  select new
                  {
                      g.Key,
                      evntObj = g.Where(evnts2 => evnts2.EventRecordId == g.Max(evnts3 => evnts3.EventRecordId))
                                 .Select(evnts2 => new { evnts2.Application.Application1, evnts2.Application.Hash }).Distinct()
                  };

            if (gDenied != null)
            {
                foreach (var g in gDenied)
                {
                    foreach (var specEvent in g.evntObj)
                    {
                        string computer = string.Empty;
                        int eventRecId = 0;

                        DateTime evDeniedTimeCreated = GetComputerTimeCreatedEventRecId(ref computer, ref eventRecId, specEvent.Hash, bLocalTime);
                                                
                        EventObj oEvtDenied = new EventObj();
                        oEvtDenied.Application = specEvent.Application1;
                        oEvtDenied.Message = specEvent.Hash;
                        oEvtDenied.Computer = computer;
                        oEvtDenied.EventRecordId = eventRecId;
                        oEvtDenied.TimeCreated = evDeniedTimeCreated;
                        evntObjs.Add(oEvtDenied);
                    }
                }
            }
            return evntObjs;
        }

        /// <summary>
        /// Same shape as GetMultARGDeniedEvents, but over all applications except mmc.exe,
        /// msiexec.exe and rundll32.exe, and with an extra per-row condition chosen by
        /// bExcludeRules.
        /// </summary>
        public static List<EventObj> GetMultARGEvents(IQueryable<Event> qryEvents, EventDataClassDataContext db, bool bLocalTime, bool bExcludeRules)
        {
            // Retrieve all Unique App/Args combos;
            // for each, get max EventRecId
            List<EventObj> evntObjs = new List<EventObj>();
            // ToLower makes the exclusion case-insensitive, so 'MsiExec.EXE' is dropped as well;
            // msiexec.exe rows are the ones GetMultARGMSIEvents selects.
            IQueryable<Event> appEvnts = qryEvents.Where(evnts => evnts.Application.Application1.ToLower() != "mmc.exe" &&
                evnts.Application.Application1.ToLower() != "msiexec.exe" && evnts.Application.Application1.ToLower() != "rundll32.exe");

            // With bExcludeRules true, a group's newest row is kept only when its hash appears on
            // no event in the entire Events table that has a RuleId; with it false, the row is
            // kept only when EventGuid is set. If the newest row fails the test, the group yields
            // nothing, because older rows in the group are not considered.
            var g2 = from evnts in appEvnts
                     group evnts by new { evnts.Application, evnts.Application.Hash } into g
                     select new
                     {
                         g.Key,
                         evntObj = g.Where(evnts2 => evnts2.EventRecordId == g.Max(evnts3 => evnts3.EventRecordId)
                                        && (bExcludeRules
                                            ? !db.Events.Where(evnts3 => evnts3.RuleId != null).Select(evnts3 => evnts3.Application.Hash).Distinct().Contains(evnts2.Application.Hash)
                                            : evnts2.EventGuid != null))
                                    .Select(evnts2 => new { evnts2.Application.Application1, evnts2.Application.Hash }).Distinct()
                     };

            if (g2 != null)
            {
                foreach (var g in g2)
                {
                    foreach (var specEvent in g.evntObj)
                    {
                        string computer = string.Empty;
                        int eventRecId = 0;

                        DateTime evDeniedTimeCreated = GetComputerTimeCreatedEventRecId(ref computer, ref eventRecId, specEvent.Hash, bLocalTime);

                        EventObj oEvt = new EventObj();
                        oEvt.Application = specEvent.Application1;
                        oEvt.Message = specEvent.Hash;
                        oEvt.Computer = computer;
                        oEvt.EventRecordId = eventRecId;
                        oEvt.TimeCreated = evDeniedTimeCreated;
                        evntObjs.Add(oEvt);
                    }
                }
            }
            return evntObjs;
        }

        /// <summary>
        /// Lists msiexec.exe runs whose arguments name an installer file, one entry per
        /// application/arguments/hash combination. It applies the same bExcludeRules test on hash
        /// as GetMultARGEvents.
        /// </summary>
        public static List<EventObj> GetMultARGMSIEvents(IQueryable<Event> qryEvents, EventDataClassDataContext db, bool bLocalTime, bool bExcludeRules)
        {
            // Retrieve all Unique App/Args combos;
            // for each, get max EventRecId
            List<EventObj> evntObjs = new List<EventObj>();
            IQueryable<Event> msiEvnts = qryEvents.Where(evnts => evnts.Application.Application1.ToLower() == "msiexec.exe");
            
            // Arguments is part of the key, so two msiexec calls with different command lines, for
            // example '/i a.msi' and '/x a.msi', form separate groups and separate result rows.
            var g2 = from evnts in msiEvnts
                     group evnts by new { evnts.Application, evnts.Arguments, evnts.Application.Hash } into g
                     select new
                     {
                         g.Key,
                         evntObj = g.Where(evnts2 => evnts2.EventRecordId == g.Max(evnts3 => evnts3.EventRecordId)
                                        && (bExcludeRules
                                            ? !db.Events.Where(evnts3 => evnts3.RuleId != null).Select(evnts3 => evnts3.Application.Hash).Distinct().Contains(evnts2.Application.Hash)
                                            : evnts2.EventGuid != null))
                                    .Select(evnts2 => new { evnts2.Application.Application1, evnts2.Arguments, evnts2.Application.Hash }).Distinct()
                     };

            if (g2 != null)
            {
                foreach (var g in g2)
                {
                    foreach (var specEvent in g.evntObj)
                    {
                        // Only argument strings ending in an installer extension pass; a command
                        // line like 'a.msi /quiet' does not end with one and is skipped.
                        if (IsMSIPath(specEvent.Arguments))
                        {
                            string computer = string.Empty;
                            int eventRecId = 0;

                            // The five-argument overload matches both hash and arguments, so the
                            // computer and time it returns belong to this command line.
                            DateTime evDeniedTimeCreated = GetComputerTimeCreatedEventRecId(ref computer, ref eventRecId, specEvent.Hash, specEvent.Arguments, bLocalTime);

                            EventObj oEvt = new EventObj();
                            oEvt.Application = specEvent.Application1;
                            oEvt.Message = specEvent.Hash;
                            oEvt.Computer = computer;
                            oEvt.EventRecordId = eventRecId;
                            oEvt.TimeCreated = evDeniedTimeCreated;
                            evntObjs.Add(oEvt);
                        }
                    }
                }
            }
            return evntObjs;
        }

        /// <summary>
        /// Like GetMultARGMSIEvents, but for any single application. appName is compared with the
        /// lower-cased application column, so it must already be lower case to match anything.
        /// </summary>
        public static List<EventObj> GetMultARGAppEvents(IQueryable<Event> qryEvents, EventDataClassDataContext db, string appName, bool bLocalTime, bool bExcludeRules)
        {
            // Retrieve all Unique App/Args combos;
            // for each, get max EventRecId
            List<EventObj> evntObjs = new List<EventObj>();
            IQueryable<Event> appEvnts = qryEvents.Where(evnts => evnts.Application.Application1.ToLower() == appName);
            
            // Here bExcludeRules filters on Arguments rather than on hash: a newest row is dropped
            // when its argument string occurs on any event with a RuleId, whichever application
            // that event belongs to.
            var g2 = from evnts in appEvnts
                     group evnts by new { evnts.Application, evnts.Arguments, evnts.Application.Hash } into g
                     select new
                     {
                         g.Key,
                         evntObj = g.Where(evnts2 => evnts2.EventRecordId == g.Max(evnts3 => evnts3.EventRecordId)
                                        && (bExcludeRules
                                            ? !db.Events.Where(evnts3 => evnts3.RuleId != null).Select(evnts3 => evnts3.Arguments).Distinct().Contains(evnts2.Arguments)
                                            : evnts2.EventGuid != null))
                                    .Select(evnts2 => new { evnts2.Application.Application1, evnts2.Arguments, evnts2.Application.Hash }).Distinct()
                     };

            if (g2 != null)
            {
                foreach (var g in g2)
                {
                    foreach (var specEvent in g.evntObj)
                    {
                        // The IsMSIPath check applies only when appName is exactly 'msiexec.exe';
                        // for any other name, every combination is kept.
                        if ((appName != "msiexec.exe") || (appName == "msiexec.exe" && IsMSIPath(specEvent.Arguments)))
                        {
                            string computer = string.Empty;
                            int eventRecId = 0;

                            DateTime evDeniedTimeCreated = GetComputerTimeCreatedEventRecId(ref computer, ref eventRecId, specEvent.Hash, specEvent.Arguments, bLocalTime);

                            EventObj oEvt = new EventObj();
                            oEvt.Application = specEvent.Application1;
                            oEvt.Message = specEvent.Hash;
                            oEvt.Computer = computer;
                            oEvt.EventRecordId = eventRecId;
                            oEvt.TimeCreated = evDeniedTimeCreated;
                            evntObjs.Add(oEvt);
                        }
                    }
                }
            }
            return evntObjs;
        }

        /// <summary>
        /// Produces one entry per ActiveX source URL, control, CLSID/MIME and computer combination
        /// in qryEvents. It applies no extra filter, takes computer and record id from the grouped
        /// row itself, and looks up only the time.
        /// </summary>
        public static List<EventObj> GetMultARGActiveXEvents(IQueryable<Event> qryEvents, bool bLocalTime)
        {
            // Retrieve all Unique ActiveX/CLSIDMIME combos;
            // for each, get max EventRecId
            List<EventObj> evntObjs = new List<EventObj>();
            IQueryable<Event> activeXEvnts = qryEvents;
            
            // Computer is in the key, so the same control seen on three machines gives three
            // entries; EventRecordId is in the projection, and the max filter keeps one record id
            // per group.
            var gActiveX = from evnts in activeXEvnts
                           group evnts by new { evnts.ActiveX.SourceURL, evnts.ActiveX.Control, evnts.ActiveX.CLSIDMIME, evnts.Computer } 
                               into g
                               select new
                               {
                                   g.Key,
                                   evntObj = g.Where(evnts2 => evnts2.EventRecordId == g.Max(evnts3 => evnts3.EventRecordId))
                                              .Select(evnts2 => new { evnts2.ActiveX.SourceURL, evnts2.ActiveX.Control, evnts2.ActiveX.CLSIDMIME, evnts2.Computer, evnts2.EventRecordId }).Distinct()
                               };

            evntObjs = new List<EventObj>();
            if (gActiveX != null)
            {
                foreach (var g in gActiveX)
                {
                    foreach (var specEvent in g.evntObj)
                    {                    
                        EventObj oEvtActiveX = new EventObj();
                        // Application holds the source URL, and Message joins control and
                        // CLSIDMIME with a space, e.g. control 'X' and CLSIDMIME 'Y' give 'X Y'.
                        oEvtActiveX.Application = specEvent.SourceURL;
                        oEvtActiveX.Message = specEvent.Control + " " + specEvent.CLSIDMIME;
                        oEvtActiveX.Computer = specEvent.Computer;
                        oEvtActiveX.EventRecordId = specEvent.EventRecordId;
                        // TimeCreated is read back by record id and computer, because the grouped
                        // projection does not carry it.
                        oEvtActiveX.TimeCreated = GetTimeCreated(specEvent.Computer, specEvent.EventRecordId, bLocalTime);
                        evntObjs.Add(oEvtActiveX);
                    }
                }
            }
            return evntObjs;
        }

        /// <summary>
        /// True when path ends with .msi, .msp, .mst or .msu. EndsWith here is case-sensitive, so
        /// 'SETUP.MSI' returns false, and a null path throws NullReferenceException.
        /// </summary>
        public static bool IsMSIPath(string path)
        {
            bool bMSI = false;
            if (path.EndsWith(".msi") || path.EndsWith(".msp") || path.EndsWith(".mst") || path.EndsWith(".msu"))
            {
                bMSI = true;
            }

            return bMSI;
        }

        /// <summary>
        /// Adds a LocalUsers row for the SID on the computer unless one already exists. Returns
        /// true when it inserts the row, when the row is already present, or when it skips because
        /// userName or userSid is empty. Returns false when there is no connection string or an
        /// exception occurs; an exception is also shown in a message box.
        /// </summary>
        public static bool InsertLocalUser(string domain, string computer, string userName, string userSid, bool bAdminGroupMember)
        {
            // Insert Distinct entry if it doesn't already exist           
            bool bSuccess = true;
            if (!(string.IsNullOrEmpty(userName)) && !(string.IsNullOrEmpty(userSid)))
            {
	            try
	            {
		            String sConnect = DBConnect.GetConnectStr();
                    if (string.IsNullOrEmpty(sConnect))
                    {
                        return false;
                    }
		            SqlConnection cn = new SqlConnection(sConnect);
		            cn.Open();
		            EventDataClassDataContext db = new EventDataClassDataContext(cn);

                    var localUsrQry = from localUsers in db.LocalUsers
                                      where localUsers.UserSid == userSid
                                      &&    localUsers.Computer == computer                                      
                                      select localUsers;

	                // Duplicates are detected by SID and computer only, so a changed user name or
	                // admin flag for an existing SID is not written.
	                if (localUsrQry != null && localUsrQry.Count() > 0)
	                {
		                // Already exists
		                cn.Close();
		                return bSuccess;
	                }

                    LocalUser newLocUsr = new LocalUser
                    {
                        UserSid = userSid,
                        UserName = userName,
                        Domain = domain,
                        Computer = computer,
                        AdminGroupMember = bAdminGroupMember
                    };

	                db.LocalUsers.InsertOnSubmit(newLocUsr);
	                db.SubmitChanges();
                    cn.Close();               	                

	            }
	            catch (Exception ex)
	            {
		            MessageBox.Show("Exception inserting Local Users: Ex: " + ex.Message);
		            bSuccess = false;
	            }	        
            }
            return bSuccess;
        }

        /// <summary>
        /// Deletes every LocalUsers row except the LastUpdate marker, so the last refresh date
        /// survives a purge. Errors during the delete are caught and ignored, so the method returns
        /// false only when the connection string is empty; an exception from Open still propagates.
        /// </summary>
        public static bool PurgeLocalUsers()
        {            
            bool bSuccess = true;                        
            string sConnect = DBConnect.GetConnectStr();
            if (string.IsNullOrEmpty(sConnect))
            {
                return false;
            }
            SqlConnection cn = new SqlConnection(sConnect);
            cn.Open();
            EventDataClassDataContext db = new EventDataClassDataContext(cn);

            var localUsrQry = from localUsers in db.LocalUsers
                              where localUsers.UserSid != LastUpdate
                              select localUsers;
            cn.Close();

            if (localUsrQry != null)
            {
                try
                {
                    // The query was built above but not run; DeleteAllOnSubmit enumerates it here,
                    // and SubmitChanges then issues the deletes.
                    db.LocalUsers.DeleteAllOnSubmit(localUsrQry);
                    db.SubmitChanges();
                }
                catch (Exception)
                {
                }           
            }

            return bSuccess;
        }

        /// <summary>
        /// Returns all non-marker LocalUsers rows across every computer, or an empty list when
        /// there is no connection string.
        /// </summary>
        public static List<LocalUser> GetLocalUsersDB()
        {
            List<LocalUser> localUsers = new List<LocalUser>();

            string sConnect = DBConnect.GetConnectStr();
            if (string.IsNullOrEmpty(sConnect))
            {
                return localUsers;
            }
            SqlConnection cn = new SqlConnection(sConnect);
            cn.Open();
            EventDataClassDataContext db = new EventDataClassDataContext(cn);
            // DataContext.CommandTimeout is in seconds, so each command may run for up to ten
            // minutes.
            db.CommandTimeout = 600;

            // Groups by computer and flattens the groups below, so rows are added computer by
            // computer; Distinct applies within each group.
            var localUsrQry = from localUsrs in db.LocalUsers
                              where localUsrs.UserSid != LastUpdate
                              group localUsrs by localUsrs.Computer into g
                              select g.Select(localUsrs2 => localUsrs2).Distinct();

            cn.Close();

            // Count runs one query and the foreach runs another, because the deferred query is not
            // cached between them.
            if (localUsrQry != null && localUsrQry.Count() > 0)
            {
                foreach (var l in localUsrQry)
                {
                    foreach (var localUser in l.ToList())
                    {
                        localUsers.Add(localUser);
                    }
                }
            }

            return localUsers;
        }

        /// <summary>
        /// Same as the parameterless overload, restricted to one computer name; an unknown computer
        /// yields an empty list.
        /// </summary>
        public static List<LocalUser> GetLocalUsersDB(string computer)
        {
            List<LocalUser> localUsers = new List<LocalUser>();

            string sConnect = DBConnect.GetConnectStr();
            if (string.IsNullOrEmpty(sConnect))
            {
                return localUsers;
            }
            SqlConnection cn = new SqlConnection(sConnect);
            cn.Open();
            EventDataClassDataContext db = new EventDataClassDataContext(cn);
            db.CommandTimeout = 600;

            var localUsrQry = from localUsrs in db.LocalUsers
                              where localUsrs.UserSid != LastUpdate 
                              && localUsrs.Computer == computer
                              select localUsrs;

            cn.Close();

            if (localUsrQry != null && localUsrQry.Count() > 0)
            {
                localUsers = localUsrQry.Distinct().ToList();                
            }

            return localUsers;
        }

        /// <summary>
        /// Returns the distinct names of computers that have user rows; the marker row is excluded
        /// by its SID.
        /// </summary>
        public static List<string> GetLocalUsersComputersDB()
        {
            List<string> localUserComputers = new List<string>();

            string sConnect = DBConnect.GetConnectStr();
            if (string.IsNullOrEmpty(sConnect))
            {
                return localUserComputers;
            }
            SqlConnection cn = new SqlConnection(sConnect);
            cn.Open();
            EventDataClassDataContext db = new EventDataClassDataContext(cn);
            db.CommandTimeout = 600;

            var localUsrQry = (from localUsrs in db.LocalUsers
                              where localUsrs.UserSid != LastUpdate  orderby localUsrs.Computer            
                              select localUsrs.Computer).Distinct();
            
            cn.Close();

            if (localUsrQry != null && localUsrQry.Count() > 0)
            {
                localUserComputers = localUsrQry.ToList();
            }

            return localUserComputers;
        }

        /// <summary>
        /// Reads the marker row's LastUpdate time; with no connection string or no marker row, the
        /// result stays at 1/1/0001.
        /// </summary>
        public static DateTime GetLastUserNameUpdateDate()
        {
            DateTime lastUpdateDate = new DateTime(1,1,1);//Date whose DateTime equivalent = 0;

            string sConnect = DBConnect.GetConnectStr();
            if (string.IsNullOrEmpty(sConnect))
            {
                return lastUpdateDate;
            }
            SqlConnection cn = new SqlConnection(sConnect);
            cn.Open();
            EventDataClassDataContext db = new EventDataClassDataContext(cn);
            db.CommandTimeout = 600;

            var localUsrQry = from localUsrs in db.LocalUsers
                              where localUsrs.UserSid == LastUpdate
                              select localUsrs.LastUpdate;

            cn.Close();

            if (localUsrQry != null && localUsrQry.Count() > 0)
            {
                // Only the first marker's value is used, and .Value requires its LastUpdate column
                // to be non-null, otherwise InvalidOperationException is thrown.
                lastUpdateDate = localUsrQry.ToList()[0].Value;
            }

            return lastUpdateDate;
        }

        /// <summary>
        /// Stamps the marker row with DateTime.Now, creating the row when it is absent. Returns
        /// false on a missing connection string or on any exception, which is shown in a message
        /// box.
        /// </summary>
        public static bool UpdateLastUserNameUpdateDate()
        {
            bool bSuccess = true;

            try
            {
                string sConnect = DBConnect.GetConnectStr();
                if (string.IsNullOrEmpty(sConnect))
                {
                    return false;
                }
                SqlConnection cn = new SqlConnection(sConnect);
                cn.Open();
                EventDataClassDataContext db = new EventDataClassDataContext(cn);

                var localUsrQry = from localUsers in db.LocalUsers
                                  where localUsers.UserSid == LastUpdate
                                  select localUsers;            

                if (localUsrQry != null && localUsrQry.Count() > 0)
                {
                    // Single throws if more than one marker row exists; the catch below then
                    // reports it and returns false.
                    LocalUser user = localUsrQry.Single();
                    user.LastUpdate = System.DateTime.Now;                
                }
                else
                {
                    // The sentinel also fills the name, domain and computer columns; readers
                    // filter only on UserSid, and AdminGroupMember is not set.
                    LocalUser user2 = new LocalUser
                    {
                        UserSid = LastUpdate,
                        LastUpdate = System.DateTime.Now,
                        UserName = LastUpdate, 
                        Domain = LastUpdate, 
                        Computer = LastUpdate,
                    };

                    db.LocalUsers.InsertOnSubmit(user2);
                }

                // One SubmitChanges commits either the timestamp change on the tracked row or the
                // insert.
                db.SubmitChanges();
                cn.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception updating Local Users Last Update Date: Ex: " + ex.Message);
                bSuccess = false;
            }

            return bSuccess;
        }

        /// <summary>
        /// Resolves a SID to a user name by asking DomainHelper for the computer's local users in
        /// the current domain, keyed by SID. Returns 'Unknown' when either argument is empty, the
        /// lookup returns null, or the SID is absent; it does not read the LocalUsers table.
        /// </summary>
        public static string GetLocalUserName(string computer, string sid)
        {                        
            string localUserFromCurrentDomain = "Unknown";

            if (string.IsNullOrEmpty(computer) || string.IsNullOrEmpty(sid))
            {
                return localUserFromCurrentDomain;
            }
            
            string currentDomain = DomainHelper.GetCurrentDomain();
            Dictionary<string, string> localUsers = DomainHelper.GetLocalUsers(computer, currentDomain, true, true);
            if (localUsers != null && localUsers.ContainsKey(sid))
            {
                localUserFromCurrentDomain = localUsers[sid].ToString();
            }

            return localUserFromCurrentDomain;
        }

        /// <summary>
        /// Fills computer and eventRecId from the event with the latest TimeCreated among all
        /// Events whose application hash matches, and returns that time. When the connection string
        /// is empty or nothing matches, the ref values keep what the caller passed (empty and zero
        /// in this class) and the result is DateTime.Now.
        /// </summary>
        private static DateTime GetComputerTimeCreatedEventRecId(ref string computer, ref int eventRecId, string hash, bool bLocalTime)
        {            
            DateTime time = DateTime.Now;
            string sConnect = DBConnect.GetConnectStr();
            if (string.IsNullOrEmpty(sConnect))
            {
                return time;
            }
            SqlConnection cn = new SqlConnection(sConnect);
            cn.Open();
            EventDataClassDataContext db = new EventDataClassDataContext(cn);
            db.CommandTimeout = 600;

            // First, find top item
            var eventQuery = from evnts in db.Events
                             where evnts.Application.Hash == hash                             
                             orderby evnts.TimeCreated descending
                             select new { computer = evnts.Computer, TimeCreated = evnts.TimeCreated, eventRecId = evnts.EventRecordId };

            cn.Close();

            if (eventQuery != null)
            {
                // Only the first row of the descending order is read; break stops the enumeration
                // after it.
                foreach (var row in eventQuery)
                {
                    computer = row.computer;
                    time = row.TimeCreated;
                    eventRecId = row.eventRecId;                    
                    break;
                }
		        
            }

            // Times read from SQL Server come back with DateTimeKind Unspecified, which
            // ToLocalTime treats as UTC. The DateTime.Now fallback has Kind Local and is returned
            // unchanged.
            if (bLocalTime)
            {
                time = time.ToLocalTime();
            }

            return time;
        }

        /// <summary>
        /// Same as the hash-only overload, but it also requires Arguments to equal args, so the row
        /// found belongs to the same command line.
        /// </summary>
        private static DateTime GetComputerTimeCreatedEventRecId(ref string computer, ref int eventRecId, string hash, string args, bool bLocalTime)
        {            
            DateTime time = DateTime.Now;
            string sConnect = DBConnect.GetConnectStr();
            if (string.IsNullOrEmpty(sConnect))
            {
                return time;
            }
            SqlConnection cn = new SqlConnection(sConnect);
            cn.Open();
            EventDataClassDataContext db = new EventDataClassDataContext(cn);
            db.CommandTimeout = 600;

            // First, find top item
            var eventQuery = from evnts in db.Events
                             where evnts.Application.Hash == hash && evnts.Arguments == args
                             orderby evnts.TimeCreated descending
                             select new { computer = evnts.Computer, TimeCreated = evnts.TimeCreated, eventRecId = evnts.EventRecordId };

            cn.Close();

            if (eventQuery != null)
            {
                // As in the other overload, only the newest row's values are copied into the ref
                // parameters.
                foreach (var row in eventQuery)
                {
                    computer = row.computer;
                    time = row.TimeCreated;
                    eventRecId = row.eventRecId;
                    break;
                }               
            }

            if (bLocalTime)
            {
                time = time.ToLocalTime();
            }

            return time;
        }

        /// <summary>
        /// Looks up TimeCreated for one record id on one computer, converting it to local time in
        /// the projection when bLocalTime is set. Returns DateTime.Now when there is no connection
        /// string or no match.
        /// </summary>
        private static DateTime GetTimeCreated(string computer, int eventRecId, bool bLocalTime)
        {            
            DateTime time = DateTime.Now;
            string sConnect = DBConnect.GetConnectStr();
            if (string.IsNullOrEmpty(sConnect))
            {
                return time;
            }
            SqlConnection cn = new SqlConnection(sConnect);
            cn.Open();
            EventDataClassDataContext db = new EventDataClassDataContext(cn);
            db.CommandTimeout = 600;

            // First, find top item
            var eventQuery = from evnts in db.Events
                             where evnts.EventRecordId == eventRecId && evnts.Computer == computer
                             select (bLocalTime) ? evnts.TimeCreated.ToLocalTime() : evnts.TimeCreated;

            cn.Close();
            
            // Count and ToList each run the query; if several rows match, the first one returned
            // is used.
            if (eventQuery != null && eventQuery.Count() > 0)
            {
                time = eventQuery.ToList()[0];                
            }

            return time;
        }
    }
}
