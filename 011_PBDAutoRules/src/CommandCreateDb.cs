/*
 * Stores application data gathered from a machine in a local SQLite file and turns it into XML
 * rule elements. createDB must run first: sqlMain opens or creates the file and its five tables,
 * and the connection is kept in mySQLiteConnection, which every insert and read method uses. The
 * insert methods add one row each with REPLACE, so tables that have a key keep one row per key.
 * getRule and getDeDupedRules load whole tables into DataSets, join them in memory by AppID,
 * filter rows by company and application masks, and write one ApplicationSecurity element per
 * matching permission row to the caller's XmlTextWriter, logging progress to a TextBox. closeDB
 * ends the session.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Xml;
using System.Data.SQLite;

namespace PBDAutoRules
{
    /// <summary>
    /// Instances keep state between calls, so the same instance must be used for createDB, the
    /// inserts, the rule builders and closeDB, in that order.
    /// </summary>
    public class CommandCreateDb
    {
        private SqlConnection myConnection = null;
        /// <summary>
        /// Set by createDB from sqlMain and stays null if the file could not be opened; any insert
        /// then throws a NullReferenceException when it calls CreateCommand on it.
        /// </summary>
        private SQLiteConnection mySQLiteConnection = null;
        /// <summary>
        /// Becomes true only after createDB gets a non-null connection; while it is false, getRule
        /// and getDeDupedRules return before reading anything and closeDB closes nothing.
        /// </summary>
        private Boolean isSQLiteDB = false;
        /// <summary>
        /// ServerName and ComputerName are not read here; only autoGenDir decides where the
        /// database file lives. On an open failure sqlMain has already logged the error to
        /// TBConsole, so this method just returns and leaves isSQLiteDB false.
        /// </summary>
        public void createDB(string ServerName, string ComputerName, string autoGenDir, TextBox TBConsole)
        {
            mySQLiteConnection = sqlMain(autoGenDir, TBConsole);
            if (mySQLiteConnection == null)
            {
                return;
            }
            // Set only after a non-null connection was stored, so the flag and the field agree.
            isSQLiteDB = true;
        }
        /// <summary>
        /// Writes one Applications row. AppID is that table's primary key, so REPLACE deletes any
        /// row with the same AppID and inserts the new one: two calls with AppID "7" leave only the
        /// second call's values. Values are stored exactly as given, with their case kept, unlike
        /// insertProcessesDB.
        /// </summary>
        public void insertApplicationsDB(string AppId, string FullPathName, string CommandLine, string CertificatePublisher, string CompanyName, string ProductName, string OriginalFilename, string ProductVersion, string FileVersion, string Hash, TextBox TBConsole)
        {
            string sqlinsertApplicationsDB = "REPLACE INTO Applications (AppID,FullPathName,CommandLine,CertificatePublisher,CompanyName,ProductName,OriginalFilename,ProductVersion,FileVersion,Hash) VALUES (@AppID,@FullPathName,@CommandLine,@CertificatePublisher,@CompanyName,@ProductName,@OriginalFilename,@ProductVersion,@FileVersion,@Hash)";
            try
            {
                // Throws if createDB has not produced a connection, because mySQLiteConnection is
                // still null; the catch below handles only SqlClient.SqlException, so other
                // exceptions from these calls propagate to the caller.
                SQLiteCommand myCommand = mySQLiteConnection.CreateCommand();
                myCommand.CommandText = sqlinsertApplicationsDB;
                myCommand.CommandType = CommandType.Text;
                myCommand.Parameters.Add(new SQLiteParameter("@AppId", AppId));
                myCommand.Parameters.Add(new SQLiteParameter("@FullPathName", FullPathName));
                myCommand.Parameters.Add(new SQLiteParameter("@CommandLine", CommandLine));
                myCommand.Parameters.Add(new SQLiteParameter("@CertificatePublisher", CertificatePublisher));
                myCommand.Parameters.Add(new SQLiteParameter("@CompanyName", CompanyName));
                myCommand.Parameters.Add(new SQLiteParameter("@ProductName", ProductName));
                myCommand.Parameters.Add(new SQLiteParameter("@OriginalFilename", OriginalFilename));
                myCommand.Parameters.Add(new SQLiteParameter("@ProductVersion", ProductVersion));
                myCommand.Parameters.Add(new SQLiteParameter("@FileVersion", FileVersion));
                myCommand.Parameters.Add(new SQLiteParameter("@Hash", Hash));
                // Runs the statement at once; the affected-row count it returns is not used.
                myCommand.ExecuteNonQuery();
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                TBConsole.AppendText(Environment.NewLine + ex.Message);
            }
        }
        /// <summary>
        /// Writes one Processes row. FullPathName is that table's primary key, so REPLACE keeps one
        /// row per path: two calls for "C:\App\a.exe" with different AppIds leave only the second.
        /// Every value except AppId is lowercased first, so paths that differ only in case become
        /// one key, and getDeDupedRules later reads lowercase paths, names and companies.
        /// </summary>
        public void insertProcessesDB(string AppId, string FullPathName, string CommandLine, string CertificatePublisher, string CompanyName, string ProductName, string OriginalFilename, string ProductVersion, string FileVersion, string Hash, TextBox TBConsole)
        {
            string sqlinsertProcessesDB = "REPLACE INTO Processes (AppID,FullPathName,CommandLine,CertificatePublisher,CompanyName,ProductName,OriginalFilename,ProductVersion,FileVersion,Hash) VALUES (@AppID,@FullPathName,@CommandLine,@CertificatePublisher,@CompanyName,@ProductName,@OriginalFilename,@ProductVersion,@FileVersion,@Hash)";
            try
            {
                SQLiteCommand myCommand = mySQLiteConnection.CreateCommand();
                myCommand.CommandText = sqlinsertProcessesDB;
                myCommand.CommandType = CommandType.Text;
                // AppId is not lowercased, so it compares equal to the AppID stored as given in
                // the other tables; getDeDupedRules matches them with a case-sensitive
                // string.Compare.
                myCommand.Parameters.Add(new SQLiteParameter("@AppId", AppId));
                // ToLower uses the current culture; a null argument here throws
                // NullReferenceException, which the SqlException catch below does not handle.
                myCommand.Parameters.Add(new SQLiteParameter("@FullPathName", FullPathName.ToLower()));
                myCommand.Parameters.Add(new SQLiteParameter("@CommandLine", CommandLine.ToLower()));
                myCommand.Parameters.Add(new SQLiteParameter("@CertificatePublisher", CertificatePublisher.ToLower()));
                myCommand.Parameters.Add(new SQLiteParameter("@CompanyName", CompanyName.ToLower()));
                myCommand.Parameters.Add(new SQLiteParameter("@ProductName", ProductName.ToLower()));
                myCommand.Parameters.Add(new SQLiteParameter("@OriginalFilename", OriginalFilename.ToLower()));
                myCommand.Parameters.Add(new SQLiteParameter("@ProductVersion", ProductVersion.ToLower()));
                myCommand.Parameters.Add(new SQLiteParameter("@FileVersion", FileVersion.ToLower()));
                myCommand.Parameters.Add(new SQLiteParameter("@Hash", Hash.ToLower()));
                
                myCommand.ExecuteNonQuery();
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                TBConsole.AppendText(Environment.NewLine + ex.Message);
            }
        }
        

        /// <summary>
        /// Adds one user or group entry for an application. Permissions has no primary key or
        /// unique column, so REPLACE acts as a plain insert and repeated calls with the same values
        /// add duplicate rows; the rule builders read this table with select distinct to collapse
        /// them. There is no try block, so any database error or a null connection reaches the
        /// caller, and TBConsole is not used.
        /// </summary>
        public void insertPermissionsDB(string AppId, string UserName, string UserSid, TextBox TBConsole)
        {
            string sqlinsertPermissionsDB = "REPLACE INTO Permissions (AppID,UserName,UserSid) VALUES (@AppID,@UserName,@UserSid)";
            
            SQLiteCommand myCommand = mySQLiteConnection.CreateCommand();
            myCommand.CommandText = sqlinsertPermissionsDB;
            myCommand.CommandType = CommandType.Text;
            myCommand.Parameters.Add(new SQLiteParameter("@AppId", AppId));
            myCommand.Parameters.Add(new SQLiteParameter("@UserName", UserName));
            myCommand.Parameters.Add(new SQLiteParameter("@UserSid", UserSid));
            myCommand.ExecuteNonQuery();
            
        }
        /// <summary>
        /// Same pattern as insertPermissionsDB for the Privileges table: it has no key, so
        /// identical rows accumulate and are collapsed later by select distinct; errors propagate
        /// to the caller.
        /// </summary>
        public void insertPrivilegesDB(string AppId, string ShortName, string ShortDescription, TextBox TBConsole)
        {
            string sqlinsertPrivilegesDB = "REPLACE INTO Privileges (AppID,ShortName,ShortDescription) VALUES (@AppID,@ShortName,@ShortDescription)";
            
            SQLiteCommand myCommand = mySQLiteConnection.CreateCommand();
            myCommand.CommandText = sqlinsertPrivilegesDB;
            myCommand.CommandType = CommandType.Text;
            myCommand.Parameters.Add(new SQLiteParameter("@AppId", AppId));
            myCommand.Parameters.Add(new SQLiteParameter("@ShortName", ShortName));
            myCommand.Parameters.Add(new SQLiteParameter("@ShortDescription", ShortDescription));
            myCommand.ExecuteNonQuery();
            
        }
        /// <summary>
        /// All counter values arrive as strings and land in TEXT columns, so GetDescription and the
        /// ApplicationCounters element echo them exactly as passed. The table has no key, so each
        /// call adds a row; select distinct later removes only rows identical in all six columns,
        /// so two rows for one AppID with different counts both survive.
        /// </summary>
        public void insertApplicationCountersDB(string AppId, string FirstLaunchTime, string LastLaunchTime, string NumberOfLaunches, string NumberOfPMLaunches, string UserSid, TextBox TBConsole)
        {
            string sqlinsertApplicationCountersDB = "REPLACE INTO ApplicationCounters (AppID,FirstLaunchTime,LastLaunchTime, NumberOfLaunches, NumberOfPMLaunches, UserSid) VALUES (@AppID,@FirstLaunchTime,@LastLaunchTime, @NumberOfLaunches, @NumberOfPMLaunches, @UserSid)";
            
            SQLiteCommand myCommand = mySQLiteConnection.CreateCommand();
            myCommand.CommandText = sqlinsertApplicationCountersDB;
            myCommand.CommandType = CommandType.Text;
            myCommand.Parameters.Add(new SQLiteParameter("@AppId", AppId));
            myCommand.Parameters.Add(new SQLiteParameter("@FirstLaunchTime", FirstLaunchTime));
            myCommand.Parameters.Add(new SQLiteParameter("@LastLaunchTime", LastLaunchTime));
            myCommand.Parameters.Add(new SQLiteParameter("@NumberOfLaunches", NumberOfLaunches));
            myCommand.Parameters.Add(new SQLiteParameter("@NumberOfPMLaunches", NumberOfPMLaunches));
            myCommand.Parameters.Add(new SQLiteParameter("@UserSid", UserSid));
            myCommand.ExecuteNonQuery();
            
        }
        /// <summary>
        /// Call after the rule builders, which need the open connection.
        /// </summary>
        public void closeDB()
        {
            // Closes only a connection createDB actually obtained; when isSQLiteDB is false,
            // mySQLiteConnection may be null and is left alone.
            if (isSQLiteDB)
            {
                mySQLiteConnection.Close();
            }
        }
        /// <summary>
        /// Builds rules from the Applications table. It loads Applications, Privileges, Permissions
        /// and ApplicationCounters into separate DataSets, then for each application row walks
        /// every permission row with the same AppID. Each pair that passes the filters and has a
        /// non-empty UserName produces one ApplicationSecurity element on writer, so an application
        /// with three named users yields three rules. The writer must already be positioned inside
        /// the parent element the caller wants; this method writes no document start or root.
        /// </summary>
        public void getRule(String maskFilter, String maskApps, String maskRulesOnlyFilter, String maskRulesOnlyAppsFilter, XmlTextWriter writer, string ComputerName, TextBox TBConsole, ProgressBar rulesProgressBar)
        {
            // Counts ApplicationSecurity elements opened; reported in the final console line.
            int mypos = 0;
            int i = 0;
            int ii = 0;
            int iii = 0; 
            int z = 0;
            bool excludeappcompany = false;
            bool excludeapps = false;
            SqlCommand sqlCommand = null;
            SQLiteCommand sqlCommandSQLite = null;
            string myDescription = null;

            TBConsole.AppendText(Environment.NewLine + "Building Rules based upon " + ComputerName + " data extraction.");
            TBConsole.Update();
            // ProgressBar.Increment adds to the current value and clamps at Maximum, so this step
            // and the later Increment(95) together reach the end of a 0 to 100 bar.
            rulesProgressBar.Increment(70);

            SQLiteDataAdapter daSQLite = new SQLiteDataAdapter();
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet dsMyMachine = new DataSet();
            DataSet dsPermissions = new DataSet();
            DataSet dsPrivileges = new DataSet();
            DataSet dsCtrs = new DataSet();
            
            // Without an open SQLite session the method returns before loading anything or writing
            // to writer; only the opening console line has been written.
            if (isSQLiteDB)
            {
                // select * returns columns in the CREATE TABLE order from sqlMain, which the loop
                // below relies on by index: 0 AppID, 1 FullPathName, 2 CommandLine, 3
                // CertificatePublisher, 4 CompanyName, 5 ProductName, 6 OriginalFilename, 7
                // ProductVersion, 8 FileVersion, 9 Hash.
                sqlCommandSQLite = new SQLiteCommand("select * from Applications", mySQLiteConnection);
            }
            else
            {
                return;
            }
            if (isSQLiteDB)
            {
                daSQLite.SelectCommand = sqlCommandSQLite;
                // Fill puts the result in Tables[0]; each DataSet here holds one result table,
                // which is why the loops read Tables[0] throughout.
                daSQLite.Fill(dsMyMachine);
                // Disposing the adapter leaves the filled DataSet intact.
                daSQLite.Dispose();
            }
            else
            {
                da.SelectCommand = sqlCommand;
                da.Fill(dsMyMachine);
                da.Dispose();
            }
            if (isSQLiteDB)
            {
                // distinct removes rows identical in all three columns, which insertPrivilegesDB
                // can create since the table has no key. Columns by index: 0 appID, 1 ShortName, 2
                // ShortDescription.
                sqlCommandSQLite = new SQLiteCommand("select distinct appID, ShortName, ShortDescription from Privileges", mySQLiteConnection);
            }
            else 
            {
                sqlCommand = new SqlCommand("select appID, ShortName, ShortDescription from Privileges", myConnection);
            }
            if (isSQLiteDB)
            {
                // A new adapter is built for each query because the previous one was just
                // disposed.
                daSQLite = new SQLiteDataAdapter(sqlCommandSQLite);
                daSQLite.Fill(dsPrivileges);
                daSQLite.Dispose();
            }
            else
            {
                da.SelectCommand = sqlCommand;
                da.Fill(dsPrivileges);
                da.Dispose();
            }
            if (isSQLiteDB)
            {
                // Columns by index: 0 appID, 1 UserName, 2 UserSid. Each remaining row with a
                // matching AppID can become one rule.
                sqlCommandSQLite = new SQLiteCommand("select distinct appID, UserName, UserSid from Permissions", mySQLiteConnection);
            }
            else
            {
                sqlCommand = new SqlCommand("select appID, UserName, UserSid from Permissions", myConnection);
            }
            if (isSQLiteDB)
            {
                daSQLite = new SQLiteDataAdapter(sqlCommandSQLite);
                daSQLite.Fill(dsPermissions);
                daSQLite.Dispose();
            }
            else
            {
                da.SelectCommand = sqlCommand;
                da.Fill(dsPermissions);
                da.Dispose();
            }
            if (isSQLiteDB)
            {
                // Columns by index: 0 appID, 1 FirstLaunchTime, 2 LastLaunchTime, 3
                // NumberOfLaunches, 4 NumberOfPMLaunches, 5 UserSid; read by GetDescription and by
                // the ApplicationCounters loop.
                sqlCommandSQLite = new SQLiteCommand("select distinct appID, FirstLaunchTime, LastLaunchTime, NumberOfLaunches, NumberOfPMLaunches, UserSid from ApplicationCounters", mySQLiteConnection);
            }
            else
            {
                sqlCommand = new SqlCommand("select appID, FirstLaunchTime, LastLaunchTime, NumberOfLaunches, NumberOfPMLaunches, UserSid from ApplicationCounters", myConnection);
            }
            if (isSQLiteDB)
            {
                daSQLite = new SQLiteDataAdapter(sqlCommandSQLite);
                daSQLite.Fill(dsCtrs);
                daSQLite.Dispose();
            }
            else
            {
                da.SelectCommand = sqlCommand;
                da.Fill(dsCtrs);
                da.Dispose();
            }
            // The four masks are only echoed here and applied per row below; an empty string means
            // no filter. A null mask throws at this Length check, which lies outside any try
            // block.
            if (maskRulesOnlyFilter.Length > 0)
            {
                TBConsole.AppendText(Environment.NewLine + "Creating Rules ONLY for CompanyName(s): " + maskRulesOnlyFilter);
                TBConsole.Update();
            }
            if (maskRulesOnlyAppsFilter.Length > 0)
            {
                TBConsole.AppendText(Environment.NewLine + "Creating Rules ONLY for Application(s): " + maskRulesOnlyAppsFilter);
                TBConsole.Update();
            }
            if (maskFilter.Length > 0)
            {
                TBConsole.AppendText(Environment.NewLine + "Filtering based on CompanyName(s): " + maskFilter);
                TBConsole.Update();
            }
            if (maskApps.Length > 0)
            {
                TBConsole.AppendText(Environment.NewLine + "Filtering based on Application(s): " + maskApps);
                TBConsole.Update();
            }
            try
            {
                // Nested scan of every application row against every permission row, so work grows
                // with their product: 200 applications and 500 permission rows mean 100,000
                // comparisons.
                for (i = 0; i <= dsMyMachine.Tables[0].Rows.Count - 1; i++)
                {
                    for (ii = 0; ii <= dsPermissions.Tables[0].Rows.Count - 1; ii++)
                    {
                        // string.Compare without options is case-sensitive and culture-aware; only
                        // an exact AppID match goes on to filtering.
                        if (string.Compare(dsMyMachine.Tables[0].Rows[i].ItemArray[0].ToString(), dsPermissions.Tables[0].Rows[ii].ItemArray[0].ToString()) == 0)
                        {
                            // An only-apps mask takes priority: when maskRulesOnlyAppsFilter is
                            // set, maskApps is ignored and the row is excluded unless its path
                            // contains one of the listed parts.
                            if (maskRulesOnlyAppsFilter.Length == 0)
                            {
                                if (maskApps.Length == 0)
                                {
                                    // Reset for each pair, so a previous row's exclusion never
                                    // carries over.
                                    excludeapps = false;
                                }
                                else
                                {
                                    // Column 1 is FullPathName, so a mask part matches anywhere in
                                    // the path, folder names included: "temp" excludes
                                    // "c:\temp\setup.exe".
                                    excludeapps = ExcludeApplication(dsMyMachine.Tables[0].Rows[i].ItemArray[1].ToString(), maskApps, TBConsole);
                                }
                            }
                            else
                            {
                                // The include result is inverted below: a path with a match is
                                // kept and any other is excluded. With mask "office+reader",
                                // "c:\program files\office\winword.exe" is kept and
                                // "c:\tools\x.exe" is skipped.
                                excludeapps = IncludeApplication(dsMyMachine.Tables[0].Rows[i].ItemArray[1].ToString(), maskRulesOnlyAppsFilter);
                                if (!excludeapps)
                                {
                                    excludeapps = true;
                                }
                                else
                                {
                                    excludeapps = false;
                                }

                            }
                            // Same priority for companies: maskRulesOnlyFilter, when set, replaces
                            // maskFilter; both test column 4, CompanyName.
                            if (maskRulesOnlyFilter.Length == 0)
                            {
                                if (maskFilter.Length == 0)
                                {
                                    excludeappcompany = false;
                                }
                                else
                                {
                                    excludeappcompany = ExcludeCompany(dsMyMachine.Tables[0].Rows[i].ItemArray[4].ToString(), maskFilter);
                                }
                            }
                            else
                            {
                                // An empty CompanyName matches only a mask that has an empty part,
                                // so unsigned entries are dropped by a plain only-company mask
                                // such as "microsoft".
                                excludeappcompany = IncludeCompany(dsMyMachine.Tables[0].Rows[i].ItemArray[4].ToString(), maskRulesOnlyFilter);
                                if (!excludeappcompany)
                                {
                                    excludeappcompany = true;
                                }
                                else
                                {
                                    excludeappcompany = false;
                                }
                            }
                            
                            // Exclusion depends only on the application row, so break leaves the
                            // permission loop and moves to the next application rather than
                            // testing its other permission rows.
                            if (excludeappcompany || excludeapps)
                            {
                                break;
                            }
                            try
                            {
                                // Permission rows whose UserName is empty or DBNull (which
                                // ToString turns into an empty string) produce no rule and are not
                                // counted.
                                if (!string.IsNullOrEmpty(dsPermissions.Tables[0].Rows[ii].ItemArray[1].ToString()))
                                {
                                    mypos++;
                                    writer.WriteStartElement("ApplicationSecurity");

                                    // Every rule carries this same fixed clsid; only uid differs
                                    // between rules.
                                    writer.WriteAttributeString("clsid", "{D04A8DF0-6FC3-4380-BD60-54FA90068559}");
                                    
                                    string RuleCompanyName = dsMyMachine.Tables[0].Rows[i].ItemArray[4].ToString();
                                    // RuleProductName is read from column 6, OriginalFilename, not
                                    // from column 5, so the name attribute uses the file's
                                    // original name.
                                    string RuleProductName = dsMyMachine.Tables[0].Rows[i].ItemArray[6].ToString();
                                    string strRemove;
                                    // Strips a trailing resource suffix in all-lower or all-upper
                                    // case. EndsWith already guarantees the last four characters,
                                    // so the anchored regex removes exactly those:
                                    // "shell32.dll.mui" becomes "shell32.dll". A mixed-case ".Mui"
                                    // is kept.
                                    if (RuleProductName.EndsWith(".mui"))
                                    {
                                        strRemove = System.Text.RegularExpressions.Regex.Replace(RuleProductName, ".mui$", "");
                                        RuleProductName = strRemove;
                                    }
                                    if (RuleProductName.EndsWith(".MUI"))
                                    {
                                        strRemove = System.Text.RegularExpressions.Regex.Replace(RuleProductName, ".MUI$", "");
                                        RuleProductName = strRemove;
                                    }
                                    // These fallbacks keep either half of the name from being
                                    // empty: a row with no company and no original filename and
                                    // path "c:\a\b.exe" gets the name "Unsigned-c:\a\b.exe".
                                    if (RuleCompanyName.Length == 0)
                                    {
                                        RuleCompanyName = "Unsigned";
                                    }
                                    if (RuleProductName.Length == 0)
                                    {
                                        RuleProductName = dsMyMachine.Tables[0].Rows[i].ItemArray[1].ToString();
                                    }
                                    writer.WriteAttributeString("name", RuleCompanyName + "-" + RuleProductName);
                                    // GetDescription returns text built from the last counter row
                                    // with this AppID, or null when there is none.
                                    myDescription = GetDescription(dsMyMachine.Tables[0].Rows[i].ItemArray[0].ToString(), dsCtrs);
                                    writer.WriteAttributeString("description", myDescription);
                                    // A fresh GUID per rule, so two runs over the same data give
                                    // different uid values.
                                    writer.WriteAttributeString("uid", "{" + Guid.NewGuid().ToString() + "}");

                                    writer.WriteStartElement("Properties");
                                    // Case-sensitive substring test on the path; for these rows,
                                    // source repeats the command line, which the args attribute
                                    // below also carries.
                                    if(dsMyMachine.Tables[0].Rows[i].ItemArray[1].ToString().Contains("pminstax.exe"))
                                    {
                                     	writer.WriteAttributeString("type", "ACTIVEX");
                                        writer.WriteAttributeString("source", dsMyMachine.Tables[0].Rows[i].ItemArray[2].ToString());
								    }
                                    else
                                    {
                                        writer.WriteAttributeString("type", "PATH");
                                    }
                                    // These attributes copy columns 0 to 9 in table order and use
                                    // the stored values, not the adjusted RuleCompanyName or
                                    // RuleProductName, so an empty CompanyName stays empty here.
                                    writer.WriteAttributeString("AppID", dsMyMachine.Tables[0].Rows[i].ItemArray[0].ToString());
                                    writer.WriteAttributeString("program", dsMyMachine.Tables[0].Rows[i].ItemArray[1].ToString());
                                    writer.WriteAttributeString("args", dsMyMachine.Tables[0].Rows[i].ItemArray[2].ToString());
                                    writer.WriteAttributeString("CertificatePublisher", dsMyMachine.Tables[0].Rows[i].ItemArray[3].ToString());
                                    writer.WriteAttributeString("CompanyName", dsMyMachine.Tables[0].Rows[i].ItemArray[4].ToString());
                                    writer.WriteAttributeString("ProductName", dsMyMachine.Tables[0].Rows[i].ItemArray[5].ToString());
                                    writer.WriteAttributeString("OriginalFilename", dsMyMachine.Tables[0].Rows[i].ItemArray[6].ToString());
                                    writer.WriteAttributeString("ProductVersion", dsMyMachine.Tables[0].Rows[i].ItemArray[7].ToString());
                                    writer.WriteAttributeString("FileVersion", dsMyMachine.Tables[0].Rows[i].ItemArray[8].ToString());
                                    // The stored text gets a "0x" prefix: a stored "ab12" becomes
                                    // "0xab12", and an empty hash gives just "0x".
                                    writer.WriteAttributeString("Hash", "0x" + dsMyMachine.Tables[0].Rows[i].ItemArray[9].ToString());                   
                                    // Permissions holds one Group for this permission row; the two
                                    // end calls below close Group and then Permissions, leaving
                                    // Properties open for the privilege and counter children.
                                    writer.WriteStartElement("Permissions");
                                    writer.WriteStartElement("Group");
                                    writer.WriteAttributeString("name", dsPermissions.Tables[0].Rows[ii].ItemArray[1].ToString());
                                    if (!string.IsNullOrEmpty(dsPermissions.Tables[0].Rows[ii].ItemArray[1].ToString()))
                                    {
                                        writer.WriteAttributeString("sid", dsPermissions.Tables[0].Rows[ii].ItemArray[2].ToString());
                                    }
                                    writer.WriteFullEndElement();
                                    writer.WriteFullEndElement();
                                    // Each matching privilege row writes its own Privileges
                                    // element holding at most one Privilege, so an application
                                    // with two privileges gets two sibling Privileges elements
                                    // under Properties.
                                    for (iii = 0; iii <= dsPrivileges.Tables[0].Rows.Count - 1; iii++)
                                        {
                                            if (string.Compare(dsMyMachine.Tables[0].Rows[i].ItemArray[0].ToString(), dsPrivileges.Tables[0].Rows[iii].ItemArray[0].ToString()) == 0)
                                            {
                                                writer.WriteStartElement("Privileges");
                                                // The inner catch logs and falls through, so the end
                                                // call after it still closes Privileges and the
                                                // element nesting stays balanced.
                                                try
                                                {
                                                    // A row with an empty ShortName still leaves an
                                                    // empty Privileges element.
                                                    if (!string.IsNullOrEmpty(dsPrivileges.Tables[0].Rows[iii].ItemArray[1].ToString()))
                                                    {
                                                        writer.WriteStartElement("Privilege");
                                                        writer.WriteAttributeString("name", dsPrivileges.Tables[0].Rows[iii].ItemArray[1].ToString());
                                                        writer.WriteFullEndElement();
                                                    }
                                                }
                                                catch (Exception ex)
                                                {

                                                    TBConsole.AppendText(Environment.NewLine + ex.Message);
                                                    
                                                }
                                                 writer.WriteFullEndElement();
                                        }
                                    }
                                    z = 0;
                                    // Unlike GetDescription, which keeps only the last match, this
                                    // writes one ApplicationCounters element for every matching
                                    // counter row, with the values as stored.
                                    for (z = 0; z <= dsCtrs.Tables[0].Rows.Count - 1; z++)
                                        {
                                            if (string.Compare(dsMyMachine.Tables[0].Rows[i].ItemArray[0].ToString(), dsCtrs.Tables[0].Rows[z].ItemArray[0].ToString()) == 0)
                                            {

                                                //Add an element for writing the data into
                                                writer.WriteStartElement("ApplicationCounters");
                                                writer.WriteAttributeString("FirstLaunchTime", dsCtrs.Tables[0].Rows[z].ItemArray[1].ToString());
                                                writer.WriteAttributeString("LastLaunchTime", dsCtrs.Tables[0].Rows[z].ItemArray[2].ToString());
                                                writer.WriteAttributeString("NumberOfLaunches", dsCtrs.Tables[0].Rows[z].ItemArray[3].ToString());
                                                writer.WriteAttributeString("NumberOfPMLaunches", dsCtrs.Tables[0].Rows[z].ItemArray[4].ToString());
                                                writer.WriteAttributeString("UserSid", dsCtrs.Tables[0].Rows[z].ItemArray[5].ToString());
                                                writer.WriteFullEndElement();
                                        }
                                    }
                                // These two calls close Properties and ApplicationSecurity, in
                                // that order, inside the UserName check that opened them.
                                writer.WriteFullEndElement();

                                writer.WriteFullEndElement();
                                }
                            }
                            catch (Exception ex)
                            {
                                // Errors for one permission row are logged and the loops continue
                                // with the next row; mypos was already incremented if the failure
                                // came after the rule was started.
                                TBConsole.AppendText(Environment.NewLine + "Failure acquiring State Data");
                                TBConsole.AppendText(Environment.NewLine + ex.Message);
                                TBConsole.Update();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches anything thrown outside the per-row try; processing stops at that point
                // but the count line below is still written.
                TBConsole.AppendText(Environment.NewLine + ex.Message);
            }

            // Increment clamps at the bar's Maximum, so this never overshoots.
            rulesProgressBar.Increment(95);
            // mypos counts opened ApplicationSecurity elements, including any whose writing later
            // failed.
            TBConsole.AppendText(Environment.NewLine + mypos + " Rules Created.");
            TBConsole.Update();
        }
        /// <summary>
        /// Same rule building as getRule, but the loop rows come from the Processes table, whose
        /// primary key is FullPathName and whose text insertProcessesDB lowercased. That gives one
        /// candidate row per distinct lowercased path, and rule names, companies and mask tests all
        /// see lowercase text. The joins to Permissions, Privileges and ApplicationCounters still
        /// go by AppID, which Processes keeps as given.
        /// </summary>
        public void getDeDupedRules(String maskFilter, String maskApps, String maskRulesOnlyFilter, String maskRulesOnlyAppsFilter, XmlTextWriter writer, string ComputerName, TextBox TBConsole, ProgressBar rulesProgressBar)
        {
            int mypos = 0;
            int i = 0;
            int ii = 0;
            int iii = 0;
            int z = 0;
            bool excludeappcompany = false;
            bool excludeapps = false;
            SqlCommand sqlCommand = null;
            SQLiteCommand sqlCommandSQLite = null;
            string myDescription = null;

            TBConsole.AppendText(Environment.NewLine + "Consolidating Rules.");
            TBConsole.Update();
            // Adds 10 to the bar; the final Increment(95) clamps at Maximum.
            rulesProgressBar.Increment(10);

            SQLiteDataAdapter daSQLite = new SQLiteDataAdapter();
            SqlDataAdapter da = new SqlDataAdapter();
            DataSet dsApplications = new DataSet();
            DataSet dsMyMachine = new DataSet();
            DataSet dsPermissions = new DataSet();
            DataSet dsPrivileges = new DataSet();
            DataSet dsCtrs = new DataSet();
            
            if (isSQLiteDB)
            {
                sqlCommandSQLite = new SQLiteCommand("select * from Applications", mySQLiteConnection);
            }
            else
            {
                // Returns before any query when no SQLite session is open; only the opening
                // console line has been written.
                return;
            }
            if (isSQLiteDB)
            {
                daSQLite.SelectCommand = sqlCommandSQLite;
                daSQLite.Fill(dsApplications);
                daSQLite.Dispose();
            }
            else
            {
                da.SelectCommand = sqlCommand;
                da.Fill(dsApplications);
                da.Dispose();
            }

            if (isSQLiteDB)
            {
                // Processes has the same ten columns in the same order as Applications, so the
                // index reads below work unchanged: 1 is FullPathName, 4 CompanyName, 6
                // OriginalFilename, 9 Hash.
                sqlCommandSQLite = new SQLiteCommand("select * from Processes", mySQLiteConnection);
            }
            else
            {
                sqlCommand = new SqlCommand("select * from Processes", myConnection);
            }
            if (isSQLiteDB)
            {
                daSQLite = new SQLiteDataAdapter(sqlCommandSQLite);
                daSQLite.Fill(dsMyMachine);
                daSQLite.Dispose();
            }
            else
            {
                da.SelectCommand = sqlCommand;
                da.Fill(dsMyMachine);
                da.Dispose();
            }
            if (isSQLiteDB)
            {
                // Same distinct reads as getRule, so duplicate rows from the keyless tables
                // collapse before the join.
                sqlCommandSQLite = new SQLiteCommand("select distinct appID, ShortName, ShortDescription from Privileges", mySQLiteConnection);
            }
            else
            {
                sqlCommand = new SqlCommand("select appID, ShortName, ShortDescription from Privileges", myConnection);
            }
            if (isSQLiteDB)
            {
                daSQLite = new SQLiteDataAdapter(sqlCommandSQLite);
                daSQLite.Fill(dsPrivileges);
                daSQLite.Dispose();
            }
            else
            {
                da.SelectCommand = sqlCommand;
                da.Fill(dsPrivileges);
                da.Dispose();
            }
            if (isSQLiteDB)
            {
                sqlCommandSQLite = new SQLiteCommand("select distinct appID, UserName, UserSid from Permissions", mySQLiteConnection);
            }
            else
            {
                sqlCommand = new SqlCommand("select appID, UserName, UserSid from Permissions", myConnection);
            }
            if (isSQLiteDB)
            {
                daSQLite = new SQLiteDataAdapter(sqlCommandSQLite);
                daSQLite.Fill(dsPermissions);
                daSQLite.Dispose();
            }
            else
            {
                da.SelectCommand = sqlCommand;
                da.Fill(dsPermissions);
                da.Dispose();
            }
            if (isSQLiteDB)
            {
                sqlCommandSQLite = new SQLiteCommand("select distinct appID, FirstLaunchTime, LastLaunchTime, NumberOfLaunches, NumberOfPMLaunches, UserSid from ApplicationCounters", mySQLiteConnection);
            }
            else
            {
                sqlCommand = new SqlCommand("select appID, FirstLaunchTime, LastLaunchTime, NumberOfLaunches, NumberOfPMLaunches, UserSid from ApplicationCounters", myConnection);
            }
            if (isSQLiteDB)
            {
                daSQLite = new SQLiteDataAdapter(sqlCommandSQLite);
                daSQLite.Fill(dsCtrs);
                daSQLite.Dispose();
            }
            else
            {
                da.SelectCommand = sqlCommand;
                da.Fill(dsCtrs);
                da.Dispose();
            }
            if (maskRulesOnlyFilter.Length > 0)
            {
                TBConsole.AppendText(Environment.NewLine + "Creating Rules ONLY for CompanyName(s): " + maskRulesOnlyFilter);
                TBConsole.Update();
            }
            if (maskRulesOnlyAppsFilter.Length > 0)
            {
                TBConsole.AppendText(Environment.NewLine + "Creating Rules ONLY for Application(s): " + maskRulesOnlyAppsFilter);
                TBConsole.Update();
            }
            if (maskFilter.Length > 0)
            {
                TBConsole.AppendText(Environment.NewLine + "Filtering based on CompanyName(s): " + maskFilter);
                TBConsole.Update();
            }
            if (maskApps.Length > 0)
            {
                TBConsole.AppendText(Environment.NewLine + "Filtering based on Application(s): " + maskApps);
                TBConsole.Update();
            }
            try
            {
                for (i = 0; i <= dsMyMachine.Tables[0].Rows.Count - 1; i++)
                {
                    for (ii = 0; ii <= dsPermissions.Tables[0].Rows.Count - 1; ii++)
                    {
                        // AppID in Processes is not lowercased, so this case-sensitive compare
                        // matches Permissions rows stored with the same AppID text.
                        if (string.Compare(dsMyMachine.Tables[0].Rows[i].ItemArray[0].ToString(), dsPermissions.Tables[0].Rows[ii].ItemArray[0].ToString()) == 0)
                        {
                            if (maskRulesOnlyAppsFilter.Length == 0)
                            {
                                if (maskApps.Length == 0)
                                {
                                    excludeapps = false;
                                }
                                else
                                {
                                    // ExcludeApplication lowercases both sides, so mixed-case mask
                                    // parts still match the already-lowercase path.
                                    excludeapps = ExcludeApplication(dsMyMachine.Tables[0].Rows[i].ItemArray[1].ToString(), maskApps, TBConsole);
                                }
                            }
                            else
                            {
                                excludeapps = IncludeApplication(dsMyMachine.Tables[0].Rows[i].ItemArray[1].ToString(), maskRulesOnlyAppsFilter);
                                if (!excludeapps)
                                {
                                    excludeapps = true;
                                }
                                else
                                {
                                    excludeapps = false;
                                }

                            }
                            if (maskRulesOnlyFilter.Length == 0)
                            {
                                if (maskFilter.Length == 0)
                                {
                                    excludeappcompany = false;
                                }
                                else
                                {
                                    excludeappcompany = ExcludeCompany(dsMyMachine.Tables[0].Rows[i].ItemArray[4].ToString(), maskFilter);
                                }
                            }
                            else
                            {
                                excludeappcompany = IncludeCompany(dsMyMachine.Tables[0].Rows[i].ItemArray[4].ToString(), maskRulesOnlyFilter);
                                if (!excludeappcompany)
                                {
                                    excludeappcompany = true;
                                }
                                else
                                {
                                    excludeappcompany = false;
                                }
                            }
                            
                            if (excludeappcompany || excludeapps)
                            {
                                // Break skips the rest of this application's permission rows, as
                                // in getRule.
                                break;
                            }
                            try
                            {
                                if (!string.IsNullOrEmpty(dsPermissions.Tables[0].Rows[ii].ItemArray[1].ToString()))
                                {
                                    mypos++;
                                    writer.WriteStartElement("ApplicationSecurity");

                                    writer.WriteAttributeString("clsid", "{D04A8DF0-6FC3-4380-BD60-54FA90068559}");
                                    
                                    string RuleCompanyName = dsMyMachine.Tables[0].Rows[i].ItemArray[4].ToString();
                                    string RuleProductName = dsMyMachine.Tables[0].Rows[i].ItemArray[6].ToString();
                                    string strRemove;
                                    // OriginalFilename is stored lowercase in Processes, so this
                                    // lowercase branch is the one that strips the suffix:
                                    // "comctl32.dll.mui" becomes "comctl32.dll".
                                    if (RuleProductName.EndsWith(".mui"))
                                    {
                                        strRemove = System.Text.RegularExpressions.Regex.Replace(RuleProductName, ".mui$", "");
                                        RuleProductName = strRemove;
                                    }
                                    if (RuleProductName.EndsWith(".MUI"))
                                    {
                                        strRemove = System.Text.RegularExpressions.Regex.Replace(RuleProductName, ".MUI$", "");
                                        RuleProductName = strRemove;
                                    }
                                    if (RuleCompanyName.Length == 0)
                                    {
                                        // Processes stores lowercase company names, so the name
                                        // attribute is lowercase apart from this "Unsigned"
                                        // fallback.
                                        RuleCompanyName = "Unsigned";
                                    }
                                    if (RuleProductName.Length == 0)
                                    {
                                        RuleProductName = dsMyMachine.Tables[0].Rows[i].ItemArray[1].ToString();
                                    }
                                    writer.WriteAttributeString("name", RuleCompanyName + "-" + RuleProductName);
                                    myDescription = GetDescription(dsMyMachine.Tables[0].Rows[i].ItemArray[0].ToString(), dsCtrs);
                                    writer.WriteAttributeString("description", myDescription);
                                    writer.WriteAttributeString("uid", "{" + Guid.NewGuid().ToString() + "}");

                                    writer.WriteStartElement("Properties");
                                    // The path is lowercase here, so "pminstax.exe" matches
                                    // whatever case the path had before insertProcessesDB.
                                    if(dsMyMachine.Tables[0].Rows[i].ItemArray[1].ToString().Contains("pminstax.exe"))
                                    {
                                     	writer.WriteAttributeString("type", "ACTIVEX");
                                        writer.WriteAttributeString("source", dsMyMachine.Tables[0].Rows[i].ItemArray[2].ToString());
								    }
                                    else
                                    {
                                        writer.WriteAttributeString("type", "PATH");
                                    }
                                    writer.WriteAttributeString("AppID", dsMyMachine.Tables[0].Rows[i].ItemArray[0].ToString());
                                    writer.WriteAttributeString("program", dsMyMachine.Tables[0].Rows[i].ItemArray[1].ToString());
                                    writer.WriteAttributeString("args", dsMyMachine.Tables[0].Rows[i].ItemArray[2].ToString());
                                    writer.WriteAttributeString("CertificatePublisher", dsMyMachine.Tables[0].Rows[i].ItemArray[3].ToString());
                                    writer.WriteAttributeString("CompanyName", dsMyMachine.Tables[0].Rows[i].ItemArray[4].ToString());
                                    writer.WriteAttributeString("ProductName", dsMyMachine.Tables[0].Rows[i].ItemArray[5].ToString());
                                    writer.WriteAttributeString("OriginalFilename", dsMyMachine.Tables[0].Rows[i].ItemArray[6].ToString());
                                    writer.WriteAttributeString("ProductVersion", dsMyMachine.Tables[0].Rows[i].ItemArray[7].ToString());
                                    writer.WriteAttributeString("FileVersion", dsMyMachine.Tables[0].Rows[i].ItemArray[8].ToString());
                                    // Hash was lowercased on insert, so any hex letters appear in
                                    // lowercase after "0x".
                                    writer.WriteAttributeString("Hash", "0x" + dsMyMachine.Tables[0].Rows[i].ItemArray[9].ToString());                   
                                    writer.WriteStartElement("Permissions");
                                    writer.WriteStartElement("Group");
                                    writer.WriteAttributeString("name", dsPermissions.Tables[0].Rows[ii].ItemArray[1].ToString());
                                    if (!string.IsNullOrEmpty(dsPermissions.Tables[0].Rows[ii].ItemArray[1].ToString()))
                                    {
                                        writer.WriteAttributeString("sid", dsPermissions.Tables[0].Rows[ii].ItemArray[2].ToString());
                                    }
                                    writer.WriteFullEndElement();
                                    writer.WriteFullEndElement();
                                    // Privileges and counters are matched by AppID, so several
                                    // Processes rows sharing one AppID each get that AppID's full
                                    // set of privileges and counters.
                                    for (iii = 0; iii <= dsPrivileges.Tables[0].Rows.Count - 1; iii++)
                                        {
                                            if (string.Compare(dsMyMachine.Tables[0].Rows[i].ItemArray[0].ToString(), dsPrivileges.Tables[0].Rows[iii].ItemArray[0].ToString()) == 0)
                                            {
                                                writer.WriteStartElement("Privileges");
                                                try
                                                {
                                                    if (!string.IsNullOrEmpty(dsPrivileges.Tables[0].Rows[iii].ItemArray[1].ToString()))
                                                    {
                                                        writer.WriteStartElement("Privilege");
                                                        writer.WriteAttributeString("name", dsPrivileges.Tables[0].Rows[iii].ItemArray[1].ToString());
                                                        writer.WriteFullEndElement();
                                                    }
                                                }
                                                catch (Exception ex)
                                                {

                                                    TBConsole.AppendText(Environment.NewLine + ex.Message);
                                                    
                                                }
                                                 writer.WriteFullEndElement();
                                        }
                                    }
                                    z = 0;
                                    for (z = 0; z <= dsCtrs.Tables[0].Rows.Count - 1; z++)
                                        {
                                            if (string.Compare(dsMyMachine.Tables[0].Rows[i].ItemArray[0].ToString(), dsCtrs.Tables[0].Rows[z].ItemArray[0].ToString()) == 0)
                                            {

                                                //Add an element for writing the data into
                                                writer.WriteStartElement("ApplicationCounters");
                                                writer.WriteAttributeString("FirstLaunchTime", dsCtrs.Tables[0].Rows[z].ItemArray[1].ToString());
                                                writer.WriteAttributeString("LastLaunchTime", dsCtrs.Tables[0].Rows[z].ItemArray[2].ToString());
                                                writer.WriteAttributeString("NumberOfLaunches", dsCtrs.Tables[0].Rows[z].ItemArray[3].ToString());
                                                writer.WriteAttributeString("NumberOfPMLaunches", dsCtrs.Tables[0].Rows[z].ItemArray[4].ToString());
                                                writer.WriteAttributeString("UserSid", dsCtrs.Tables[0].Rows[z].ItemArray[5].ToString());
                                                writer.WriteFullEndElement();
                                        }
                                    }
                                // Closes Properties; the next call closes ApplicationSecurity, in
                                // the same order as getRule.
                                writer.WriteFullEndElement();

                                writer.WriteFullEndElement();
                                }
                            }
                            catch (Exception ex)
                            {
                                // Per-row failures are logged and the loops continue with the next
                                // permission row.
                                TBConsole.AppendText(Environment.NewLine + "Failure acquiring State Data");
                                TBConsole.AppendText(Environment.NewLine + ex.Message);
                                TBConsole.Update();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TBConsole.AppendText(Environment.NewLine + ex.Message);
            }

            rulesProgressBar.Increment(95);
            // The count includes every ApplicationSecurity element opened, as in getRule.
            TBConsole.AppendText(Environment.NewLine + mypos + " Rules Created.");
            TBConsole.Update();
        }


        /// <summary>
        /// Scans every counter row and rebuilds the text on each AppID match, so the last matching
        /// row wins; with no match it returns null. A row ("7", "t1", "t2", "3", "1", "u1") gives
        /// "FirstLaunchTime: t1; LastLaunchTime:t2; NumberOfLaunches: 3; NumberOfPMLaunches: 1;
        /// UserSid: u1".
        /// </summary>
        public string GetDescription(string AppID, DataSet dsCtrs)
        {

            int z = 0;
            string myDescription = null;

            z = 0;

            for (z = 0; z <= dsCtrs.Tables[0].Rows.Count - 1; z++)
            {
                // Case-sensitive exact match on AppID, the same test the rule builders use.
                if (string.Compare(AppID, dsCtrs.Tables[0].Rows[z].ItemArray[0].ToString()) == 0)
                {
                    myDescription = "FirstLaunchTime: " + dsCtrs.Tables[0].Rows[z].ItemArray[1].ToString() + "; ";
                    myDescription = myDescription + "LastLaunchTime:" + dsCtrs.Tables[0].Rows[z].ItemArray[2].ToString() + "; ";
                    myDescription = myDescription + "NumberOfLaunches: " + dsCtrs.Tables[0].Rows[z].ItemArray[3].ToString() + "; ";
                    myDescription = myDescription + "NumberOfPMLaunches: " + dsCtrs.Tables[0].Rows[z].ItemArray[4].ToString() + "; ";
                    myDescription = myDescription + "UserSid: " + dsCtrs.Tables[0].Rows[z].ItemArray[5].ToString();
                }
            }
            return myDescription;
        }
        
        /// <summary>
        /// Returns true when the lowercased name contains any '+'-separated part of the lowercased
        /// mask. With mask "Setup+Temp" and path "C:\Temp\tool.exe", the parts are "setup" and
        /// "temp" and the second matches. An empty part, as from "a++b" or a trailing '+', matches
        /// every name because Contains("") is true. TBConsole is not used.
        /// </summary>
        public Boolean ExcludeApplication(string AppNameCheck, string AppExcludes, TextBox TBConsole)
        {
            Boolean bolexclude = false;
            var _appname = AppNameCheck.ToLower();
            var _appexclude = AppExcludes.ToLower();
            // Split keeps empty entries and parts are not trimmed, so a part " temp" with a
            // leading space matches only text that contains that space.
            string[] myexcludes = _appexclude.Split("+".ToCharArray());
            foreach (string str in myexcludes)
            {
                bolexclude = _appname.ToString().Contains(str);
                if (bolexclude)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Same substring test as ExcludeApplication, applied to a company name: mask "microsoft"
        /// excludes "Microsoft Corporation". Lowercasing uses the current culture.
        /// </summary>
        public Boolean ExcludeCompany(string CompanyNameCheck, string CompanyExcludes)
        {
            Boolean bolexclude = false;
            var _companyname = CompanyNameCheck.ToLower();
            var _companyexclude = CompanyExcludes.ToLower();
            string[] myexcludes = _companyexclude.Split("+".ToCharArray());
            foreach (string str in myexcludes)
            {
                bolexclude = _companyname.ToString().Contains(str);
                if (bolexclude)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Same test as ExcludeCompany; the rule builders invert its result, so true here means the
        /// company is kept. An empty part in the mask keeps every company.
        /// </summary>
        public Boolean IncludeCompany(string CompanyNameCheck, string CompanyIncludes)
        {
            Boolean bolinclude = false;
            var _companyname = CompanyNameCheck.ToLower();
            var _companyinclude = CompanyIncludes.ToLower();
            string[] myincludes = _companyinclude.Split("+".ToCharArray());
            foreach (string str in myincludes)
            {
                bolinclude = _companyname.ToString().Contains(str);
                if (bolinclude)
                {
                    return true;
                }
            }
                return false;
        }
        /// <summary>
        /// Substring test of the lowercased path against each '+' part of the include mask; callers
        /// invert the result to get their exclude flag.
        /// </summary>
        public Boolean IncludeApplication(string ApplicationNameCheck, string ApplicationIncludes)
        {
            Boolean bolinclude = false;
            var _applicationname = ApplicationNameCheck.ToLower();
            var _applicationexclude = ApplicationIncludes.ToLower();
            string[] myincludes = _applicationexclude.Split("+".ToCharArray());
            foreach (string str in myincludes)
            {
                bolinclude = _applicationname.ToString().Contains(str);
                if (bolinclude)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Returns true without touching the database or any field.
        /// </summary>
        public Boolean RestoreAppData()
        {
            return true; 
        }
        /// <summary>
        /// Opens or creates PBDAutoRules.db in autoGenDir and makes sure the five tables exist,
        /// inside one transaction. CREATE TABLE IF NOT EXISTS leaves existing tables and their rows
        /// as they are, so a later run adds to or replaces rows in the same file. On an open
        /// failure it logs and returns null; on a table failure it logs and still returns the open
        /// connection.
        /// </summary>
        public SQLiteConnection sqlMain(string autoGenDir, TextBox TBConsole)
        {
            int Result = 0;
            SQLiteConnection oSQLConnSQLite;
            // The path is joined with the platform's separator. Example: "C:\out" gives
            // "C:\out\PBDAutoRules.db", and "/tmp/out" gives "/tmp/out/PBDAutoRules.db".
            using (oSQLConnSQLite = new SQLiteConnection("Data Source=" + System.IO.Path.Combine(autoGenDir, "PBDAutoRules.db") + ";FailIfMissing=False"))
            {
                Result++;
            }
            try
            {
                // FailIfMissing=False in the connection string lets Open create the file when it
                // is absent; other open problems raise SQLiteException, which is logged before
                // null is returned.
                oSQLConnSQLite.Open();
            }
            catch (SQLiteException ex)
            {
                TBConsole.AppendText(Environment.NewLine + "Database error:" + Environment.NewLine + ex.Message);
                return null;
            }
            using (SQLiteCommand myCommand = new SQLiteCommand())
            {
                // One command object is reused for all five statements by changing only
                // CommandText.
                myCommand.Connection = oSQLConnSQLite;

                //You can use Transactions to speed up inserting (and selecting) many 
                //records in a single query.
                SQLiteTransaction myTransaction = oSQLConnSQLite.BeginTransaction();

                try
                {
                    //CREATE A TABLE
                    myCommand.CommandText = "CREATE TABLE IF NOT EXISTS Applications (AppID TEXT PRIMARY KEY, FullPathName TEXT,CommandLine TEXT, CertificatePublisher TEXT, CompanyName TEXT, ProductName TEXT, OriginalFilename TEXT, ProductVersion TEXT, FileVersion TEXT, Hash TEXT)";
                    // Applications is keyed by AppID, so insertApplicationsDB's REPLACE keeps one
                    // row per AppID.
                    myCommand.ExecuteNonQuery();

                    // Permissions, Privileges and ApplicationCounters have no key, so REPLACE into
                    // them only inserts and the readers rely on select distinct.
                    myCommand.CommandText = "CREATE TABLE IF NOT EXISTS Permissions (AppID TEXT, UserName TEXT, UserSid TEXT)";
                    myCommand.ExecuteNonQuery();

                    myCommand.CommandText = "CREATE TABLE IF NOT EXISTS Privileges (AppID TEXT, ShortName TEXT, ShortDescription TEXT)";
                    myCommand.ExecuteNonQuery();

                    myCommand.CommandText = "CREATE TABLE IF NOT EXISTS ApplicationCounters (AppID TEXT, FirstLaunchTime TEXT, LastLaunchTime TEXT, NumberOfLaunches TEXT, NumberOfPMLaunches TEXT, UserSid TEXT)";
                    myCommand.ExecuteNonQuery();

                    // Processes is keyed by FullPathName instead of AppID, which is how
                    // insertProcessesDB collapses rows to one per path.
                    myCommand.CommandText = "CREATE TABLE IF NOT EXISTS Processes (AppID TEXT, FullPathName TEXT PRIMARY KEY,CommandLine TEXT, CertificatePublisher TEXT, CompanyName TEXT, ProductName TEXT, OriginalFilename TEXT, ProductVersion TEXT, FileVersion TEXT, Hash TEXT)";
                    myCommand.ExecuteNonQuery();

                    // Commit runs only after all five statements succeed; if one throws, the catch
                    // logs the message and the commit is skipped.
                    myTransaction.Commit();
                }
                catch (SQLiteException ex)
                {
                    TBConsole.AppendText(Environment.NewLine + "Database error:" + Environment.NewLine + ex.Message);
                }
            }
            // Returned open even after a table failure; createDB stores it in mySQLiteConnection
            // for all later calls.
            return oSQLConnSQLite;
        }
    }

}
