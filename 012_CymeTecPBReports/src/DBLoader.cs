/*
 * Loads Windows event-log records from an XML export into a SQL Server database and keeps the
 * stored data tidy afterwards. LoadData walks each Event element, builds an EventObj, and splits
 * its rendered message into labelled fields with GetMessageData and IsValidDataDB. InsertEvent
 * then writes the lookup rows and one Events row inside a single transaction. Per-computer
 * high-water times from GetHighTimeCreated can limit loading to newer events, and repeats of event
 * 28691 are folded into the newest stored row by CheckUpdateRollup. ResolveUnknownUsers later
 * replaces stored "unknown" user names with names looked up per computer and SID.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Data.Linq;
using System.Globalization;

namespace CymeTec.PBReports
{
    /// <summary>
    /// Holds per-load state: the label table used for message parsing, each computer's newest
    /// stored event time, and the flag that turns time filtering on.
    /// </summary>
    public class DBLoader
    {
        /// <summary>
        /// Created on first read of TypeDict; reused for every message parsed by this instance.
        /// </summary>
        private Dictionary<String, String> _typeDict = null;
        /// <summary>
        /// Replaced at the start of every LoadData call. It maps a computer name to the newest
        /// TimeCreated stored for it.
        /// </summary>
        private Dictionary<String, DateTime> _highCompTimeCreated = null;
        /// <summary>
        /// When false, LoadData inserts every event regardless of stored times; when true, it
        /// filters by HighCompTimeCreated.
        /// </summary>
        private bool _bCheckedAllEvents = false;

#region Properties
        /// <summary>
        /// Set by the caller before LoadData. True means skip events older than the computer's
        /// newest stored time.
        /// </summary>
        public bool CheckedAllEvents
        {
            get { return _bCheckedAllEvents; }
            set { _bCheckedAllEvents = value; }
        }

        /// <summary>
        /// Keys are the line prefixes looked for in event messages, each including its colon.
        /// IsValidDataDB returns the matched key, and GetMessageData compares it against the
        /// MsgData constants to pick the field to fill.
        /// </summary>
        private Dictionary<String, String> TypeDict
        {
            get
            {
                if (_typeDict == null)
                {
                    _typeDict = new Dictionary<String, String>();
                    _typeDict.Add("Path:", "path");
                    _typeDict.Add("Arguments:", "Arguments");
                    _typeDict.Add("Vendor:", "Vendor");
                    _typeDict.Add("Product Name:", "ProductName");
                    _typeDict.Add("Version:", "Version");
                    _typeDict.Add("Hash:", "Hash");
                    _typeDict.Add("Certificate Publisher:", "Publisher");
                    _typeDict.Add("Original Filename:", "OriginalFilename");
                    _typeDict.Add("User Type:", "UserType");
                    _typeDict.Add("Privileges granted by rule:", "Privileges");
                    _typeDict.Add("Required Privileges:", "RequiredPrivileges");
                    _typeDict.Add("Rule Name:", "RuleName");
                    _typeDict.Add("Rule Type:", "RuleType");
                    _typeDict.Add("Rule Guid:", "RuleGuid");
                    _typeDict.Add("GPO Name:", "GPOName");
                    _typeDict.Add("GPO Guid:", "GPOGuid");
                    _typeDict.Add("Justification:", "Justification");
                    _typeDict.Add("Source URL:", "SourceURL");
                    _typeDict.Add("Control:", "Control");
                    _typeDict.Add("CLSID/MIME:", "CLSIDMIME");
                    _typeDict.Add("Response:", "Response");
                    _typeDict.Add("Account used for elevation:", "AccountElev");
                }
                return _typeDict;
            }
        }

        /// <summary>
        /// The getter never returns null. GetHighTimeCreated returns null when there is no
        /// connection string; the next read then creates an empty dictionary, so every computer
        /// counts as having no stored events.
        /// </summary>
        private Dictionary<String, DateTime> HighCompTimeCreated
        {
            get
            {
                if (_highCompTimeCreated == null)
                {
                    _highCompTimeCreated = new Dictionary<string, DateTime>();
                }
                return _highCompTimeCreated;
            }
            set { _highCompTimeCreated = value; }
        }

#endregion
        /// <summary>
        /// Returns false when xDoc is null or when the user declines to continue after an insert
        /// error, and true otherwise. The connection must already be open, because InsertEvent
        /// begins a transaction on it.
        /// </summary>
        public bool LoadData(XDocument xDoc, SqlConnection conn)
        {
            if (xDoc == null)
                return false;

            // Refreshed on each call so that filtering uses the times stored before this load
            // started.
            HighCompTimeCreated = GetHighTimeCreated();

            // XML namespace of the Windows event schema, written in the {uri} form that XName
            // parsing expects, so ns + "Event" names a namespaced element.
            string ns = "{http://schemas.microsoft.com/win/2004/08/events/event}";

            // Pairs each Event with its System and RenderingInfo descendants. An Event without a
            // RenderingInfo produces no row, and one with several produces a row for each. Rows
            // are sorted by EventRecordID so events are inserted in log order.
            var evntData =
                from level1 in xDoc.Descendants(ns + "Event")
                from level2 in level1.Descendants(ns + "System")
                from e in
                    (from level3 in level1.Descendants(ns + "RenderingInfo")
                     select new
                     {
                         // Anonymous holder that keeps the event, its System block and its
                         // RenderingInfo together for the let clauses that follow.
                         evnt = level1,
                         sys = level2,
                         rinf = level3
                     })
                let msg = (String)e.rinf.Element(ns + "Message")
                let ruletype = Helper.GetRuleTypeFromMsg(msg)
                let app = Helper.GetAppFileNameFromMsg(msg)
                let timeCreated = Helper.ConvertStringFormatToDateTime((string)e.sys.Element(ns + "TimeCreated").Attribute("SystemTime"), true)
                orderby (int)e.sys.Element(ns + "EventRecordID") ascending
                select new EventObj
                {
                    EventId = (int)e.sys.Element(ns + "EventID"),
                    Message = (string)e.rinf.Element(ns + "Message"),
                    Application = app,
                    TimeCreated = timeCreated,
                    Computer = (string)e.sys.Element(ns + "Computer"),
                    User = Helper.GetNameFromSID((string)e.sys.Element(ns + "Security").Attribute("UserID")),
                    UserId = (string)e.sys.Element(ns + "Security").Attribute("UserID"),
                    RuleType = ruletype,
                    EventRecordId = (int)e.sys.Element(ns + "EventRecordID")
                };

            // The query is deferred, so the XML is only read and sorted when this loop starts.
            foreach (EventObj evtObj in evntData)
            {
                bool bEvent = false;
                // An event is kept when its time is at or after the newest stored time for its
                // computer. For example, with a stored time of 10:00, an event at 10:00 passes and
                // one at 09:59 is skipped. Computers with nothing stored always pass.
                if (HighCompTimeCreated.ContainsKey(evtObj.Computer))
                {
                    if (evtObj.TimeCreated >= HighCompTimeCreated[evtObj.Computer])
                        bEvent = true;
                }
                else
                {
                    bEvent = true;
                }

                // This overrides the time test: with the flag off, every event is loaded.
                if (!_bCheckedAllEvents)
                {
                    bEvent = true;
                }

                if (bEvent)
                {
                    try
                    {
                        // Events with no message text are skipped, since their fields come only
                        // from the message.
                        if (!String.IsNullOrEmpty(evtObj.Message))
                        {
                            // Parse first, then insert; both steps are inside the try block so a
                            // failure on one event can be skipped.
                            MsgData msgData = GetMessageData(evtObj.Message);
                            InsertEvent(conn, evtObj, msgData);
                        }
                    }
                    catch (Exception ex)
                    {
                        String sMsg = "Exception: Unable to insert event: " + evtObj.EventRecordId.ToString() + "\r\n";
                        sMsg += "Ex: " + ex.Message + "\r\n\r\nContinue Processing?";
                        // Lets the user stop the whole load. Choosing No returns false at once,
                        // and the remaining events are not processed.
                        DialogResult dlgRslt = System.Windows.Forms.MessageBox.Show(sMsg, "Load Database", MessageBoxButtons.YesNo);
                        if (dlgRslt == DialogResult.No)
                            return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Opens its own connection from DBConnect and reports any failure in a message box instead
        /// of throwing.
        /// </summary>
        public void ResolveUnknownUsers()
        {
            try
            {
                String connectStr = DBConnect.GetConnectStr();
                if (String.IsNullOrEmpty(connectStr))
                    return;

                SqlConnection conn = new SqlConnection(connectStr);
                conn.Open();
                EventDataClassDataContext linqData = new EventDataClassDataContext(conn);

                String unknown = "unknown";
                // Matches user names against "unknown" case-insensitively through ToLower on the
                // joined PBUser row.
                IQueryable<Event> qryUnknown = from evnts in linqData.Events
                                               where evnts.PBUser.UserName.ToLower() == unknown
                                               select evnts;
                // Distinct (Computer, UserSid) pairs, so each SID is looked up once per computer,
                // however many events it has.
                var query = (from evnts in qryUnknown
                             select new
                                {
                                    Computer = evnts.Computer,
                                    UserSid = evnts.PBUser.UserSid
                                }).Distinct().ToList();

                if (query != null)
                {
                    foreach (var result in query.ToList())
                    {
                        // The lookup uses the computer's short name: "pc1.corp" becomes "pc1". A
                        // name with no period is passed through unchanged.
                        String fixComputer = result.Computer;
                        int firstPeriod = fixComputer.IndexOf('.');
                        if (firstPeriod > -1)
                            fixComputer = fixComputer.Substring(0, firstPeriod);

                        String userName = DBHelper.GetLocalUserName(fixComputer, result.UserSid);
                        // Only a real name is stored. A null result or another "unknown" leaves
                        // the row unchanged.
                        if ((userName != null) && (userName.ToLower() != unknown))
                        {
                            UpdateUnknownUserName(result.UserSid, userName);
                        }
                    }
                }

                conn.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception in ResolveUnknownUsers. Ex: " + ex.Message);
            }
        }

        /// <summary>
        /// Builds a map from computer name to the newest TimeCreated stored for it. Returns null
        /// when no connection string is configured and an empty map when the Events table is empty.
        /// </summary>
        static public Dictionary<String, DateTime> GetHighTimeCreated()
        {
            String connectStr = DBConnect.GetConnectStr();
            if (String.IsNullOrEmpty(connectStr))
                return null;

            SqlConnection conn = new SqlConnection(connectStr);
            conn.Open();
            EventDataClassDataContext linqData = new EventDataClassDataContext(conn);
            // Groups events by computer and keeps the rows whose TimeCreated equals the group's
            // maximum. Distinct collapses ties, so each group yields a single (Computer,
            // TimeCreated) pair.
            var query = from evnts in linqData.Events
                        group evnts by evnts.Computer into g
                        select new
                        {
                            Key = g.Key,
                            tc = (from evnts2 in g
                                  where evnts2.TimeCreated == g.Max(evnts3 => evnts3.TimeCreated)
                                  select new
                                  {
                                      Computer = evnts2.Computer,
                                      TimeCreated = evnts2.TimeCreated
                                  }).Distinct() 
                        };
            conn.Close();

            Dictionary<String, DateTime> _dictHighTimeCreated = new Dictionary<String, DateTime>();
            if (query != null)
            {
                foreach (var result in query)
                {
                    foreach (var inner in result.tc)
                    {
                        // With one pair per group, each computer is added once and Add does not
                        // meet a duplicate key.
                        _dictHighTimeCreated.Add(inner.Computer, inner.TimeCreated);
                    }
                }
            }

            return _dictHighTimeCreated;
        }

        /// <summary>
        /// Writes one event together with any missing user, event text, application or ActiveX
        /// rows, and a rule row when a rule type is present, all in one transaction on conn. Errors
        /// are shown and rolled back here rather than thrown, so LoadData's handler rarely sees
        /// them.
        /// </summary>
        private void InsertEvent(SqlConnection conn, EventObj evtObj, MsgData msgData)
        {
            if ((evtObj == null) || (msgData == null))
                return;

            bool bAxCtrl = false;

            // Fresh GUIDs are candidate keys for new rows. The lookups below replace a candidate
            // with the existing key when the row is already stored, so the final Events insert
            // always refers to real rows.
            Guid evntId = System.Guid.NewGuid();
            Guid evntTableId = System.Guid.NewGuid();
            Guid userId = System.Guid.NewGuid();
            Guid appId = System.Guid.NewGuid();
            Guid ruleId = System.Guid.NewGuid();
            Guid ctrlId = System.Guid.NewGuid();
            int eventId = evtObj.EventId;
            int eventRecId = evtObj.EventRecordId;
            String msg = evtObj.Message;
            // Only the first line of the message is stored with the EventId row. A message whose
            // first character is a newline keeps its full text, because the cut happens only when
            // the index is above zero.
            int iMsgHdr = msg.IndexOf("\n");
            if (iMsgHdr > 0)
            {
                msg = msg.Substring(0, iMsgHdr);
            }

            // These two IDs take the ActiveX path: the application lookup and insert are skipped,
            // and the ActiveX table is used instead.
            if ((eventId == 28696) || (eventId == 28695))
            {
                bAxCtrl = true;
            }
            else if (eventId == 28691)
            {
                // For 28691, CheckUpdateRollup returns true when an earlier 28691 row for the same
                // hash and computer already exists; that row is kept or updated and nothing new is
                // inserted.
                if (CheckUpdateRollup(msgData.Hash, evtObj.Computer, msgData.PrivilgesRequired, evtObj.TimeCreated))
                    return;
            }

            // A culture built from the empty name is the invariant culture. "G" with it gives
            // month/day/year and 24-hour time, so the stored string does not depend on the
            // machine's regional settings.
            System.Globalization.DateTimeFormatInfo dtInfo = new CultureInfo("", false).DateTimeFormat;

            String tCreated = evtObj.TimeCreated.ToString("G", dtInfo);

            // An event counts as already loaded when record ID, computer and time all match. The
            // record ID alone is not used because it can repeat across computers.
            String checkExistsQuery = "select COUNT(EventRecordId) from Events " +
                                      "where EventRecordId = @EventRecordId and Computer = @Computer and TimeCreated = @TimeCreated";

            String userCheckQuery = "select UserId from pbuser " +
                                    "where UserSid = @UserSid and UserType = @UserType";

            String evntIdCheckQuery = "select EventGuid from EventId " +
                                      "where EventId = @EventId and Message = @Message";

            String appCheckQuery = "select AppId from Application " +
                                   "where Hash = @Hash";

            String axCheckQuery = "select ActiveXId from ActiveX " +
                                  "where SourceURL = @SourceURL and Control = @Control and CLSIDMIME = @ClsIdMime and Version = @Version";

            String evntIdInsQuery = "Insert into EventId " +
                                    "values (@EventGuid, @EventId, @Message)";

            String ruleInsQuery = "Insert into PBRule " +
                                  "values (@RuleId, @RuleType, @RuleName, @RuleGuid, @Justification, @GPOName, @GPOGuid, @PrivilegesGranted)";

            String appInsQuery = "Insert into Application " +
                                 "values (@AppId, @Application, @Version, @Hash, @Vendor, @ProductName, @Publisher, @OriginalFilename)";

            String userInsQuery = "Insert into PBUser " +
                                  "values (@UserId, @UserName, @UserType, @UserSid)";

            String axInsQuery = "Insert into ActiveX " +
                                "values (@ActiveXId, @SourceURL, @Control, @ClsIdMime, @Version)";

            // Every statement below uses this one command and transaction, so either all rows for
            // the event are committed or none are.
            SqlTransaction sqlTrans = conn.BeginTransaction();            
            SqlCommand sqlComm = conn.CreateCommand();
            // Allows up to 600 seconds per statement.
            sqlComm.CommandTimeout = 600;
            sqlComm.Transaction = sqlTrans;
            sqlComm.CommandType = CommandType.Text;

            // All parameters are bound once, up front. Each query text below uses only the ones it
            // names, and the lookups overwrite the ID parameters in place before the inserts run.
            AddParameter(sqlComm, "@EventUId", evntTableId);
            AddParameter(sqlComm, "@EventGuid", evntId);
            AddParameter(sqlComm, "@UserId", userId);
            AddParameter(sqlComm, "@AppId", appId);
            AddParameter(sqlComm, "@RuleId", ruleId);
            AddParameter(sqlComm, "@ActiveXId", ctrlId);
            AddParameter(sqlComm, "@EventId", eventId);
            AddParameter(sqlComm, "@EventRecordId", eventRecId);
            AddParameter(sqlComm, "@Message", msg);
            AddParameter(sqlComm, "@TimeCreated", tCreated);
            AddParameter(sqlComm, "@Computer", evtObj.Computer);
            AddParameter(sqlComm, "@UserSid", evtObj.UserId);
            AddParameter(sqlComm, "@UserName", evtObj.User);
            AddParameter(sqlComm, "@Application", evtObj.Application);
            AddParameter(sqlComm, "@UserType", msgData.UserType);
            AddParameter(sqlComm, "@Hash", msgData.Hash);
            AddParameter(sqlComm, "@SourceURL", msgData.SourceURL);
            AddParameter(sqlComm, "@Control", msgData.Control);
            AddParameter(sqlComm, "@ClsIdMime", msgData.ClsIdMime);
            AddParameter(sqlComm, "@Version", msgData.Version);
            AddParameter(sqlComm, "@Vendor", msgData.Vendor);
            AddParameter(sqlComm, "@ProductName", msgData.ProductName);
            AddParameter(sqlComm, "@Publisher", msgData.Publisher);
            AddParameter(sqlComm, "@OriginalFilename", msgData.OriginalFilename);
            AddParameter(sqlComm, "@RuleType", msgData.RuleType);
            AddParameter(sqlComm, "@RuleName", msgData.RuleName);
            AddParameter(sqlComm, "@RuleGuid", msgData.RuleGuid);
            AddParameter(sqlComm, "@Justification", msgData.Justification);
            AddParameter(sqlComm, "@GPOName", msgData.GPOName);
            AddParameter(sqlComm, "@GPOGuid", msgData.GPOGuid);
            AddParameter(sqlComm, "@PrivilegesGranted", msgData.PrivilegesGranted);
            AddParameter(sqlComm, "@Privilege", msgData.PrivilgesRequired);
            AddParameter(sqlComm, "@Path", msgData.Path);
            AddParameter(sqlComm, "@Arguments", msgData.Arguments);
            AddParameter(sqlComm, "@Response", msgData.Response);
            AddParameter(sqlComm, "@Account", msgData.AccountElev);

            try
            {
                // Check that the event is not already in the DB
                sqlComm.CommandText = checkExistsQuery;
                // A match means a duplicate: roll back the empty transaction and return without
                // writing anything.
                int iFound = (int)sqlComm.ExecuteScalar();
                if (iFound > 0)
                {
                    sqlTrans.Rollback();
                    return;
                }

                // Verify user name/account is in the DB
                bool bUserExists = false;
                sqlComm.CommandText = userCheckQuery;
                // ExecuteScalar returns null when there is no row, which means the user must be
                // inserted with the new userId.
                Object uObj = sqlComm.ExecuteScalar();
                if (uObj != null)
                {
                    bUserExists = true;
                    userId = (Guid)uObj;
                    sqlComm.Parameters["@UserId"].Value = userId;
                }

                // check if event id exists
                bool bEvntIdExists = false;
                sqlComm.CommandText = evntIdCheckQuery;
                // Event text is shared per (EventId, first message line) pair. An existing pair
                // supplies its EventGuid for the Events row.
                Object eObj = sqlComm.ExecuteScalar();
                if (eObj != null)
                {
                    bEvntIdExists = true;
                    evntId = (Guid)eObj;
                    sqlComm.Parameters["@EventGuid"].Value = evntId;
                }

                // check if app exists
                bool bAppExists = false;
                // Applications are keyed by hash alone. Because AddParameter turns a null hash
                // into an empty string, events without a hash all share the application stored
                // under the empty hash.
                if (!bAxCtrl)
                {
                    sqlComm.CommandText = appCheckQuery;
                    Object aObj = sqlComm.ExecuteScalar();
                    if (aObj != null)
                    {
                        bAppExists = true;
                        appId = (Guid)aObj;
                        sqlComm.Parameters["@AppId"].Value = appId;
                    }
                }

                // check if ax exists
                if (bAxCtrl)
                {
                    bool bAxExists = false;
                    // An ActiveX control matches only when source URL, control, CLSID/MIME and
                    // version are all equal. Otherwise a new row is inserted under ctrlId.
                    sqlComm.CommandText = axCheckQuery;
                    Object ax = sqlComm.ExecuteScalar();
                    if (ax != null)
                    {
                        bAxExists = true;
                        ctrlId = (Guid)ax;
                        sqlComm.Parameters["@ActiveXId"].Value = ctrlId;
                    }

                    if (!bAxExists)
                    {
                        sqlComm.CommandText = axInsQuery;
                        sqlComm.ExecuteNonQuery();
                    }
                }

                // insert event message  
                if (!bEvntIdExists)
                {
                    sqlComm.CommandText = evntIdInsQuery;
                    sqlComm.ExecuteNonQuery();
                }

                // insert application
                if (!bAxCtrl)
                {
                    if (!bAppExists)
                    {
                        sqlComm.CommandText = appInsQuery;
                        sqlComm.ExecuteNonQuery();
                    }
                }

                // insert rule
                bool bRuleExists = false;
                // A non-empty rule type always adds a new PBRule row under the fresh ruleId. Rule
                // rows are not looked up first, so repeated rules produce repeated rows.
                if (!String.IsNullOrEmpty(evtObj.RuleType))
                {
                    bRuleExists = true;

                    sqlComm.CommandText = ruleInsQuery;
                    sqlComm.ExecuteNonQuery();
                }

                // insert user
                if (!bUserExists)
                {
                    sqlComm.CommandText = userInsQuery;
                    sqlComm.ExecuteNonQuery();
                }

                String queryStr1 = String.Empty;
                String queryStr2 = String.Empty;
                String eventQueryStr = String.Empty;

                // Four column layouts: with an application, the event carries AppId; on the
                // ActiveX path it carries ActiveXId instead. RuleId is included only when a rule
                // row was inserted above.
                if (bRuleExists && !bAxCtrl)
                {
                    queryStr1 = "Insert into Events (EventUId, EventGuid, UserId, AppId, TimeCreated, Computer, RuleId, Privilege, EventRecordId, Path, Arguments, Response, Account ) ";
                    queryStr2 = "values (@EventUId, @EventGuid, @UserId, @AppId, @TimeCreated, @Computer, @RuleId, @Privilege, @EventRecordId, @Path, @Arguments, @Response, @Account)";
                }
                else if (bAxCtrl)
                {
                    if (bRuleExists)
                    {
                        queryStr1 = "Insert into Events (EventUId, EventGuid, UserId, TimeCreated, Computer, RuleId, Privilege, EventRecordId, Path, Arguments, ActiveXId, Response, Account) ";
                        queryStr2 = "values (@EventUId, @EventGuid, @UserId, @TimeCreated, @Computer, @RuleId, @Privilege, @EventRecordId, @Path, @Arguments, @ActiveXId, @Response, @Account)";
                    }
                    else
                    {
                        queryStr1 = "Insert into Events (EventUId, EventGuid, UserId, TimeCreated, Computer, Privilege, EventRecordId, Path, Arguments, ActiveXId, Response, Account) ";
                        queryStr2 = "values (@EventUId, @EventGuid, @UserId, @TimeCreated, @Computer, @Privilege, @EventRecordId, @Path, @Arguments, @ActiveXId, @Response, @Account)";
                    }
                }
                else
                {
                    queryStr1 = "Insert into Events (EventUId, EventGuid, UserId, AppId, TimeCreated, Computer, Privilege, EventRecordId, Path, Arguments, Response, Account) ";
                    queryStr2 = "values (@EventUId, @EventGuid, @UserId, @AppId, @TimeCreated, @Computer, @Privilege, @EventRecordId, @Path, @Arguments, @Response, @Account)";
                }

                eventQueryStr = queryStr1 + queryStr2;

                // Insert event
                sqlComm.CommandText = eventQueryStr;
                // This must run last, because it references the user, event text, application,
                // ActiveX and rule rows created or found earlier in the same transaction.
                sqlComm.ExecuteNonQuery();

                // if here were good so far so commit it
                sqlTrans.Commit();
            }
            catch (Exception ex)
            {
                // Shows the failing SQL text to identify the statement that failed. The exception
                // is not rethrown, so LoadData moves on to the next event.
                MessageBox.Show(ex.Message + "\r\n\r\n" + sqlComm.CommandText, "Exception Inserting data");
                try
                {
                    // Rollback can itself throw, for example after the server has already ended
                    // the transaction; that error is ignored so that the method still returns
                    // normally.
                    sqlTrans.Rollback();
                }
                catch (Exception)
                {}
            }
 
            return;
        }

        /// <summary>
        /// A null value is stored as an empty string. A parameter whose Value is null would not be
        /// sent to the server, and the statement would fail.
        /// </summary>
        private static void AddParameter(SqlCommand sqlComm, String name, Object value)
        {
            sqlComm.Parameters.AddWithValue(name, value ?? String.Empty);
        }

        /// <summary>
        /// Splits the message into lines on "\n" and fills the MsgData field for each line whose
        /// prefix is in TypeDict. Unlabelled lines are ignored, and a label that appears twice
        /// keeps its last value.
        /// </summary>
        private MsgData GetMessageData(String msg)
        {
            MsgData msgData = new MsgData();

            String[] parts = msg.Split(new String [] {"\n"}, StringSplitOptions.None);
            for (int iPart = 0; iPart < parts.Length; iPart++)
            {
                // On a match, IsValidDataDB rewrites parts[iPart] in place to hold only the value
                // text, which the branches below then store.
                String typeStr = IsValidDataDB(ref parts[iPart]);
                if (!String.IsNullOrEmpty(typeStr))
                {
                    try
                    {
                        if (typeStr == MsgData.PATH)
                        {
                            msgData.Path = parts[iPart];
                        }
                        else if (typeStr == MsgData.ARGUMENTS)
                        {
                            msgData.Arguments = parts[iPart];
                        }
                        else if (typeStr == MsgData.VENDOR)
                        {
                            msgData.Vendor = parts[iPart];
                        }
                        else if (typeStr == MsgData.PRODUCTNAME)
                        {
                            msgData.ProductName = parts[iPart];
                        }
                        else if (typeStr == MsgData.VERSION)
                        {
                            msgData.Version = parts[iPart];
                        }
                        else if (typeStr == MsgData.HASH)
                        {
                            msgData.Hash = parts[iPart];
                        }
                        else if (typeStr == MsgData.PUBLISHER)
                        {
                            msgData.Publisher = parts[iPart];
                        }
                        else if (typeStr == MsgData.ORIGINALFILENAME)
                        {
                            msgData.OriginalFilename = parts[iPart];
                        }
                        else if (typeStr == MsgData.USERTYPE)
                        {
                            msgData.UserType = parts[iPart];
                            // Drops one trailing period: "Standard." becomes "Standard".
                            // IsValidDataDB returns a label only when at least one character
                            // follows it, so the last-index read is valid.
                            if ((msgData.UserType != null) && (msgData.UserType[msgData.UserType.Length - 1] == '.'))
                            {
                                msgData.UserType = msgData.UserType.Substring(0, msgData.UserType.Length - 1);
                            }
                        }
                        else if (typeStr == MsgData.PRIVILEGESGRANTED)
                        {
                            msgData.PrivilegesGranted = parts[iPart];
                        }
                        else if (typeStr == MsgData.REQUIREDPRIVILEGES)
                        {
                            msgData.PrivilgesRequired = parts[iPart];
                        }
                        else if (typeStr == MsgData.JUSTIFICATION)
                        {
                            msgData.Justification = parts[iPart];
                        }
                        else if (typeStr == MsgData.GPONAME)
                        {
                            msgData.GPOName = parts[iPart];
                        }
                        else if (typeStr == MsgData.GPOGUID)
                        {
                            msgData.GPOGuid = parts[iPart];
                        }
                        else if (typeStr == MsgData.RULENAME)
                        {
                            msgData.RuleName = parts[iPart];
                        }
                        else if (typeStr == MsgData.RULETYPE)
                        {
                            msgData.RuleType = parts[iPart];
                        }
                        else if (typeStr == MsgData.RULEGUID)
                        {
                            msgData.RuleGuid = parts[iPart];
                        }
                        else if (typeStr == MsgData.SOURCEURL)
                        {
                            msgData.SourceURL = parts[iPart];
                        }
                        else if (typeStr == MsgData.CONTROL)
                        {
                            msgData.Control = parts[iPart];
                        }
                        else if (typeStr == MsgData.CLSIDMIME)
                        {
                            msgData.ClsIdMime = parts[iPart];
                        }
                        else if (typeStr == MsgData.RESPONSE)
                        {
                            msgData.Response = parts[iPart];
                        }
                        else if (typeStr == MsgData.ACCOUNTELEV)
                        {
                            msgData.AccountElev = parts[iPart];
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            return msgData;
        }

        /// <summary>
        /// Returns the matching label and, through the ref parameter, replaces data with what
        /// follows it. Labels are matched case-insensitively, and the first label in the table that
        /// matches ends the search.
        /// </summary>
        private String IsValidDataDB(ref String data)
        {
            String retStr = String.Empty;

            foreach(var item in this.TypeDict)
            {
                if (data.StartsWith(item.Key, ignoreCase: true, culture: null))
                {
                    // The label plus one separator character must be followed by text. "Hash: "
                    // has length 6, equal to "Hash:".Length + 1, so it yields an empty result and
                    // data is unchanged.
                    if (data.Length <= item.Key.Length + 1)
                        break;

                    retStr = item.Key;
                    // Skips the label and the single character after it. "Version: 1.2" becomes
                    // "1.2".
                    data = data.Substring(item.Key.Length + 1);
                    break;
                }
            }

            return retStr;
        }

        /// <summary>
        /// Returns true when the caller should not insert, because an earlier 28691 event for the
        /// same application hash and computer already exists. When the new privilege is not yet in
        /// the newest matching row, it is appended and the row's time is updated. If that update
        /// fails, false is returned so that a new row is inserted instead.
        /// </summary>
        private bool CheckUpdateRollup(String hash, String computer, String privilege, DateTime tc)
        {
            bool bDupFound = false;

            // Check for update rollup
            String connectStr = DBConnect.GetConnectStr();
            if (String.IsNullOrEmpty(connectStr))
                return bDupFound;

            SqlConnection conn = new SqlConnection(connectStr);
            conn.Open();
            EventDataClassDataContext linqData = new EventDataClassDataContext(conn);
            // Matches on the EventId row's number, the application's hash and the computer, newest
            // first, so rslts[0] below is the most recent match.
            var query = (from evnts in linqData.Events
                         where evnts.EventId.EventId1 == 28691
                         where evnts.Application.Hash == hash
                         where evnts.Computer == computer
                         orderby evnts.TimeCreated descending
                         select new
                         {
                             TimeCreated = evnts.TimeCreated,
                             EventUId = evnts.EventUId,
                             Privilege = evnts.Privilege
                         });
            conn.Close();

            // Any prior match counts as a duplicate, even when nothing needs changing.
            if ((query != null) && (query.Count() > 0))
            {
                bDupFound = true;

                // An Update Rollup can log a great many events, so
                // the previous event is updated instead of adding another one.
                var rslts = query.ToList();
                var rslt0 = rslts[0];
                if (!String.IsNullOrEmpty(privilege))
                {
                    // Contains is a substring test, so a privilege already in the list is not
                    // added again. For example, existing "A" plus new "B" is stored as "A, B".
                    if (!rslt0.Privilege.Contains(privilege))
                    {
                        // A blank existing list is replaced by the new privilege alone, with no
                        // leading comma.
                        if (rslt0.Privilege.Trim().Length > 0)
                            privilege = rslt0.Privilege + ", " + privilege;

                        if (!UpdateEvent(rslt0.EventUId, privilege, tc))
                        {
                            bDupFound = false;
                        }
                    }
                }
            }

            return bDupFound;
        }

        /// <summary>
        /// Sets Privilege and TimeCreated on the one Events row with eventUId. Returns false, after
        /// showing the error and values, when there is no connection string or when the update
        /// throws.
        /// </summary>
        private bool UpdateEvent(System.Guid eventUId, String privilege, DateTime tc)
        {
            bool bRetVal = true;
            try
            {
                String connectStr = DBConnect.GetConnectStr();
                if (String.IsNullOrEmpty(connectStr))
                    return false;

                SqlConnection conn = new SqlConnection(connectStr);
                conn.Open();
                EventDataClassDataContext linqData = new EventDataClassDataContext(conn);
                var qRslt = (from evnts in linqData.Events
                         where evnts.EventUId == eventUId
                         select evnts);

                // Single throws unless exactly one row matches; the catch below turns that into a
                // false result.
                Event evnt = qRslt.Single();
                evnt.Privilege = privilege;
                evnt.TimeCreated = tc;
                linqData.SubmitChanges();

                conn.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception updating 28691 event: Ex: " + ex.Message);
                MessageBox.Show(eventUId + " " + privilege + " " + tc.ToLocalTime());
                bRetVal = false;
            }

            return bRetVal;
        }

        /// <summary>
        /// Renames every PBUser row with the given SID, not only the first one. Returns false,
        /// after showing the error, when there is no connection string or when any step throws.
        /// </summary>
        private bool UpdateUnknownUserName(String userSid, String userName)
        {
            bool bRetVal = true;
            try
            {
                String connectStr = DBConnect.GetConnectStr();
                if (String.IsNullOrEmpty(connectStr))
                    return false;

                SqlConnection conn = new SqlConnection(connectStr);
                conn.Open();
                EventDataClassDataContext linqData = new EventDataClassDataContext(conn);

                var qRslt = from users in linqData.PBUsers
                            where users.UserSid == userSid
                            select users;

                // ToList loads the rows before they are changed. SubmitChanges inside the loop
                // saves each row one at a time, so rows renamed before a failure stay renamed.
                foreach (PBUser usr in qRslt.ToList())
                {
                    usr.UserName = userName;
                    linqData.SubmitChanges();
                }

                conn.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Exception updating 'Unknown' User Name: Ex: " + ex.Message);
                MessageBox.Show(userSid + " " + userName);
                bRetVal = false;
            }

            return bRetVal;
        }
    }
}
