/*
 * Builds a SQL Server connection string from application settings and uses it to load Windows
 * event-log data into a database, query that data back into report rows, and purge it.
 * GetConnectStr builds the string once, either with integrated security or with a user name and a
 * password decrypted through GetCombination, and caches it in a static field. Nearly every other
 * method starts by calling it and returns null, false, 0 or -1 when it comes back empty. Query
 * methods combine filters from nested dictionaries into one LINQ to SQL predicate over the Events
 * table, then shape the matching rows into EventObj or MsgData objects. The instance methods that
 * load or wipe the whole database hold an instance lock and show a wait cursor while they run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.Linq;
using System.Diagnostics.Eventing.Reader;
using System.Xml.Linq;
using System.IO;
using System.Diagnostics;
using System.Collections;

namespace CymeTec.PBReports
{
    /// <summary>
    /// Mixes instance methods (LoadDB, PurgeDB, PurgeEvents, PurgeDB2) with static query and repair
    /// helpers, all sharing the static cached connection string and the static DBLoader.
    /// </summary>
    public class DBConnect
    {
        /// <summary>
        /// Only LoadDB, PurgeDB and PurgeDB2 take this lock, so it serializes them on one instance
        /// only; static methods and other instances are not held back by it.
        /// </summary>
        private object _lockObj = new object();
        #region "Connection"
        // Initializing value to String.Empty.
        private static string _conStr = string.Empty;

        /// <summary>
        /// Shared by every instance because it is static, so CheckedAllEvents set in LoadDB stays
        /// visible to later loads from any DBConnect.
        /// </summary>
        static DBLoader _dbLoader = new DBLoader();

        /// <summary>
        /// A7 Added decryption routines
        /// </summary>
        /// <returns></returns>
        public static string GetConnectStr()
        {
            // The string is built only while the cache is empty; once a non-empty string is
            // stored, later calls return it without reading the settings again.
            if (string.IsNullOrEmpty(_conStr))
            {
                string servername = CymeTec.PBReports.Properties.Settings.Default.pbdatabaseConnectionString;
                if (servername.Contains("0.0.0.0"))
                {
                    return null;
                }

                string AuthMode = CymeTec.PBReports.Properties.Settings.Default.AuthMode;

                // The comparison ignores case, so "windows authentication" also selects integrated
                // security; any other AuthMode value, including an empty one, falls through to
                // user name and password.
                if (String.Compare(AuthMode, "Windows Authentication", true) == 0)
                    _conStr = String.Format("Data Source={0};Initial Catalog=pbdatabase;Integrated Security=SSPI;", servername);
                else
                {
                    string userName = CymeTec.PBReports.Properties.Settings.Default.UserName;
                    string dynCombo = CymeTec.PBReports.Properties.Settings.Default.Combination;
                    string skey1 = CymeTec.PBReports.Properties.Settings.Default.Won;
                    string sIV = CymeTec.PBReports.Properties.Settings.Default.Deux;
                    // Combination holds the encrypted password; Won and Deux are passed as the key
                    // and the initial value, in that order, and replaced by the decrypted text or
                    // by an empty string on failure.
                    dynCombo = GetCombination(dynCombo, skey1, sIV);

                    // An empty result covers both a failed decryption and a password that decrypts
                    // to nothing; either way the user sees the message box.
                    if (String.IsNullOrEmpty(dynCombo))
                    {
                        string sMsg = @"Failed to unlock the combination.  Please contact your administrator for more information.";
                        System.Windows.Forms.MessageBox.Show(sMsg, "PowerBroker Desktops Reporting Console", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                        // Leaving the cache empty means the next call tries the decryption again
                        // and shows the message box again if it still fails.
                        _conStr = String.Empty;
                    }
                    else
                        _conStr = String.Format("Data Source={0};Initial Catalog=pbdatabase;User ID={1};Password={2}", servername, userName, dynCombo);
                }
            }
            return _conStr;
        }

        // Adding Encryption for values in configuration file,
        //  F0 - 'Windows Authentication' or 'SQL Server Authentication'
        //  F1 - UserName
        //  F2 - Password
        private static string GetCombination(string sLock, string One, string Two)
        {
            // Any missing input or decryption error ends in the catch block, so callers only ever
            // receive the plain text or an empty string, never an exception.
            try
            {
                if (String.IsNullOrEmpty(sLock) || 
                    String.IsNullOrEmpty(One) ||
                    String.IsNullOrEmpty(Two) )
                    throw new NullReferenceException("The necessary information was not found to continue.");

                // StringMask holds its key and initial value in static members, so they must be
                // set before Decrypt, and each call overwrites the values any earlier caller left
                // there.
                StringMask.InitialValue = Convert.FromBase64String(Two);
                StringMask.Key = Convert.FromBase64String(One);
                string dyn = StringMask.Decrypt(sLock);
                return dyn;
            }
            catch (Exception e)
            {
                // The error and its stack trace go only to the console; the caller is left to
                // report the failure from the empty string.
                string s = e.Message + e.StackTrace.ToString();
                Console.WriteLine(s);
                return String.Empty;
            }
        }
        #endregion
        #region "Load DB"
        /// <summary>
        /// Load DB table with Policy Manager Events Eventlog data
        /// </summary>
        /// <remarks>A7 Changed to use new EventLog routines</remarks>
        public void LoadDB()
        {
            // The whole load runs under the instance lock so PurgeDB or PurgeDB2 on the same
            // instance cannot run in the middle of it.
            lock (_lockObj)
            {
                Cursor.Current = Cursors.WaitCursor;

                // With no usable connection string the method returns before opening anything, so
                // nothing is read from the event log.
                string connectStr = GetConnectStr();
                if (String.IsNullOrEmpty(connectStr))
                    return;

                SqlConnection con = new SqlConnection(connectStr);
                con.Open();

                // A null reader skips the read loop, but the connection is still closed and the
                // loader is still marked as having checked all events.
                EventLogReader elr = DocHelper.OpenEventData();
                if (elr != null)
                {
                    XDocument eDoc = null;
                    do
                    {
                        // Reads up to 50 events per call as one XML document; the reader is passed
                        // by reference so the helper can advance it or set it to null at the end.
                        eDoc = DocHelper.GetNextEventData(ref elr, 50);
                        // A document with only one descendant is skipped without being loaded, and
                        // the loop goes on; only a false result from LoadData stops the reading
                        // early.
                        if (eDoc != null && eDoc.Descendants().Count() > 1 && _dbLoader.LoadData(eDoc, con) == false)
                            break;
                    } while (eDoc != null && elr != null);
                }
                con.Close();

                // Set after the loop whether it finished or stopped on a failed LoadData.
                _dbLoader.CheckedAllEvents = true;

                // Runs after the connection used for loading is closed, so DBLoader must get its
                // own database access for this step.
                _dbLoader.ResolveUnknownUsers();

                // Finish database read operation.
                Cursor.Current = Cursors.Default;
            }
        }

        #endregion

        #region "Select DB Operation"
        #region General Report
        //*********************************************Filtered Output**********************************
        public static List<EventObj> GetRuleGenEventList(Dictionary<FilterDictEnum, Dictionary<FilterEnum, List<string>>> filterDicts)
        {
            // Indexing filterDicts throws KeyNotFoundException if either the User or the App entry
            // is absent; only a null value under a present key leads to the null return below.
            if (filterDicts == null)
                return null;

            Dictionary<FilterEnum, List<string>> userFilter = filterDicts[FilterDictEnum.User];
            Dictionary<FilterEnum, List<string>> appFilter = filterDicts[FilterDictEnum.App];

            // Both filter sets are required; a null for either returns null before any connection
            // is opened.
            if (appFilter == null || userFilter == null)
                return null;

            bool bLocalTime = false;
            // Rules stay excluded unless the App filter carries ExcludeRules with exactly "false";
            // the value is handed on to the DBHelper methods below.
            bool bRulesExcluded = true;

            string connectStr = GetConnectStr();
            if (String.IsNullOrEmpty(connectStr))
                return null;

            SqlConnection con = new SqlConnection(connectStr);
            con.Open();

            EventDataClassDataContext eventsDataBase = new EventDataClassDataContext(con); //A7
            // 600 seconds for every command this context sends.
            eventsDataBase.CommandTimeout = 600; //B6

            // Starts from an always-true predicate so each filter below can be joined with And,
            // and the query still works when no filter applies.
            var predicate = PredicateBuilder.True<Event>();

            if (userFilter.ContainsKey(FilterEnum.EventId))
            {
                List<string> list = userFilter[FilterEnum.EventId];
                string eventIdstr = list[0];

                if (!String.IsNullOrEmpty(eventIdstr))
                {
                    // A non-numeric id is swallowed and leaves 0, which matches none of the
                    // branches below, so no event-id filter is added at all.
                    int nEventId = 0;
                    try
                    {
                        nEventId = int.Parse(eventIdstr);
                    }
                    catch(Exception){}

                    // Only three ids add a filter: 28691 widens to 28691, 28692 and 28697, while
                    // 28696 and 28698 match only themselves. Any other id, such as 4000, leaves
                    // the query unfiltered by id.
                    if (nEventId == 28691)
                        predicate = predicate.And(evnt => evnt.EventId.EventId1 == 28691 || evnt.EventId.EventId1 == 28692 || evnt.EventId.EventId1 == 28697);
                    else if (nEventId == 28696)
                        predicate = predicate.And(evnt => evnt.EventId.EventId1 == 28696);
                    else if (nEventId == 28698)
                        predicate = predicate.And(evnt => evnt.EventId.EventId1 == 28698);
                }
            }

            {
                // LocalTime is read before the date range because it decides whether the range is
                // converted to UTC first.
                if (appFilter.ContainsKey(FilterEnum.LocalTime))
                {
                    List<string> list = appFilter[FilterEnum.LocalTime];

                    if (list[0] == "true")
                        bLocalTime = true;
                }

                if (appFilter.ContainsKey(FilterEnum.ExcludeRules))
                {
                    List<string> list = appFilter[FilterEnum.ExcludeRules];

                    if (list[0] == "false")
                        bRulesExcluded = false;
                }
            }

            // A range is applied only when both ends are given; one alone is ignored.
            if (userFilter.ContainsKey(FilterEnum.FromDateTime) && userFilter.ContainsKey(FilterEnum.ToDateTime))
            {
                List<string> list = userFilter[FilterEnum.FromDateTime];
                string fromDtTm = list[0];
                list = userFilter[FilterEnum.ToDateTime];
                string toDtTm = list[0];

                try
                {
                    DateTime fromDT = DateTime.Parse(fromDtTm);
                    DateTime toDT = DateTime.Parse(toDtTm);
                    // Stored TimeCreated values are compared as UTC, so dates the user gave in
                    // local time are converted before the predicate captures them.
                    if (bLocalTime == true)
                    {
                        fromDT = fromDT.ToUniversalTime();
                        toDT = toDT.ToUniversalTime();
                    }
                    // Both ends are parsed before either bound is added, so a bad value in either
                    // string skips the whole range through the empty catch.
                    predicate = predicate.And(evnt => evnt.TimeCreated >= fromDT);
                    predicate = predicate.And(evnt => evnt.TimeCreated <= toDT);
                }
                catch (Exception){}
            }

            // Removes events whose application name appears in the Exclusions Application column,
            // and the next line does the same for the publisher; the subqueries run inside the one
            // SQL statement.
            predicate = predicate.And(evnt => !(from excapps in eventsDataBase.Exclusions select excapps.Application).Distinct().Contains(evnt.Application.Application1));
            predicate = predicate.And(evnt => !(from excapps in eventsDataBase.Exclusions select excapps.Publisher).Distinct().Contains(evnt.Application.Publisher));

            //************************Open DataBase and query.
            var qryEvents = eventsDataBase.Events.Where(predicate);

            List<EventObj> events = null;

            // Without a MultiArgType entry no report type is chosen, events stays null and the
            // method returns null.
            if (appFilter.ContainsKey(FilterEnum.MultiArgType))
            {
                List<string> list = appFilter[FilterEnum.MultiArgType];
                string sAppLauchType = list[0];
                // Parsing ignores case, and a name that is not a MultiARGTypes member throws
                // ArgumentException out of this method.
                MultiARGTypes MultiARGType = (MultiARGTypes)Enum.Parse(typeof(MultiARGTypes), sAppLauchType, true);


                // ActiveX takes only the query and the time flag; MsiExec, MMC and RunDll share
                // one helper that is told the executable name, and Denied and any remaining member
                // use their own helpers.
                if (MultiARGType == MultiARGTypes.ActiveX)
                    events = DBHelper.GetMultARGActiveXEvents(qryEvents, bLocalTime);

                else if (MultiARGType == MultiARGTypes.MsiExec)
                    events = DBHelper.GetMultARGAppEvents(qryEvents, eventsDataBase, "msiexec.exe", bLocalTime, bRulesExcluded);

                else if (MultiARGType == MultiARGTypes.MMC)
                    events = DBHelper.GetMultARGAppEvents(qryEvents, eventsDataBase, "mmc.exe", bLocalTime, bRulesExcluded);

                else if (MultiARGType == MultiARGTypes.RunDll)
                    events = DBHelper.GetMultARGAppEvents(qryEvents, eventsDataBase, "rundll32.exe", bLocalTime, bRulesExcluded);

                else if (MultiARGType == MultiARGTypes.Denied)
                    events = DBHelper.GetMultARGDeniedEvents(qryEvents, eventsDataBase, bLocalTime, bRulesExcluded);

                else
                    events = DBHelper.GetMultARGEvents(qryEvents, eventsDataBase, bLocalTime, bRulesExcluded);
            }

            // The DBHelper methods return List<EventObj>, so the rows must be fetched before this
            // point.
            con.Close();

            return events;
        }

        /// <summary>
        /// Finds the record id for one event by its creation time, numeric id and computer, adding
        /// the application hash only when one is given; returns the first match or 0 when there is
        /// none or no connection string.
        /// </summary>
        private static int GetEventRecordId(string computer, int eventId, DateTime tc, string hash)
        {
            int eventRecordId = 0;

            string connectStr = GetConnectStr();
            if (String.IsNullOrEmpty(connectStr))
                return eventRecordId;

            SqlConnection con = new SqlConnection(connectStr);
            con.Open();

            EventDataClassDataContext eventsDataBase = new EventDataClassDataContext(con); //A7
            eventsDataBase.CommandTimeout = 600; //B6

            // With no hash the application is not part of the match, so two events with the same
            // time, id and computer give whichever record the database returns first.
            if (String.IsNullOrEmpty(hash))
            {
                var evntRecId = from evnts in eventsDataBase.Events
                                where evnts.TimeCreated == tc
                                   && (int)evnts.EventId.EventId1 == eventId
                                   && evnts.Computer == computer
                                select evnts.EventRecordId;
                con.Close();

                // The query is deferred: Count and ToList here each run it on the server, and the
                // first row's record id is kept.
                if (evntRecId != null && evntRecId.Count() > 0)
                    eventRecordId = evntRecId.ToList()[0];
            }
            else
            {
                var evntRecId =
                    from evnts in eventsDataBase.Events
                    where
                       evnts.TimeCreated == tc
                    && (int)evnts.EventId.EventId1 == eventId
                    && evnts.Computer == computer
                    && evnts.Application.Hash == hash
                    select evnts.EventRecordId;

                con.Close();

                if (evntRecId != null && evntRecId.Count() > 0)
                    eventRecordId = evntRecId.ToList()[0];
            }

            return eventRecordId;
        }

        /// <summary>
        /// Same lookup without the event id, matching on time, computer and application hash;
        /// returns 0 when nothing matches.
        /// </summary>
        private static int GetEventRecordId(string computer, DateTime tc, string hash)
        {
            int eventRecordId = 0;

            string connectStr = GetConnectStr();
            if (String.IsNullOrEmpty(connectStr))
                return eventRecordId;

            SqlConnection con = new SqlConnection(connectStr);
            con.Open();

            EventDataClassDataContext eventsDataBase = new EventDataClassDataContext(con); //A7
            eventsDataBase.CommandTimeout = 600; //B6

            var evntRecId =
                from evnts in eventsDataBase.Events
                where
                   evnts.TimeCreated == tc
                && evnts.Computer == computer
                && evnts.Application.Hash == hash
                select evnts.EventRecordId;

            con.Close();

            if (evntRecId != null && evntRecId.Count() > 0)
                eventRecordId = evntRecId.ToList()[0];

            return eventRecordId;
        }

        /// <summary>
        /// Builds the filtered report for the general event view, returning null when filters are
        /// missing, the connection is unusable, no launch type is chosen, or any step throws.
        /// </summary>
        public static List<EventObj> GetEventList(Dictionary<FilterDictEnum, Dictionary<FilterEnum, List<string>>> filterDicts)
        {
            if (filterDicts == null)
                return null;

            Dictionary<FilterEnum, List<string>> userFilter = filterDicts[FilterDictEnum.User];
            Dictionary<FilterEnum, List<string>> appFilter = filterDicts[FilterDictEnum.App];

            if (appFilter == null || userFilter == null)
                return null;

            // bFlagged switches the query from hiding excluded and flagged applications to showing
            // only flagged ones.
            bool bFlagged = false;
            bool bLocalTime = false;

            string connectStr = GetConnectStr();
            if (String.IsNullOrEmpty(connectStr))
                return null;

            SqlConnection con = new SqlConnection(connectStr);
            try
            {
                con.Open();
                EventDataClassDataContext eventsDataBase = new EventDataClassDataContext(con); //A7
                eventsDataBase.CommandTimeout = 600; //B6


                var predicate = PredicateBuilder.True<Event>();

                {
                    // Every User filter reads only the first string of its list; GroupUsers is the
                    // one filter that uses the whole list.
                    if (userFilter.ContainsKey(FilterEnum.ReqPriv))
                    {
                        List<string> list = userFilter[FilterEnum.ReqPriv];
                        string filter = list[0];

                        // Keeps only events that recorded at least one privilege character; any
                        // value other than "true" adds no filter.
                        if (filter == "true")
                            predicate = predicate.And(evnt => evnt.Privilege.Length >= 1);
                    }
                    if (userFilter.ContainsKey(FilterEnum.Flagged))
                    {
                        List<string> list = userFilter[FilterEnum.Flagged];
                        string filter = list[0];

                        if (filter == "true")
                        {
                            bFlagged = true;
                            // Keeps events whose application name appears in the Exclusions
                            // Flagged column; the general exclusion filters further down are then
                            // skipped, so flagged entries are not removed again.
                            predicate = predicate.And(evnt => (from excapps in eventsDataBase.Exclusions select excapps.Flagged).Distinct().Contains(evnt.Application.Application1));
                        }
                    }
                    if (userFilter.ContainsKey(FilterEnum.EventId))
                    {
                        List<string> list = userFilter[FilterEnum.EventId];
                        string eventIdstr = list[0];

                        if (!String.IsNullOrEmpty(eventIdstr))
                        {
                            int nEventId = 0;
                            try
                            {
                                nEventId = int.Parse(eventIdstr);
                            }
                            catch (Exception) { }

                            // Unlike the rule report, any id is used as given, and an unparsable
                            // string leaves 0, so the filter asks for event id 0.
                            predicate = predicate.And(evnt => evnt.EventId.EventId1 == nEventId);
                        }
                    }

                    if (userFilter.ContainsKey(FilterEnum.User))
                    {
                        string userName = String.Empty;

                        List<string> list = userFilter[FilterEnum.User];
                        userName = list[0];

                        if (!String.IsNullOrEmpty(userName))
                        {
                            // An empty user name adds no filter, and the Computer, Application,
                            // Publisher and RuleType filters below follow the same rule.
                            predicate = predicate.And(evnt => evnt.PBUser.UserName == userName);
                        }
                    }

                    if (userFilter.ContainsKey(FilterEnum.GroupUsers))
                    {
                        List<string> groupUserList = userFilter[FilterEnum.GroupUsers];
                        if (groupUserList != null && groupUserList.Count > 0)
                        {
                            // Contains on the captured list is translated into a SQL IN list, so
                            // each group member is compared by exact user name.
                            predicate = predicate.And(evnt => groupUserList.Contains(evnt.PBUser.UserName));
                        }
                    }

                    if (userFilter.ContainsKey(FilterEnum.Computer))
                    {
                        List<string> list = userFilter[FilterEnum.Computer];
                        string computer = list[0];

                        if (!String.IsNullOrEmpty(computer))
                        {
                            predicate = predicate.And(evnt => evnt.Computer == computer);
                        }
                    }
                    if (userFilter.ContainsKey(FilterEnum.Application))
                    {
                        List<string> list = userFilter[FilterEnum.Application];
                        string application = list[0];

                        if (!String.IsNullOrEmpty(application))
                        {
                            predicate = predicate.And(evnt => evnt.Application.Application1 == application);
                        }
                    }
                    if (userFilter.ContainsKey(FilterEnum.Publisher))
                    {
                        List<string> list = userFilter[FilterEnum.Publisher];
                        string publisher = list[0];

                        if (!String.IsNullOrEmpty(publisher))
                        {
                            predicate = predicate.And(evnt => evnt.Application.Publisher == publisher);
                        }
                    }
                    if (userFilter.ContainsKey(FilterEnum.RuleType))
                    {
                        List<string> list = userFilter[FilterEnum.RuleType];
                        string ruleType = list[0];

                        if (!String.IsNullOrEmpty(ruleType))
                        {
                            predicate = predicate.And(evnt => evnt.PBRule.RuleType == ruleType);
                        }
                    }
                }

                {
                    if (appFilter.ContainsKey(FilterEnum.LocalTime))
                    {
                        List<string> list = appFilter[FilterEnum.LocalTime];

                        if (list[0] == "true")
                            bLocalTime = true;
                    }
                }

                // Same both-ends rule as the rule report: the range needs FromDateTime and
                // ToDateTime, and a parse failure silently drops it.
                if (userFilter.ContainsKey(FilterEnum.FromDateTime) && userFilter.ContainsKey(FilterEnum.ToDateTime))
                {
                    List<string> list = userFilter[FilterEnum.FromDateTime];
                    string fromDtTm = list[0];
                    list = userFilter[FilterEnum.ToDateTime];
                    string toDtTm = list[0];

                    try
                    {
                        DateTime fromDT = DateTime.Parse(fromDtTm);
                        DateTime toDT = DateTime.Parse(toDtTm);

                        if (bLocalTime == true)
                        {
                            fromDT = fromDT.ToUniversalTime();
                            toDT = toDT.ToUniversalTime();
                        }

                        predicate = predicate.And(evnt => evnt.TimeCreated >= fromDT);
                        predicate = predicate.And(evnt => evnt.TimeCreated <= toDT);
                    }
                    catch (Exception) { }
                }

                // Without the Flagged filter, events whose application or publisher is listed in
                // Exclusions are removed, and so are events whose application appears in the
                // Flagged column.
                if (!bFlagged)
                {
                    predicate = predicate.And(evnt => !(from excapps in eventsDataBase.Exclusions select excapps.Application).Distinct().Contains(evnt.Application.Application1));
                    predicate = predicate.And(evnt => !(from excapps in eventsDataBase.Exclusions select excapps.Publisher).Distinct().Contains(evnt.Application.Publisher));
                    predicate = predicate.And(evnt => !(from excapps in eventsDataBase.Exclusions select excapps.Flagged).Distinct().Contains(evnt.Application.Application1));
                }

                //************************Open DataBase and query.
                var qryEvents = eventsDataBase.Events.Where(predicate);

                List<EventObj> events = null;

                {
                    // Without an AppLaunchType entry events stays null and null is returned; an
                    // unknown name throws ArgumentException, which the catch below turns into the
                    // connection message box.
                    if (appFilter.ContainsKey(FilterEnum.AppLaunchType))
                    {
                        List<string> list = appFilter[FilterEnum.AppLaunchType];
                        string sAppLauchType = list[0];
                        AppLaunchTypes AppLaunchType = (AppLaunchTypes)Enum.Parse(typeof(AppLaunchTypes), sAppLauchType, true);

                        // Last and First keep one row per grouping of event id, application, hash,
                        // computer and user, at its newest or oldest time; any other launch type
                        // lists every matching event.
                        if (AppLaunchType == AppLaunchTypes.Last)
                            events = GetLastTimeLaunchedEvents(qryEvents, bLocalTime);

                        else if (AppLaunchType == AppLaunchTypes.First)
                            events = GetFirstTimeLaunchedEvents(qryEvents, bLocalTime);

                        else
                        {
                            // Rows are ordered newest first and projected straight to EventObj, so
                            // the record id comes from the row itself and needs no second lookup.
                            var events1 = from evnts in qryEvents.OrderByDescending(evnts => evnts.TimeCreated)
                                          select new EventObj
                                          {
                                              EventId = (int)evnts.EventId.EventId1,
                                              Message = evnts.EventId.Message,
                                              Application = evnts.Application.Application1,
                                              Publisher = evnts.Application.Publisher,
                                              TimeCreated = bLocalTime ? evnts.TimeCreated.ToLocalTime() : evnts.TimeCreated,
                                              Computer = evnts.Computer,
                                              User = evnts.PBUser.UserName,
                                              UserId = evnts.PBUser.UserSid,
                                              RuleType = (evnts.PBRule != null) ? evnts.PBRule.RuleType : string.Empty,
                                              EventRecordId = evnts.EventRecordId
                                          };

                            if( events1 != null )
                                events = events1.ToList();
                        }
                    }
                }

                con.Close();
                return events;
            }
            catch (Exception)
            {
                // Every failure in the method, not only a failed Open, ends here with this text
                // naming the configured server and a null result.
                string msg = String.Format("Failed to open connection: {0}", CymeTec.PBReports.Properties.Settings.Default.pbdatabaseConnectionString);
                MessageBox.Show(msg, "PowerBroker Desktops Reporting Console", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                // Runs after the Close on the success path as well; closing an already closed
                // SqlConnection does nothing.
                con.Close();
            }
            return null;
        }

        /// <summary>
        /// Groups the filtered events by event id, application, hash, computer and user, keeps each
        /// group's rows at its latest TimeCreated, and builds one EventObj for each distinct row
        /// found.
        /// </summary>
        private static List<EventObj> GetLastTimeLaunchedEvents(IQueryable<Event> qryEvents, bool bLocalTime)
        {
            List<EventObj> events = null;

            // Grouping on the Application entity together with its hash keeps the same executable
            // with different hashes in separate groups.
            var events1 = from evnts in qryEvents
                          group evnts by new
                          {
                              EventId = evnts.EventId.EventId1,
                              Application = evnts.Application,
                              Hash = evnts.Application.Hash,
                              Computer = evnts.Computer,
                              UserName = evnts.PBUser.UserName
                          }
                              into evntGroup
                              select new
                              {
                                  Key = evntGroup.Key,
                                  evntObj = (from evnts2 in evntGroup
                                            where evnts2.TimeCreated == evntGroup.Max(evnts3 => evnts3.TimeCreated)
                                            select new
                                            {
                                                EventId1 = evnts2.EventId.EventId1,
                                                Application1 = evnts2.Application.Application1,
                                                Message = evnts2.EventId.Message,
                                                Hash = evnts2.Application.Hash,
                                                Computer = evnts2.Computer,
                                                UserName = evnts2.PBUser.UserName,
                                                UserSid = evnts2.PBUser.UserSid,
                                                RuleType = evnts2.PBRule.RuleType,
                                                TimeCreated = evnts2.TimeCreated
                                            }).Distinct()
                              };

            if (events1 != null)
            {
                events = new List<EventObj>();

                // Enumerating the outer query and each group's rows issues the database reads
                // here, after the grouping has been defined.
                foreach (var events2 in events1)
                {
                    foreach (var evntObj in events2.evntObj)
                    {
                        EventObj newObj = new EventObj();
                        newObj.EventId = (int)evntObj.EventId1;
                        newObj.Message = evntObj.Message;
                        newObj.Application = evntObj.Application1;
                        newObj.TimeCreated = bLocalTime ? evntObj.TimeCreated.ToLocalTime() : evntObj.TimeCreated;
                        newObj.Computer = evntObj.Computer;
                        newObj.User = evntObj.UserName;
                        newObj.UserId = evntObj.UserSid;
                        newObj.RuleType = evntObj.RuleType;
                        // The record id is not in the projection, so each row costs one more query
                        // and connection through GetEventRecordId, and a failed lookup leaves 0.
                        newObj.EventRecordId = GetEventRecordId(evntObj.Computer, (int)evntObj.EventId1, evntObj.TimeCreated, evntObj.Hash);
                        events.Add(newObj);
                    }
                }
            }
            return events;
        }

        /// <summary>
        /// Mirror of GetLastTimeLaunchedEvents that keeps each group's rows at its earliest
        /// TimeCreated instead of its latest.
        /// </summary>
        private static List<EventObj> GetFirstTimeLaunchedEvents(IQueryable<Event> qryEvents, bool bLocalTime)
        {
            List<EventObj> events = null;

            var events1 = from evnts in qryEvents
                          group evnts by new
                          {
                              EventId = evnts.EventId.EventId1,
                              Application = evnts.Application,
                              Hash = evnts.Application.Hash,
                              Computer = evnts.Computer,
                              UserName = evnts.PBUser.UserName
                          }
                              into evntGroup
                              select new
                              {
                                  Key = evntGroup.Key,
                                  evntObj = (from evnts2 in evntGroup
                                            where evnts2.TimeCreated == evntGroup.Min(evnts3 => evnts3.TimeCreated)
                                            select new
                                            {
                                                EventId1 = evnts2.EventId.EventId1,
                                                Application1 = evnts2.Application.Application1,
                                                Message = evnts2.EventId.Message,
                                                Hash = evnts2.Application.Hash,
                                                Computer = evnts2.Computer,
                                                UserName = evnts2.PBUser.UserName,
                                                UserSid = evnts2.PBUser.UserSid,
                                                RuleType = evnts2.PBRule.RuleType,
                                                TimeCreated = evnts2.TimeCreated
                                            }).Distinct()
                              };

            if (events1 != null)
            {
                events = new List<EventObj>();
                foreach (var events2 in events1)
                {
                    foreach (var evntObj in events2.evntObj)
                    {
                        EventObj newObj = new EventObj();
                        newObj.EventId = (int)evntObj.EventId1;
                        newObj.Message = evntObj.Message;
                        newObj.Application = evntObj.Application1;
                        newObj.TimeCreated = bLocalTime ? evntObj.TimeCreated.ToLocalTime() : evntObj.TimeCreated;
                        newObj.Computer = evntObj.Computer;
                        newObj.User = evntObj.UserName;
                        newObj.UserId = evntObj.UserSid;
                   
                        newObj.RuleType = evntObj.RuleType;
                        newObj.EventRecordId = GetEventRecordId(evntObj.Computer, (int)evntObj.EventId1, evntObj.TimeCreated, evntObj.Hash);
                        events.Add(newObj);
                    }
                }
            }
            return events;
        }

        /// <summary>
        /// Returns the detail fields of the event identified by record id, computer and creation
        /// time, or null when there is no connection string.
        /// </summary>
        public static IEnumerable<MsgData> GetMsgData(int eventRecordId, string computer, DateTime timeCreated)
        {
            string connectStr = GetConnectStr();
            if (String.IsNullOrEmpty(connectStr))
                return null;

            SqlConnection con = new SqlConnection(connectStr);

            con.Open();

            EventDataClassDataContext eventsDataBase = new EventDataClassDataContext(con); //A7

            // Record ids are matched together with computer and time, so equal record ids from
            // different computers stay apart.
            var msgDataRep = from evnts in eventsDataBase.Events
                             where
                                  evnts.EventRecordId == eventRecordId
                              && evnts.Computer == computer
                              && evnts.TimeCreated == timeCreated
                             select new MsgData
                             {
                                 Path = evnts.Path,		                                 //A7
                                 Arguments = evnts.Arguments,	                         //A7
                                 Vendor = evnts.Application.Vendor,                      //A7
                                 ProductName = evnts.Application.ProductName,            //A7
                                 Version = evnts.Application.Version,                    //A7
                                 Hash = evnts.Application.Hash,                          //A7
                                 Publisher = evnts.Application.Publisher,                //A7
                                 OriginalFilename = evnts.Application.OriginalFileName,  //A7
                                 UserType = evnts.PBUser.UserType,
                                 PrivilegesGranted = evnts.PBRule.PrivilegesGranted,	 //A7
                                 PrivilgesRequired = evnts.Privilege,
                                 Justification = evnts.PBRule.Justification,			 //A7
                                 GPOName = evnts.PBRule.GPOName,						 //A7
                                 GPOGuid = evnts.PBRule.GPOGuid,						 //A7
                                 RuleName = evnts.PBRule.RuleName,						 //A7
                                 RuleType = evnts.PBRule.RuleType,						 //A7
                                 RuleGuid = evnts.PBRule.RuleGuid,						 //A7
                                 SourceURL = evnts.ActiveX.SourceURL,					 //A7
                                 Control = evnts.ActiveX.Control,						 //A7
                                 ClsIdMime = evnts.ActiveX.CLSIDMIME,					 //A7
                                 ActXVersion = evnts.ActiveX.Version,					 //A7
                                 Response = evnts.Response,
                                 AccountElev = evnts.Account                             //S
                             };
            con.Close();

            // The result is a deferred query; it reaches the database only when the caller
            // enumerates it, and each enumeration runs it again.
            return msgDataRep;
        }

        /// <summary>
        /// Returns eventRecordId when the matching event's required-privilege text is longer than
        /// 22 characters, and -1 when it is not, when nothing matches, or when there is no
        /// connection string.
        /// </summary>
        public static int HasReqPrivileges(int eventRecordId, string computer, DateTime timeCreated)
        {
            int retVal = -1;

            string connectStr = GetConnectStr();
            if (String.IsNullOrEmpty(connectStr))
                return retVal;

            SqlConnection con = new SqlConnection(connectStr);

            con.Open();

            EventDataClassDataContext eventsDataBase = new EventDataClassDataContext(con); //A7

            var msgDataRep = from evnts in eventsDataBase.Events
                             where
                              evnts.EventRecordId == eventRecordId
                              && evnts.Computer == computer
                              && evnts.TimeCreated == timeCreated
                             select new MsgData
                             {
                                 Path = evnts.Path,                                      //A7
                                 Arguments = evnts.Arguments,							 //A7
                                 Vendor = evnts.Application.Vendor,                      //A7
                                 ProductName = evnts.Application.ProductName,            //A7
                                 Version = evnts.Application.Version,                    //A7
                                 Hash = evnts.Application.Hash,                          //A7
                                 Publisher = evnts.Application.Publisher,                //A7
                                 OriginalFilename = evnts.Application.OriginalFileName,  //A7
                                 UserType = evnts.PBUser.UserType,
                                 PrivilegesGranted = evnts.PBRule.PrivilegesGranted,	 //A7
                                 PrivilgesRequired = evnts.Privilege,
                                 Justification = evnts.PBRule.Justification,			 //A7
                                 GPOName = evnts.PBRule.GPOName,						 //A7
                                 GPOGuid = evnts.PBRule.GPOGuid,						 //A7
                                 RuleName = evnts.PBRule.RuleName,						 //A7
                                 RuleType = evnts.PBRule.RuleType,						 //A7
                                 RuleGuid = evnts.PBRule.RuleGuid						 //A7
                             };
            con.Close();

            // Only the first matching row is checked, and a null privilege counts as an empty
            // string; a 23-character value returns the id, while a 22-character one returns -1.
            if (msgDataRep != null
                && msgDataRep.Count() > 0
                && (msgDataRep.ToList()[0].PrivilgesRequired ?? String.Empty).Length > 22)
                retVal = eventRecordId;

            return retVal;
        }

        /// <summary>
        /// Collects every privilege name recorded for an application hash, each name once, in the
        /// order first seen; returns null only when there is no connection string.
        /// </summary>
        public static List<string> GetPrivileges(string hash)
        {
            string connectStr = GetConnectStr();
            if (String.IsNullOrEmpty(connectStr))
                return null;

            SqlConnection con = new SqlConnection(connectStr);

            con.Open();

            EventDataClassDataContext eventsDataBase = new EventDataClassDataContext(con); //A7

            // Rows with an empty privilege string are left out, and Distinct then drops repeated
            // whole strings before they are split.
            var pvProv = from evnts in eventsDataBase.Events
                         where evnts.Application.Hash == hash
                         && evnts.Privilege != ""
                         select new { Privilege = evnts.Privilege };

            pvProv = pvProv.Distinct();

            con.Close();

            List<string> privilege = new List<string>();

            if (pvProv != null)
            {
                foreach (var pv in pvProv.ToList())
                {
                    // Splits on comma-plus-space only; for the values "A, B" and "B, C" the list
                    // grows to A, B, then C, because B is already present.
                    string[] lst = { ", " };
                    string[] prvKeys = pv.Privilege.Split(lst, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string pr in prvKeys)
                    {
                        if (!privilege.Contains(pr))
                            privilege.Add(pr);
                    }
                }
            }
            return privilege;
        }

        //A1 START
        #endregion
        //**********************************Purge Database functions.
        #region Database Management
        public bool PurgeDB()
        {
            // Holds the same lock as LoadDB so a wipe cannot interleave with a load on this
            // instance.
            lock (_lockObj)
            {
                bool retVal = true;
                // Events is cleared first, before the ActiveX, user, rule, event-id and
                // application tables its rows point to through their navigation properties.
                string purgeStrEvents = "delete from events";
                string purgeStrActiveX = "delete from activex";
                string purgeStrPBUser = "delete from pbuser";
                string purgeStrPBRule = "delete from pbrule";
                string purgeStrEventId = "delete from eventid";
                string purgeStrApplication = "delete from Application";

                Cursor.Current = Cursors.WaitCursor;

                string connectStr = GetConnectStr();
                if (String.IsNullOrEmpty(connectStr))
                    return false;

                SqlConnection con = new SqlConnection(connectStr);

                con.Open();

                SqlCommand comm = con.CreateCommand();
                comm.CommandTimeout = 600; //B6
                comm.CommandType = System.Data.CommandType.Text;

                // The deletes run one after another with no transaction, so an exception stops the
                // remaining ones while tables already emptied stay empty.
                try
                {

                    comm.CommandText = purgeStrEvents;
                    comm.ExecuteScalar();

                    comm.CommandText = purgeStrActiveX;
                    comm.ExecuteScalar();

                    comm.CommandText = purgeStrPBUser;
                    comm.ExecuteScalar();

                    comm.CommandText = purgeStrPBRule;
                    comm.ExecuteScalar();

                    comm.CommandText = purgeStrEventId;
                    comm.ExecuteScalar();

                    comm.CommandText = purgeStrApplication;
                    comm.ExecuteScalar();
                }
                catch (System.Exception e)
                {
                    // The error is shown to the user here and the caller only receives false.
                    MessageBox.Show("Exception caught purging DB. Except: " + e.Message);
                    retVal = false;
                }
                con.Close();

                Cursor.Current = Cursors.Default;

                return retVal;
            }
        }

        /// <summary>
        /// Deletes every event created before purgeDT and, where the event had a rule, tries to
        /// delete that rule too; the result is false only when there is no connection string.
        /// </summary>
        public bool PurgeEvents(DateTime purgeDT)
        {
            bool retVal = true;

            string connectStr = GetConnectStr();
            if (String.IsNullOrEmpty(connectStr))
                return false;

            SqlConnection con = new SqlConnection(connectStr);
            con.Open();

            EventDataClassDataContext eventsDataBase = new EventDataClassDataContext(con); //A7

            // purgeDT is compared directly with the stored TimeCreated values, with no
            // local-to-UTC conversion.
            var oldEvnts = eventsDataBase.Events.Where(evnts => evnts.TimeCreated < purgeDT);
            // Collects distinct event and rule id pairs first, so each old event is then deleted
            // through its own Single lookup and SubmitChanges.
            var ids = (from evnts in oldEvnts
                       select new
                       {
                           EventUId = evnts.EventUId,
                           RuleId = evnts.RuleId
                       }).Distinct();
            con.Close();

            if (ids != null)
            {
                foreach (var t in ids.ToList())
                {
                    try
                    {
                        // Single throws if the id matches no row or several rows; the outer catch
                        // skips that event and carries on with the next.
                        Event evnt = eventsDataBase.Events.Single(eid => eid.EventUId == t.EventUId);
                        eventsDataBase.Events.DeleteOnSubmit(evnt);
                        eventsDataBase.SubmitChanges();
                        // The event is already submitted as deleted before its rule is touched, so
                        // a failed rule delete does not bring the event back.
                        if (t.RuleId != null)
                        {
                            PBRule rule = eventsDataBase.PBRules.Single(rid => rid.RuleId == t.RuleId);
                            eventsDataBase.PBRules.DeleteOnSubmit(rule);
                            try
                            {
                                eventsDataBase.SubmitChanges();
                            }
                            catch (Exception)
                            {
                                // When the rule cannot be deleted it is queued for insert again on
                                // this context, and the pending change goes with the next
                                // SubmitChanges call.
                                eventsDataBase.PBRules.InsertOnSubmit(rule);
                            }
                        }
                    }
                    catch (Exception){}
                }
            }
            return retVal;
        }

        /// <summary>
        /// Empties the same six tables through LINQ to SQL instead of SQL text, queuing every row
        /// for deletion and sending all of them in one SubmitChanges.
        /// </summary>
        public void PurgeDB2()
        {
            lock (_lockObj)
            {
                Cursor.Current = Cursors.WaitCursor;

                string connectStr = GetConnectStr();
                if (String.IsNullOrEmpty(connectStr))
                    return;

                SqlConnection con = new SqlConnection(connectStr); //B6
                con.Open();

                EventDataClassDataContext eventsDataBase = new EventDataClassDataContext(con); //A7

                // These are deferred queries; each one is read from the database when its foreach
                // loop below runs.
                var allEvnts =
                    from evnts in eventsDataBase.Events
                    select evnts;

                var allActx = from actx in eventsDataBase.ActiveXes select actx;

                var allPbUsrs =
                    from pbUsrs in eventsDataBase.PBUsers
                    select pbUsrs;

                var allPbRls =
                    from pbRls in eventsDataBase.PBRules
                    select pbRls;

                var evnids =
                    from evntids in eventsDataBase.EventIds
                    select evntids;

                var allApps =
                    from app in eventsDataBase.Applications
                    select app;

                // Each loop loads the full table into the context only to mark its rows, so memory
                // grows with the number of rows.
                foreach (var it in allEvnts)
                {
                    eventsDataBase.Events.DeleteOnSubmit(it);
                }

                foreach (var it in allActx)
                {
                    eventsDataBase.ActiveXes.DeleteOnSubmit(it);
                }

                foreach (var it in allPbUsrs)
                {
                    eventsDataBase.PBUsers.DeleteOnSubmit(it);
                }

                foreach (var it in allPbRls)
                {
                    eventsDataBase.PBRules.DeleteOnSubmit(it);
                }

                foreach (var it in evnids)
                {
                    eventsDataBase.EventIds.DeleteOnSubmit(it);
                }

                foreach (var it in allApps)
                {
                    eventsDataBase.Applications.DeleteOnSubmit(it);
                }

                try
                {
                    // All deletes go out in one SubmitChanges, and any failure is swallowed with
                    // no message or return value.
                    eventsDataBase.SubmitChanges();
                }
                catch (System.Exception) { }

                con.Close();

                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Strips a leading comma and the character after it from stored privilege strings; returns
        /// true only if some event has a privilege and every update succeeds, and false when none
        /// do.
        /// </summary>
        public static bool FixPrivilege()
        {
            bool retVal = false;

            string connectStr = GetConnectStr();
            if (String.IsNullOrEmpty(connectStr))
                return false;

            SqlConnection con = new SqlConnection(connectStr); //B6
            con.Open();

            EventDataClassDataContext eventsDataBase = new EventDataClassDataContext(con); //A7
            // Loads time, computer, id and privilege for each event with a non-null privilege;
            // only EventUId and Privilege are used below.
            var privEvnts =
                from evnts in eventsDataBase.Events
                where evnts.Privilege != null
                select new
                {
                    TimeCreated = evnts.TimeCreated,
                    Computer = evnts.Computer,
                    EventUId = evnts.EventUId,
                    Privilege = evnts.Privilege
                };

            con.Close();

            // Count and ToList each run the deferred query, and retVal becomes true before any
            // update is tried.
            if (privEvnts != null && privEvnts.Count() > 0)
            {
                retVal = true;

                var events = privEvnts.ToList();
                foreach (var e in events)
                {
                    // Trimming comes first, so leading spaces in front of the comma do not stop
                    // the check.
                    string fp = e.Privilege.Trim();
                    if (fp.StartsWith(","))
                    {
                        // Drops two characters on the assumption of a comma-space prefix; the
                        // trimmed value ", A, B" becomes "A, B".
                        fp = fp.Substring(2);

                        if (!UpdateEventfp(e.EventUId, fp))
                            retVal = false;
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Rewrites the privilege of one event found by its EventUId and returns true on success;
        /// every failure shows two message boxes and returns false.
        /// </summary>
        public static bool UpdateEventfp(Guid eventUId, string privilege)
        {
            bool retVal = true;

            try
            {
                string connectStr = GetConnectStr();
                if (String.IsNullOrEmpty(connectStr))
                    return false;

                SqlConnection con = new SqlConnection(connectStr);
                con.Open();

                EventDataClassDataContext eventsDataBase = new EventDataClassDataContext(con); //A7

                // The event unique id should identify exactly one row; Single throws on zero or
                // several matches, and that ends in the catch below.
                var events = eventsDataBase.Events.Where(evnts => evnts.EventUId == eventUId);
                var event1 = events.Single();
                event1.Privilege = privilege;
                eventsDataBase.SubmitChanges();
                con.Close();
            }
            catch (System.Exception ex)
            {
                // The first box shows the exception text and the second the event id with the
                // value that failed to save.
                MessageBox.Show("Exception updating 28691 event: Ex: " + ex.Message);
                MessageBox.Show(eventUId + " " + privilege);
                retVal = false;
            }
            return retVal;
        }
        #endregion
        //A1 END
        #endregion
    }
}
