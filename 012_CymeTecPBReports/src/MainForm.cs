/*
 * Drives the reporting window: it loads event records from an XML event document, or from a
 * database when the db setting is "yes", filters them through the form's controls, pages them into
 * a grid, and turns selected rows into rule XML or exclusion entries. A full refresh builds filter
 * dictionaries on the UI thread and passes them to a background thread, which fills _eventObjList
 * through SetEventList. That thread then marshals UpdateUI back to rebuild the combo boxes, the
 * date pickers and the grid page. Paging, and pressing Enter in the page-size box, only re-render
 * the cached list. _bIniting suppresses refreshes while combos are rebound, and _bARGMode swaps
 * both the queries and the grid row type. In auto-update mode two background threads reload the
 * database and local users until FormClosing sets _bShutDown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Xsl;
using System.IO;
using System.Threading;
using System.Xml.Linq;
using System.Security.Principal;

using CymeTec.GPO.Policy;

namespace CymeTec.PBReports
{   
    public partial class MainForm : Form             
    {
        /// <summary>
        /// Line break used when the detail pane text is assembled in dataGridView_SelectionChanged;
        /// a multi-line TextBox needs the carriage return as well as the line feed to start a new
        /// line.
        /// </summary>
        public static readonly string CRLF = "\r\n";
        /// <summary>
        /// Separator placed between each MsgData label constant and its value in the detail pane.
        /// </summary>
        public static readonly string SPACE = " ";
        /// <summary>
        /// Caption that DBThread puts on the update button while a timed database load runs; the
        /// button's own text is captured first and restored afterwards.
        /// </summary>
        private static readonly string BTNUPTXT = "* Updating *";
        /// <summary>
        /// Default stylesheet used by GenerateReport when the caller passes none; being a bare file
        /// name, it is resolved against the process's current directory.
        /// </summary>
        private static readonly string xlstFile = "PBReports.xsl";
        
        /// <summary>
        /// Lazily loads the event document on first access and caches it in _xDoc. RefreshData with
        /// a reset nulls the cache, so the next read reloads it from DocHelper.
        /// </summary>
        public XDocument XDoc
        {
            get
            {
                if (_xDoc == null)
                {
                    _xDoc = DocHelper.GetEventDoc();
                }
                return _xDoc;
            }
        }

        /// <summary>
        /// Read by PurgeDataBase so that a purge is refused while either the timed thread or the
        /// manual update button is loading the database.
        /// </summary>
        public bool IsUpdatingDB()
        {
            return _updatingDB;
        }

        public bool IsUpdatingLocalUserDB()
        {
            return _updatingLocalUser;
        }

        public DataGridView MainGridView
        {
            get { return dataGridView; }
        }

        public bool IsLocalDT()
        {
            return checkBoxUseLocalTime.Checked;
        }

        /// <summary>
        /// Maps upper-case privilege descriptions, as they appear in the database, to enum values.
        /// The map is built once on first access. Because Dictionary.Add throws on a repeated key,
        /// every description added here must be unique.
        /// </summary>
        public Dictionary<String, PrivilegesEnum> PrivEnumMap
        {
            get
            {
                if (_privEnumMap == null)
                {
                    _privEnumMap = new Dictionary<string, PrivilegesEnum>();
                    _privEnumMap.Add("CREATE A TOKEN OBJECT", PrivilegesEnum.SeCreateTokenPrivilege);
                    _privEnumMap.Add("REPLACE A PROCESS LEVEL TOKEN", PrivilegesEnum.SeAssignPrimaryTokenPrivilege);
                    _privEnumMap.Add("LOCK PAGES IN MEMORY", PrivilegesEnum.SeLockMemoryPrivilege);
                    _privEnumMap.Add("INCREASE QUOTAS", PrivilegesEnum.SeIncreaseQuotaPrivilege);
                    _privEnumMap.Add("ADD WORKSTATIONS TO A DOMAIN", PrivilegesEnum.SeMachineAccountPrivilege);
                    _privEnumMap.Add("ACT AS PART OF THE OPERATING SYSTEM", PrivilegesEnum.SeTcbPrivilege);
                    _privEnumMap.Add("MANAGE AUDITING AND SECURITY LOG", PrivilegesEnum.SeSecurityPrivilege);
                    _privEnumMap.Add("TAKE OWNERSHIP OF FILES OR OTHER OBJECTS", PrivilegesEnum.SeTakeOwnershipPrivilege);
                    _privEnumMap.Add("LOAD AND UNLOAD DEVICE DRIVERS", PrivilegesEnum.SeLoadDriverPrivilege);
                    _privEnumMap.Add("PROFILE SYSTEM PERFORMANCE", PrivilegesEnum.SeSystemProfilePrivilege);
                    _privEnumMap.Add("CHANGE THE SYSTEM TIME", PrivilegesEnum.SeSystemtimePrivilege);
                    _privEnumMap.Add("PROFILE SINGLE PROCESS", PrivilegesEnum.SeProfileSingleProcessPrivilege);
                    _privEnumMap.Add("INCREASE SCHEDULING PRIORITY", PrivilegesEnum.SeIncreaseBasePriorityPrivilege);
                    _privEnumMap.Add("CREATE A PAGEFILE", PrivilegesEnum.SeCreatePagefilePrivilege);
                    _privEnumMap.Add("CREATE PERMANENT SHARED OBJECTS", PrivilegesEnum.SeCreatePermanentPrivilege);
                    _privEnumMap.Add("BACK UP FILES AND DIRECTORIES", PrivilegesEnum.SeBackupPrivilege);
                    _privEnumMap.Add("RESTORE FILES AND DIRECTORIES", PrivilegesEnum.SeRestorePrivilege);
                    _privEnumMap.Add("SHUT DOWN THE SYSTEM", PrivilegesEnum.SeShutdownPrivilege);
                    _privEnumMap.Add("DEBUG PROGRAMS", PrivilegesEnum.SeDebugPrivilege);
                    _privEnumMap.Add("GENERATE SECURITY AUDITS", PrivilegesEnum.SeAuditPrivilege);
                    _privEnumMap.Add("MODIFY FIRMWARE ENVIRONMENT VALUES", PrivilegesEnum.SeSystemEnvironmentPrivilege);
                    _privEnumMap.Add("BYPASS TRAVERSE CHECKING", PrivilegesEnum.SeChangeNotifyPrivilege);
                    _privEnumMap.Add("FORCE SHUTDOWN FROM A REMOTE SYSTEM", PrivilegesEnum.SeRemoteShutdownPrivilege);
                    _privEnumMap.Add("REMOVE COMPUTER FROM DOCKING STATION", PrivilegesEnum.SeUndockPrivilege);
                    _privEnumMap.Add("SYNCHRONIZE DIRECTORY SERVICE DATA", PrivilegesEnum.SeSyncAgentPrivilege);
                    _privEnumMap.Add("ENABLE COMPUTER AND USER ACCOUNTS TO BE TRUSTED FOR DELEGATION", PrivilegesEnum.SeEnableDelegationPrivilege);
                    _privEnumMap.Add("MANAGE THE FILES ON A VOLUME", PrivilegesEnum.SeManageVolumePrivilege);
                    _privEnumMap.Add("IMPERSONATE A CLIENT AFTER AUTHENTICATION", PrivilegesEnum.SeImpersonatePrivilege);
                    _privEnumMap.Add("CREATE GLOBAL OBJECTS", PrivilegesEnum.SeCreateGlobalPrivilege);
                    _privEnumMap.Add("ACCESS CREDENTIAL MANAGER AS A TRUSTED CALLER", PrivilegesEnum.SeTrustedCredManAccessPrivilege);
                    _privEnumMap.Add("MODIFY AN OBJECT LABEL", PrivilegesEnum.SeRelabelPrivilege);
                    // Two descriptions with a "(VISTA)" suffix map to the same enum values as the
                    // plain forms, so either wording resolves to one privilege.
                    _privEnumMap.Add("MODIFY AN OBJECT LABEL (VISTA)", PrivilegesEnum.SeRelabelPrivilege);
                    _privEnumMap.Add("INCREASE A PROCESS WORKING SET", PrivilegesEnum.SeIncreaseWorkingSetPrivilege);
                    _privEnumMap.Add("INCREASE A PROCESS WORKING SET (VISTA)", PrivilegesEnum.SeIncreaseWorkingSetPrivilege);
                    _privEnumMap.Add("CHANGE THE TIME ZONE", PrivilegesEnum.SeTimeZonePrivilege);
                    _privEnumMap.Add("CREATE SYMBOLIC LINKS", PrivilegesEnum.SeCreateSymbolicLinkPrivilege);
                }
                return _privEnumMap;
            }
        }

        /// <summary>
        /// Holds the caption set in the designer. UpdateUI restores it after the loading banner
        /// appended by UpdateDataAndInit.
        /// </summary>
        private string _title = string.Empty;

        #region Database Update Vars
        /// <summary>
        /// Cleared when automatic updates start, so DisableEnableControls keeps the manual update
        /// button disabled each time it re-enables the form.
        /// </summary>
        bool _reEnableBtnUpdateDB = true;
        /// <summary>
        /// True while any database load runs, on the timer thread or from the button. It is written
        /// from two threads and read by PurgeDataBase.
        /// </summary>
        bool _updatingDB = false;
        bool _updatingLocalUser = false;
        /// <summary>
        /// A single connection helper shared by the timer thread, the update button and both purge
        /// paths.
        /// </summary>
        DBConnect _dbc = new DBConnect();
        #endregion
        
        #region init vars
        // is work being done internally
        bool _bIniting;      
        #endregion

        #region navigation vars
        /// <summary>
        /// One-based page number. _nSkip is always derived from it as page size times (page - 1).
        /// </summary>
        private int _nCurPage = 1;
        #endregion

        #region ContextMenu vars
        /// <summary>
        /// Right-click menus chosen in dataGridView_MouseUp by event type: the main menu for
        /// ordinary launches, the MSI menu for msiexec rows whose arguments name an MSI, and the
        /// ActiveX menu for control events.
        /// </summary>
        ContextMenu _contextMenuMain = new ContextMenu();
        ContextMenu _contextMenuMsi = new ContextMenu();
        ContextMenu _contextMenuActX = new ContextMenu();
        #endregion

        #region eventobjList var
        /// <summary>
        /// Cached XML event document, used only when no database is configured.
        /// </summary>
        XDocument _xDoc;
        /// <summary>
        /// The last loaded event list. The background thread writes it, and UpdateUI reads it on
        /// the UI thread after Invoke. It stays in place when a reload fails.
        /// </summary>
        List<EventObj> _eventObjList;
        #endregion

        #region database show
        /// <summary>
        /// Set once in the constructor from the db setting. It selects database queries and enables
        /// the right-click rule and exclusion menus.
        /// </summary>
        bool _bDBMode;
        #endregion

        #region main loop vars
        /// <summary>
        /// Set by FormClosing. Both background loops test it before and after each sleep and each
        /// load.
        /// </summary>
        bool _bShutDown;      
        #endregion

        #region ARG mode
        /// <summary>
        /// Copied from the multi-ARG checkbox in DisableEnableControls, which runs before the
        /// filters are built, so every full refresh sees the current state.
        /// </summary>
        bool _bARGMode;      
        #endregion

        #region Rule Gen Vars
        /// <summary>
        /// When true, PATH and HASH rules carry the event's command-line arguments. The value comes
        /// from settings and is updated from the options dialog.
        /// </summary>
        bool _bArgsOnRuleCreation;
        /// <summary>
        /// Sent to the database queries as "true" or "false" under FilterEnum.ExcludeRules.
        /// </summary>
        private bool _bExcludeRules = true;
        #endregion

        #region filter info
        /// <summary>
        /// Members of the group picked through btnBrwsGroup. Null means no group filter, and a
        /// reset clears it.
        /// </summary>
        List<string> _grpUsers;
        #endregion

        #region TEMP STUFF
        /// <summary>
        /// Number of filtered events skipped before the current page is taken. For example, page 3
        /// at 5000 per page gives a skip of 10000.
        /// </summary>
        int _nSkip;
        /// <summary>
        /// Count after all filters, before paging. It drives the page count in Init and the limit
        /// in btnNext_Click.
        /// </summary>
        int _nFilteredNumEvents;
        /// <summary>
        /// Count of the last unfiltered load. A filtered database load leaves it unchanged, so the
        /// total box keeps the full figure.
        /// </summary>
        int _nTotalEvents;
        Dictionary<string, PrivilegesEnum> _privEnumMap;
        #endregion

        #region DB refresh interval
        /// <summary>
        /// Sleep between timed database loads, in milliseconds. It is replaced by the
        /// DBRefreshInterval setting or the options dialog, both given in seconds.
        /// </summary>
        private int _dbRefreshInterval = 60000;
        #endregion

        #region Multi ARG generation
        /// <summary>
        /// When true, PATH and HASH rules include arguments even if the general option is off. It
        /// is set from the multi-ARG checkbox and type combo.
        /// </summary>
        private bool _bMultiARGArgsRuleCreation = false;
        #endregion

        /// <summary>
        /// Builds the context menus, reads the db setting and fills the static combos. _bIniting is
        /// left true, so no data load starts here; the first load waits for the Shown event.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            _title = this.Text;
            _contextMenuMain.MenuItems.Add("Generate Publisher Rule", new EventHandler(this.GenPubRule));
            _contextMenuMain.MenuItems.Add("Generate Path Rule", new EventHandler(this.GenPathRule));
            _contextMenuMain.MenuItems.Add("Generate Hash Rule", new EventHandler(this.GenHashRule));
            _contextMenuMsi.MenuItems.Add("Generate Publisher Rule", new EventHandler(this.GenPubRule));
            _contextMenuMsi.MenuItems.Add("Generate MSI Rule", new EventHandler(this.GenMSIRule));
            _contextMenuMsi.MenuItems.Add("Generate Hash Rule", new EventHandler(this.GenHashRule));
            _contextMenuActX.MenuItems.Add("Generate ActiveX Rule", new EventHandler(this.GenActXRule));

            // The "-" text makes this item a separator between the rule entries and the exclude
            // and flag entries.
            MenuItem spacer = new MenuItem("-");
            _contextMenuMain.MenuItems.Add(spacer);
            _contextMenuMain.MenuItems.Add("Exclude Publisher", new EventHandler(this.ExcludePublisher));
            _contextMenuMain.MenuItems.Add("Exclude Application", new EventHandler(this.ExcludeApplication));
            _contextMenuMain.MenuItems.Add("Flag Application", new EventHandler(this.FlagApplication));

            string db = Properties.Settings.Default.db;
            // The comparison ignores case, so only the value "yes" in any casing turns on database
            // mode and shows the multi-ARG checkbox.
            if (db.ToLower() == "yes")
            {
                _bDBMode = true;
                chkBxMultiARG.Visible = true;
            }

            // Set before the static combos are bound, because setting their SelectedIndex fires
            // handlers that call RefreshData. The flag makes those calls return at once.
            _bIniting = true;
            LoadStaticCombos();            
            _bIniting = true;         
        }

        /// <summary>
        /// Runs before Shown. Timed updates start only in database mode when event XML is present
        /// and DBAuto is "true". The remaining settings are applied last, and setting the
        /// local-time checkbox here fires its handler, whose refresh is still suppressed by
        /// _bIniting.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            if (_bDBMode && DocHelper.HasEventDataXML())
            {
                btnUpdateDB.Visible = true;
                btnPurgeDB.Visible = true;                

                if (Properties.Settings.Default.DBAuto.ToLower() == "true")
                {
                    try
                    {
                        // A setting of 30 gives 30000 ms. A non-numeric setting keeps the 60000 ms
                        // default.
                        _dbRefreshInterval = (Int32.Parse(Properties.Settings.Default.DBRefreshInterval) * 1000);
                    }
                    catch (Exception) { }

                    // While the timer thread owns database loads, the manual button stays
                    // disabled. The flag makes sure later control toggling does not re-enable it.
                    btnUpdateDB.Enabled = false;
                    _reEnableBtnUpdateDB = false;
                    // Both threads are background threads, so they do not keep the process alive
                    // after the form closes.
                    Thread dbThread = new Thread(DBThread);
                    dbThread.IsBackground = true;
                    dbThread.Start();
                    Thread userThread = new Thread(LocalUserThread);
                    userThread.IsBackground = true;
                    userThread.Start();
                }
            }

            _bArgsOnRuleCreation = Properties.Settings.Default.IncludeArgsOnRuleCreation;
            checkBoxUseLocalTime.Checked = Properties.Settings.Default.UseLocalTime;
            _bExcludeRules = Properties.Settings.Default.ExcludeRules;
        }

        /// <summary>
        /// Binds the launch-type and multi-ARG combos to dictionaries through a BindingSource. The
        /// display text is each key and the selected value is the enum, which CreateAppFilterDict
        /// and the ARG code cast back.
        /// </summary>
        private void LoadStaticCombos()
        {
            Dictionary<string, AppLaunchTypes> launchTypes = new Dictionary<string, AppLaunchTypes>();
            launchTypes.Add("All Application Launches", AppLaunchTypes.All);
            launchTypes.Add("Last Time Application Launched", AppLaunchTypes.Last);
            launchTypes.Add("First Time Application Launched", AppLaunchTypes.First);

            cmboBxLaunchTimes.DataSource = new BindingSource(launchTypes, null);
            cmboBxLaunchTimes.DisplayMember = "key";
            cmboBxLaunchTimes.ValueMember = "value";
            // Index 0 makes "All Application Launches" the initial filter. The
            // SelectedIndexChanged this fires is absorbed because _bIniting is already true.
            cmboBxLaunchTimes.SelectedIndex = 0;

            //Multi ARG Events
            Dictionary<string, MultiARGTypes> multiArgTypes = new Dictionary<string, MultiARGTypes>();
            multiArgTypes.Add("All Other Applications", MultiARGTypes.All);
            multiArgTypes.Add("ActiveX Controls", MultiARGTypes.ActiveX);
            multiArgTypes.Add("Denied Applications", MultiARGTypes.Denied);
            multiArgTypes.Add("MsiExec.exe", MultiARGTypes.MsiExec);
            multiArgTypes.Add("MMC.exe", MultiARGTypes.MMC);
            multiArgTypes.Add("Rundll32.exe", MultiARGTypes.RunDll);

            cmboBxMultiArg.DataSource = new BindingSource(multiArgTypes, null);
            cmboBxMultiArg.DisplayMember = "key";
            cmboBxMultiArg.ValueMember = "value";
            cmboBxMultiArg.SelectedIndex = 0;
        }

        /// <summary>
        /// Manages database updates
        /// </summary>
        void DBThread()
        {
            // The button caption is captured once so it can be restored after every load and in
            // the finally block.
            string strBtnUpDBText = this.btnUpdateDB.Text;
            try
            {
                while (!_bShutDown)
                {
                    // The interval is re-read on every pass, so a value changed in the options
                    // dialog takes effect after the current sleep.
                    Thread.Sleep(_dbRefreshInterval);
                    if (_bShutDown)
                        break;
                    // The flag is raised before the load so that PurgeDataBase refuses to run
                    // while the database is being filled. If shutdown is seen after the load, the
                    // finally block still restores the flag and caption.
                    _updatingDB = true;
                    this.btnUpdateDB.Text = BTNUPTXT;
                    _dbc.LoadDB();
                    if (_bShutDown)
                        break;
                    this.btnUpdateDB.Text = strBtnUpDBText;
                    _updatingDB = false;
                }
            }
            // Mono aborts this background thread when the console closes; on Windows it ends with
            // the process, silently.
            catch (Exception ex) when (!(ex is ThreadAbortException))
            {
                string msg = ex.Message + "\r\n\r\n" + ex.StackTrace;
                MessageBox.Show(msg, "Exception Updating Database");
            }
            finally
            {
                this.btnUpdateDB.Text = strBtnUpDBText;
                _updatingDB = false;
            }
        }

        /// <summary>
        /// Refreshes the local user data on a fixed interval until shutdown. _updatingLocalUser is
        /// true only during each call to DomainHelper.UpdateLocalUsers.
        /// </summary>
        void LocalUserThread()
        {
            try
            {
                while (!_bShutDown)
                {
                    // Update every five (5) minutes
                    Thread.Sleep(300000);
                    if (_bShutDown)
                        break;
                    _updatingLocalUser = true;
                    DomainHelper.UpdateLocalUsers();
                    if (_bShutDown)
                        break;
                    _updatingLocalUser = false;
                }
            }
            // Mono aborts this background thread when the console closes; on Windows it ends with
            // the process, silently.
            catch (Exception ex) when (!(ex is ThreadAbortException))
            {
                string msg = ex.Message + "\r\n\r\n" + ex.StackTrace;
                MessageBox.Show(msg, "Exception Updating Local User");
            }
            finally
            {
                _updatingLocalUser = false;
            }
        }

        /// <summary>
        /// Performs a manual database load, then a full refresh that keeps the current filters and
        /// returns to page 1. It does nothing outside database mode or without event XML.
        /// </summary>
        private void btnUpdateDB_Click(object sender, EventArgs e)
        {
            if (_bDBMode && DocHelper.HasEventDataXML())
            {
                try
                {
                    // Raised for the length of the load so that a purge requested meanwhile is
                    // refused, and cleared in finally even if the load throws.
                    _updatingDB = true;
                    Cursor.Current = Cursors.WaitCursor;
                    _dbc.LoadDB();                    
                    RefreshData(false, true, true);
                }
                catch (Exception ex)
                {
                    string msg = ex.Message + "\r\n\r\n" + ex.StackTrace;
                    MessageBox.Show(msg, "Exception Updating Database");
                }
                finally
                {
                    _updatingDB = false;
                }
            }
        }

        /// <summary>
        /// Re-renders the form from _eventObjList. A full init first rebuilds the combos with
        /// _bIniting set, so the SelectedIndexChanged events raised by binding do not start nested
        /// refreshes, and then resets the date pickers. Both kinds of init redraw the grid page and
        /// the page count.
        /// </summary>
        private void Init(bool bFullInit)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (bFullInit)
            {
                _bIniting = true;
                LoadComboBoxes();
                _bIniting = false;                
                InitDateTimeValues();
            }
            LoadDataGrid();

            // The page count is the ceiling of filtered events divided by page size. For example,
            // 12001 events at 5000 per page give 3 pages. With no events the result is 0, which is
            // raised to 1 so the label never shows zero pages.
            int numPages = (int)Math.Ceiling((decimal)_nFilteredNumEvents / (decimal) numUpDwnMaxEvents.Value);
            if (numPages < 1)
                numPages = 1;
            lblPages.Text = numPages.ToString();
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Packs the two filter sets into one dictionary keyed by FilterDictEnum. This is the
        /// single object handed to the background thread and then to the database queries.
        /// </summary>
        private Dictionary<FilterDictEnum, Dictionary<FilterEnum, List<string>>> CreateFilterDicts() 
        {
            Dictionary<FilterEnum, List<string>> appDict = CreateAppFilterDict();
            Dictionary<FilterEnum, List<string>> userDict = CreateUserFilterDict();
            Dictionary<FilterDictEnum, Dictionary<FilterEnum, List<string>>> dict = new Dictionary<FilterDictEnum, Dictionary<FilterEnum, List<string>>>();
            dict.Add(FilterDictEnum.App, appDict);
            dict.Add(FilterDictEnum.User, userDict);

            return dict;
        }

        /// <summary>
        /// Application-side filters. LocalTime, ExcludeRules and AppLaunchType are always present,
        /// so SetEventList can index LocalTime without a missing key. MultiArgType is added only
        /// while the multi-ARG box is checked.
        /// </summary>
        private Dictionary<FilterEnum, List<string>> CreateAppFilterDict() 
        {
            Dictionary<FilterEnum, List<string>> dict = new Dictionary<FilterEnum, List<string>>();

            List<string> localLst = new List<string>();
            if (checkBoxUseLocalTime.Checked)
            {
                localLst.Add("true");
            }
            else
            {
                localLst.Add("false");
            }
            dict.Add(FilterEnum.LocalTime, localLst);

            List<string> excludeLst = new List<string>();
            // bool.ToString gives "True" or "False", so the value is lower-cased to match the
            // "true"/"false" strings used elsewhere in the dictionary.
            excludeLst.Add(_bExcludeRules.ToString().ToLower());
            dict.Add(FilterEnum.ExcludeRules, excludeLst);

            // SelectedValue is the AppLaunchTypes enum bound in LoadStaticCombos. Its name, such
            // as "Last", is what gets passed on.
            AppLaunchTypes appLaunchType = (AppLaunchTypes)cmboBxLaunchTimes.SelectedValue;
            List<string> appLaunchLst = new List<string>();
            appLaunchLst.Add(appLaunchType.ToString());
            dict.Add(FilterEnum.AppLaunchType, appLaunchLst);

            // The multi-ARG type goes into the app dictionary only when the box is checked, so the
            // database queries can tell whether ARG filtering applies.
            if (chkBxMultiARG.Checked)
            {
                MultiARGTypes multiArg = (MultiARGTypes)cmboBxMultiArg.SelectedValue;
                List<string> multiargLst = new List<string>();
                multiargLst.Add(multiArg.ToString());
                dict.Add(FilterEnum.MultiArgType, multiargLst);
            }

            return dict;
        }

        /// <summary>
        /// User-side filters, each a list of strings. A key is added only for an active control, so
        /// an empty dictionary means no user filter. SetEventList relies on that to decide whether
        /// the total count can be updated.
        /// </summary>
        private Dictionary<FilterEnum, List<string>> CreateUserFilterDict() {
            Dictionary<FilterEnum, List<string>> dict = new Dictionary<FilterEnum, List<string>>();

            if (chkBoxReqPrivileges.Checked)
            {
                List<string> reqPrivLst = new List<string>();
                reqPrivLst.Add("true");
                dict.Add(FilterEnum.ReqPriv, reqPrivLst);
            }

            if (chkBxFlagged.Checked)
            {
                List<string> flaggedLst = new List<string>();
                flaggedLst.Add("true");
                dict.Add(FilterEnum.Flagged, flaggedLst);
            }

            // Index 0 in every data combo is the "All" entry, so only an index above 0 adds a
            // filter. For events the stored value is the numeric id string held in the
            // KeyValuePair, not the friendly label.
            if (comboBoxEventId.Items.Count > 0 && comboBoxEventId.SelectedIndex > 0)
            {
                KeyValuePair<string, string> evntKey = (KeyValuePair<string, string>)comboBoxEventId.SelectedItem;
                List<string> eventIdLst = new List<string>();
                eventIdLst.Add(evntKey.Value);
                dict.Add(FilterEnum.EventId, eventIdLst);
            }                        
            
            if (comboBoxUser.Items.Count > 0 && comboBoxUser.SelectedIndex > 0)
            {
                List<string> userLst = new List<string>();
                userLst.Add(comboBoxUser.SelectedItem.ToString());
                dict.Add(FilterEnum.User, userLst);
            }

            // Users could come from either the comboBoxUser, or a group selected
            if (_grpUsers != null)
            {
                dict.Add(FilterEnum.GroupUsers, _grpUsers);
            }

            if (comboBoxComputer.Items.Count > 0 && comboBoxComputer.SelectedIndex > 0)
            {
                List<string> compLst = new List<string>();
                compLst.Add(comboBoxComputer.SelectedItem.ToString());
                dict.Add(FilterEnum.Computer, compLst);
            }

            if (comboBoxApplication.Items.Count > 0 && comboBoxApplication.SelectedIndex > 0)
            {
                List<string> appLst = new List<string>();
                appLst.Add(comboBoxApplication.SelectedItem.ToString());
                dict.Add(FilterEnum.Application, appLst);
            }

            if (comboBoxPublisher.Items.Count > 0 && comboBoxPublisher.SelectedIndex > 0)
            {
                List<string> pubLst = new List<string>();
                pubLst.Add(comboBoxPublisher.SelectedItem.ToString());
                dict.Add(FilterEnum.Publisher, pubLst);
            }

            if (comboBoxRuleType.Items.Count > 0 && comboBoxRuleType.SelectedIndex > 0)
            {
                List<string> ruleTypeLst = new List<string>();
                ruleTypeLst.Add(comboBoxRuleType.SelectedItem.ToString());
                dict.Add(FilterEnum.RuleType, ruleTypeLst);
            }

            // The From and To values join the date picker's short date with the time picker's long
            // time, both in the current culture. The receiving query parses these strings.
            if (checkBoxFilterDateTime.Checked)
            {
                string dtStr = string.Empty;

                dtStr = dateFromPicker.Value.ToShortDateString();
                dtStr += " " + timeFromPicker.Value.ToLongTimeString();
                List<string> fromLst = new List<string>();
                fromLst.Add(dtStr);
                dict.Add(FilterEnum.FromDateTime, fromLst);

                dtStr = dateToPicker.Value.ToShortDateString();
                dtStr += " " + timeToPicker.Value.ToLongTimeString();
                List<string> toLst = new List<string>();
                toLst.Add(dtStr);
                dict.Add(FilterEnum.ToDateTime, toLst);
            }

            // In ARG mode the event id comes from the multi-ARG type: ActiveX, denied, or the
            // Publisher id for every other type. Dictionary.Add throws if EventId is already
            // present, and the event combo is disabled and reset to "All" in this mode, so it
            // never adds the key first.
            if (_bARGMode)
            {
                MultiARGTypes multiArg = (MultiARGTypes)cmboBxMultiArg.SelectedValue;
                List<string> evntIdLst = new List<string>();
                if (multiArg == MultiARGTypes.ActiveX)
                {
                    evntIdLst.Add(((int)EventIdEnum.ActiveX).ToString());
                }
                else if (multiArg == MultiARGTypes.Denied)
                {
                    evntIdLst.Add(((int)EventIdEnum.DeniedApp).ToString());
                }
                else
                {
                    evntIdLst.Add(((int)EventIdEnum.Publisher).ToString());
                }
                dict.Add(FilterEnum.EventId, evntIdLst);
            }
            
            return dict;
        }

        /// <summary>
        /// Loads _eventObjList from the database or the XML document. It returns true only when a
        /// query result was obtained. In database mode filtering happens in the query. In XML mode
        /// the whole document is read and LoadDataGrid filters it later.
        /// </summary>
        private bool SetEventList(Dictionary<FilterDictEnum, Dictionary<FilterEnum, List<string>>> filterDicts) 
        {
            bool result = false;
            if (filterDicts == null)
                return result;

            Dictionary<FilterEnum, List<string>> userFilterDict = filterDicts[FilterDictEnum.User];
            Dictionary<FilterEnum, List<string>> appFilterDict = filterDicts[FilterDictEnum.App];
            if (appFilterDict == null || userFilterDict == null)
            {
                return result;
            }

            bool bFiltered = false;
            IEnumerable<EventObj> eventQry = null;

            if (_bDBMode)
            {
                // Any user filter marks the load as filtered, so _nTotalEvents keeps its earlier
                // unfiltered count instead of taking this smaller one.
                if (userFilterDict.Count() > 0)
                {
                    bFiltered = true;
                }

                // ARG mode uses the rule-generation query, whose results LoadDataGrid turns into
                // aggregated ARGObj rows.
                if (!_bARGMode)
                {
                    eventQry = DBConnect.GetEventList(filterDicts);                    
                }
                else
                {
                    eventQry = DBConnect.GetRuleGenEventList(filterDicts);                    
                }
            }
            else
            {
                // Only the local-time flag from the app dictionary matters in XML mode. It is
                // passed on so event times are converted as the document is read.
                bool localDT = false;
                if (appFilterDict.ContainsKey(FilterEnum.LocalTime))
                {
                    List<string> localFillerList = appFilterDict[FilterEnum.LocalTime];
                    if (localFillerList[0] == "true")
                    {
                        localDT = true;
                    }
                }

                eventQry = DocHelper.GetEventList(XDoc, localDT);
            }

            if (eventQry != null)
            {
                _eventObjList = eventQry.ToList();
                // In XML mode bFiltered stays false, so the total is always the full document
                // count.
                if (!bFiltered)
                {
                    _nTotalEvents = _eventObjList.Count();
                }
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Applies the in-memory filters in XML mode, counts, takes one page and binds it to the
        /// grid. The query is deferred, so the filter lambdas read the combos each time it is
        /// enumerated: once for the count, once for the page count and once for ToList.
        /// </summary>
        private void LoadDataGrid()
        {
            if (_bIniting || _eventObjList == null)
                return;

            Cursor.Current = Cursors.WaitCursor;
            IEnumerable<EventObj> evntQry = _eventObjList;

            //apply UI filters to the event list when no database is used
            if (!_bDBMode)
            {
                // These filters mirror CreateUserFilterDict but run over the cached list, because
                // XML mode has no query to push them into. Each Where is chained onto the previous
                // one.
                if (comboBoxEventId.Items.Count > 0 && comboBoxEventId.SelectedIndex > 0)
                {
                    KeyValuePair<string, string> evntKey = (KeyValuePair<string, string>)comboBoxEventId.SelectedItem;
                    int evntId = Int32.Parse(evntKey.Value);
                    evntQry = evntQry.Where(evnt => evnt.EventId == evntId);
                }

                if (comboBoxUser.Items.Count > 0 && comboBoxUser.SelectedIndex > 0)
                    evntQry = evntQry.Where(evnt => evnt.User == comboBoxUser.SelectedItem.ToString());

                if (comboBoxComputer.Items.Count > 0 && comboBoxComputer.SelectedIndex > 0)
                    evntQry = evntQry.Where(evnt => evnt.Computer == comboBoxComputer.SelectedItem.ToString());

                if (comboBoxApplication.Items.Count > 0 && comboBoxApplication.SelectedIndex > 0)
                    // The list holds lower-cased names, so the match ignores case, as the database's does.
                    evntQry = evntQry.Where(evnt => string.Equals(evnt.Application, comboBoxApplication.SelectedItem.ToString(), StringComparison.OrdinalIgnoreCase));

                if (comboBoxRuleType.Items.Count > 0 && comboBoxRuleType.SelectedIndex > 0)
                    evntQry = evntQry.Where(evnt => evnt.RuleType == comboBoxRuleType.SelectedItem.ToString());

                // Keeps only events whose message contains the required-privileges label followed
                // by a space and an opening quote.
                if (chkBoxReqPrivileges.Checked)
                    evntQry = evntQry.Where(evnt => evnt.Message.Contains(MsgData.REQUIREDPRIVILEGES + " \""));

                // CheckDateTimes rebuilds the From and To bounds from the pickers for every event
                // tested.
                if (checkBoxFilterDateTime.Checked)
                    evntQry = evntQry.Where(evnt => CheckDateTimes(evnt.TimeCreated));
            }

            // get count after implied and UI filters
            int filteredCount = evntQry.Count();
            // Stored so that Init can compute the page count and btnNext_Click can tell whether
            // another page exists.
            _nFilteredNumEvents = filteredCount;
            textBoxNumEvents.Text = filteredCount.ToString();

            // skip and take based on current page and number per page            
            evntQry = evntQry.Skip(_nSkip).Take((int)numUpDwnMaxEvents.Value);
            // Page size after Skip and Take. For example, 12001 filtered events at 5000 per page
            // with a skip of 10000 show 2001.
            lblNumShowing.Text = evntQry.Count().ToString();
            if (!_bARGMode)
            {                
                dataGridView.DataSource = null;

                SortableBindingList<EventObj> evntObjList = new SortableBindingList<EventObj>(evntQry.ToList());
                dataGridView.DataSource = evntObjList;
                
                //resize the columns widths
                dataGridView.Columns[0].Width = 133; //EventId
                // Widths are set by column index, and the indexes follow the order of EventObj's
                // bound properties, as the trailing notes name them. Reordering those properties
                // moves each width to a different column.
                dataGridView.Columns[1].Width = 312; //Application
                dataGridView.Columns[2].Width = 135; //Computer
                dataGridView.Columns[3].Width = 135; //TimeCreated
                dataGridView.Columns[3].DefaultCellStyle.Format = "G";
                dataGridView.Columns[4].Width = 125; //RuleType
                dataGridView.Columns[5].Width = 100; //Message Preview
                dataGridView.Columns[6].Width = 75; //EventRecordId
                dataGridView.Columns[7].Width = 65; //RuleNumber
                dataGridView.Columns[8].Width = 75; //PolicyId
            }
            else
            {
                MultiARGTypes multiArg = (MultiARGTypes)cmboBxMultiArg.SelectedValue;
                // The page of events is folded into ARGObj rows for the chosen multi-ARG type, so
                // this grid has a different column set from the normal view.
                List<ARGObj> argObjList = ARGObj.CreateARGObjListFromEventObjList(evntQry.ToList(), multiArg);
                SortableBindingList<ARGObj> agObjList = new SortableBindingList<ARGObj>(argObjList);
                dataGridView.DataSource = agObjList;

                //resize the columns widths
                dataGridView.Columns[0].Width = 175; //Application
                dataGridView.Columns[1].Width = 325; //Publisher
                dataGridView.Columns[2].Width = 125; //Computer
                dataGridView.Columns[3].Width = 135; //First Time Created
                dataGridView.Columns[3].DefaultCellStyle.Format = "G";
                dataGridView.Columns[4].Width = 82; //Number Seen
                dataGridView.Columns[5].Width = 312; //Command Line
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Sorting by a header changes which row is current, so the detail pane is refreshed the
        /// same way a selection change would refresh it.
        /// </summary>
        private void dataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            dataGridView_SelectionChanged(null, null);
        }

        /// <summary>
        /// Fills the detail pane from the first selected row. In XML mode cell 1's text is shown
        /// with its line feeds widened. In database mode the record's detail fields are looked up
        /// and appended, one labelled line per non-empty field.
        /// </summary>
        private void dataGridView_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridView.SelectedRows.Count > 0)
            {
                DataGridViewSelectedRowCollection selectedRows = dataGridView.SelectedRows;
                DataGridViewRow selectedRow = selectedRows[0];
                DataGridViewCellCollection selectedCells = selectedRow.Cells;
                // Cell 1 gives the pane's first line. In the normal grid it is the Application
                // column.
                DataGridViewCell cell = selectedCells[1];

                if (cell != null && cell.Value != null)
                {
                    string msg = cell.Value.ToString();

                    if (_bDBMode)
                    {
                        // When the grid shows local times, the value is converted back to UTC so
                        // the lookup key matches the unconverted time used by the database query.
                        DateTime timeCreated = (DateTime)selectedCells["TimeCreated"].Value;
                        if (checkBoxUseLocalTime.Checked)
                        {
                            timeCreated = timeCreated.ToUniversalTime();
                        }
                        // The detail row is found by record id, computer and creation time. Only
                        // the first match is used.
                        IEnumerable<MsgData> msgDataQry = DBConnect.GetMsgData((int)selectedCells["EventRecordId"].Value, (string)selectedCells["Computer"].Value, timeCreated);
                        msg += CRLF;
                        List<MsgData> msgLst = msgDataQry.ToList();
                        // The pane is written only when a detail row is found, after all present
                        // fields have been appended.
                        if (msgLst != null && msgLst.Count > 0)
                        {
                            MsgData msgData = msgLst[0];
                            if (msgData != null)
                            {
                                if (!string.IsNullOrEmpty(msgData.Path))
                                {
                                    msg += CRLF;
                                    msg += MsgData.PATH + SPACE + msgData.Path;
                                }
                                if (!string.IsNullOrEmpty(msgData.Arguments))
                                {
                                    msg += CRLF;
                                    msg += MsgData.ARGUMENTS + SPACE + msgData.Arguments;
                                }
                                if (!string.IsNullOrEmpty(msgData.Vendor))
                                {
                                    msg += CRLF;
                                    msg += MsgData.VENDOR + SPACE + msgData.Vendor;
                                }
                                if (!string.IsNullOrEmpty(msgData.ProductName))
                                {
                                    msg += CRLF;
                                    msg += MsgData.PRODUCTNAME + SPACE + msgData.ProductName;
                                }
                                if (!string.IsNullOrEmpty(msgData.Version))
                                {
                                    msg += CRLF;
                                    msg += MsgData.VERSION + SPACE + msgData.Version;
                                }
                                if (!string.IsNullOrEmpty(msgData.Hash))
                                {
                                    msg += CRLF;
                                    msg += MsgData.HASH + SPACE + msgData.Hash;
                                }
                                if (!string.IsNullOrEmpty(msgData.Publisher))
                                {
                                    msg += CRLF;
                                    msg += MsgData.PUBLISHER + SPACE + msgData.Publisher;
                                }
                                if (!string.IsNullOrEmpty(msgData.OriginalFilename))
                                {
                                    msg += CRLF;
                                    msg += MsgData.ORIGINALFILENAME + SPACE + msgData.OriginalFilename;
                                }
                                if (!string.IsNullOrEmpty(msgData.SourceURL))
                                {
                                    msg += CRLF;
                                    msg += MsgData.SOURCEURL + SPACE + msgData.SourceURL;
                                }
                                if (!string.IsNullOrEmpty(msgData.Control))
                                {
                                    msg += CRLF;
                                    msg += MsgData.CONTROL + SPACE + msgData.Control;
                                }
                                if (!string.IsNullOrEmpty(msgData.ClsIdMime))
                                {
                                    msg += CRLF;
                                    msg += MsgData.CLSIDMIME + SPACE + msgData.ClsIdMime;
                                }
                                if (!string.IsNullOrEmpty(msgData.ActXVersion))
                                {
                                    msg += CRLF;
                                    msg += MsgData.ACTXVERSION + SPACE + msgData.ActXVersion;
                                }
                                if (!string.IsNullOrEmpty(msgData.UserType))
                                {
                                    msg += CRLF;
                                    msg += MsgData.USERTYPE + SPACE + msgData.UserType;
                                }
                                if (!string.IsNullOrEmpty(msgData.PrivilegesGranted))
                                {
                                    msg += CRLF;
                                    msg += MsgData.PRIVILEGESGRANTED + SPACE + msgData.PrivilegesGranted;
                                }
                                if (!string.IsNullOrEmpty(msgData.PrivilgesRequired))
                                {
                                    msg += CRLF;
                                    msg += MsgData.REQUIREDPRIVILEGES + SPACE + msgData.PrivilgesRequired;
                                }
                                if (!string.IsNullOrEmpty(msgData.Justification))
                                {
                                    msg += CRLF;
                                    msg += MsgData.JUSTIFICATION + SPACE + msgData.Justification;
                                }
                                if (!string.IsNullOrEmpty(msgData.GPOName))
                                {
                                    msg += CRLF;
                                    msg += MsgData.GPONAME + SPACE + msgData.GPOName;
                                }
                                if (!string.IsNullOrEmpty(msgData.GPOGuid))
                                {
                                    msg += CRLF;
                                    msg += MsgData.GPOGUID + SPACE + msgData.GPOGuid;
                                }
                                if (!string.IsNullOrEmpty(msgData.RuleName))
                                {
                                    msg += CRLF;
                                    msg += MsgData.RULENAME + SPACE + msgData.RuleName;
                                }
                                if (!string.IsNullOrEmpty(msgData.RuleType))
                                {
                                    msg += CRLF;
                                    msg += MsgData.RULETYPE + SPACE + msgData.RuleType;
                                }
                                if (!string.IsNullOrEmpty(msgData.RuleGuid))
                                {
                                    msg += CRLF;
                                    msg += MsgData.RULEGUID + SPACE + msgData.RuleGuid;
                                }
                                if (!string.IsNullOrEmpty(msgData.Response))
                                {
                                    msg += CRLF;
                                    msg += MsgData.RESPONSE + SPACE + msgData.Response;
                                }
                                if (!string.IsNullOrEmpty(msgData.AccountElev))
                                {
                                    msg += CRLF;
                                    msg += MsgData.ACCOUNTELEV + SPACE + msgData.AccountElev;
                                }
                                textBoxMessage.Text = msg;
                            }
                        }
                    }
                    else
                    {
                        // A multi-line TextBox breaks only on CRLF, so bare line feeds from the
                        // event text are widened.
                        textBoxMessage.Text = msg.Replace("\n", "\r\n");
                    }
                }
            }
        }

        /// <summary>
        /// Each filter handler records its control so UpdateUI can give focus back to it. It then
        /// starts a full background reload with the current filters and returns to page 1, without
        /// clearing the other selections.
        /// </summary>
        private void comboBoxEventId_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            _nextFocusedControl = (Control)sender;
            RefreshData(false, true, true);
        }

        private void comboBoxUser_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            _nextFocusedControl = (Control)sender;
            RefreshData(false, true, true);
        }

        private void comboBoxComputer_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            _nextFocusedControl = (Control)sender;
            RefreshData(false, true, true);
        }

        private void comboBoxApplication_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            _nextFocusedControl = (Control)sender;
            RefreshData(false, true, true);
        }

        private void comboBoxPublisher_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            _nextFocusedControl = (Control)sender;
            RefreshData(false, true, true);
        }

        private void comboBoxRuleType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            _nextFocusedControl = (Control)sender;
            RefreshData(false, true, true);
        }

        private void cmboBxLaunchTimes_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            _nextFocusedControl = (Control)sender;
            RefreshData(false, true, true);
        }

        private void buttonFilterDT_Click(object sender, System.EventArgs e)
        {
            _nextFocusedControl = (Control)sender;
            RefreshData(false, true, true);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The only refresh that resets everything: it clears the combo data sources, the checkbox
        /// filters, the group filter and the cached XML document, then reloads.
        /// </summary>
        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            RefreshData(true, true, true);
        }

        /// <summary>
        /// Unchecking the date filter lets InitDateTimeValues reset the pickers from the reloaded
        /// times, which now use the other time basis. The pickers would otherwise keep bounds in
        /// the old basis.
        /// </summary>
        private void CheckBoxUseLocalTime_CheckedChanged(object sender, EventArgs e)
        {
            _nextFocusedControl = (Control)sender;
            checkBoxFilterDateTime.Checked = false;
            RefreshData(false, true, true);
        }

        /// <summary>
        /// The privilege and flagged filters exclude each other. Clearing the other box fires its
        /// handler, which sees this box checked and skips its own refresh. Only this handler then
        /// reloads, so one refresh runs per click.
        /// </summary>
        private void chkBoxReqPrivileges_CheckedChanged(object sender, EventArgs e)
        {
            _nextFocusedControl = (Control)sender;
            if (chkBxFlagged.Checked && chkBoxReqPrivileges.Checked)
                chkBxFlagged.Checked = false;

            if (!chkBxFlagged.Checked)
                RefreshData(false, true, true);
        }

        /// <summary>
        /// Mirror of the privilege handler. Unchecking the privilege box re-enters that handler,
        /// which skips its refresh because this box is checked, and this handler then reloads once.
        /// </summary>
        private void chkBxFlagged_CheckedChanged(object sender, EventArgs e)
        {
            _nextFocusedControl = (Control)sender;
            if (chkBxFlagged.Checked && chkBoxReqPrivileges.Checked)
                chkBoxReqPrivileges.Checked = false;

            if (!chkBoxReqPrivileges.Checked)
                RefreshData(false, true, true);
        }

        /// <summary>
        /// Moves back one page and re-renders from the cached list with no reload. For example,
        /// page 3 at 5000 per page goes to page 2 with a skip of 5000.
        /// </summary>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            if (_nCurPage > 1)
            {
                _nCurPage--;
                lblPgNum.Text = _nCurPage.ToString();
                _nSkip = (int)numUpDwnMaxEvents.Value * (_nCurPage - 1);
                RefreshData(false, false, false);
            }
        }

        /// <summary>
        /// Advances only while events remain past the current page. With 12001 events at 5000 per
        /// page on page 3, 10000 + 5000 is not below 12001, so the button does nothing.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (_nFilteredNumEvents > (_nSkip + (int)numUpDwnMaxEvents.Value))
            {
                _nCurPage++;
                lblPgNum.Text = _nCurPage.ToString();
                _nSkip = (int)numUpDwnMaxEvents.Value * (_nCurPage - 1);
                RefreshData(false, false, false);
            }
        }

        /// <summary>
        /// Central refresh. bReset clears bindings and filters first, bResetPageNum returns to page
        /// 1, and bFullRefresh chooses a background reload over a synchronous re-render of the
        /// cached list. It does nothing while _bIniting is set.
        /// </summary>
        private void RefreshData(bool bReset, bool bFullRefresh, bool bResetPageNum)
        {
            if (_bIniting)
                return;

            textBoxMessage.Text = string.Empty;
            if (bReset)
            {
                // Raised while the combo data sources are nulled, because unbinding fires
                // SelectedIndexChanged. Init clears it again after the combos are reloaded.
                _bIniting = true;
                
                //Clear out all the stuff that might be loaded already
                comboBoxUser.DataSource = null;
                comboBoxComputer.DataSource = null;
                comboBoxEventId.DataSource = null;
                comboBoxApplication.DataSource = null;
                comboBoxPublisher.DataSource = null;
                comboBoxRuleType.DataSource = null;

                //Clear out filters
                checkBoxFilterDateTime.Checked = false;
                chkBoxReqPrivileges.Checked = false;
                chkBxFlagged.Checked = false;
                txtBxGrp.Text = string.Empty;
                _grpUsers = null;

                // Dropping the cache makes the XDoc property read the event document again on the
                // next XML-mode load.
                _xDoc = null;
            }
            if (bResetPageNum)
            {
                ResetPageNum();
            }

            // A full refresh returns at once while the background load runs. A partial one
            // finishes synchronously before the page check below.
            UpdateDataAndInit(bFullRefresh);
            // Keeps the displayed page number within the page count shown in the page-count label.
            if (Int32.Parse(lblPages.Text) < Int32.Parse(lblPgNum.Text))
            {
                lblPgNum.Text = lblPages.Text;
            }
        }

        private void ResetPageNum()
        {
            _nSkip = 0;
            _nCurPage = 1;
            lblPgNum.Text = "1";
        }

        /// <summary>
        /// Fills each data combo from _eventObjList only while it is empty, so selections survive
        /// reloads until a reset unbinds them. Each list starts with "All" at index 0, which every
        /// filter test treats as no filter.
        /// </summary>
        private void LoadComboBoxes()
        {
            List<EventObj> eventList = _eventObjList;
            if (eventList == null)
                return;

            // The event combo is keyed on the user combo being empty. The user combo is filled
            // last, so both are rebuilt on the same pass.
            if (comboBoxUser.Items.Count == 0)
            {
                // Load the Event Combobox
                IEnumerable<string> strEventQry = eventList.Cast<EventObj>().OrderBy(evt => evt.EventId).Select(evt => evt.EventId.ToString()).Distinct();

                List<string> evntNumList = strEventQry.ToList();
                
                Dictionary<string, string> eventFriendlyNames = new Dictionary<string, string>();
                // "All" carries the id "0". CreateUserFilterDict ignores it because it sits at
                // index 0.
                eventFriendlyNames.Add("All", "0");
                // Only ids with a known label get an entry. Other ids present in the data are left
                // out of the list and cannot be chosen.
                foreach (string evnt in evntNumList)
                {
                    if (evnt == ((int)EventIdEnum.Publisher).ToString())
                        eventFriendlyNames.Add(EventObj.APPSREQUIRINGELEVATION, evnt);
                    else if (evnt == ((int)EventIdEnum.Applications).ToString())
                        eventFriendlyNames.Add(EventObj.APPLICATIONLAUNCHES, evnt);
                    else if (evnt == ((int)EventIdEnum.BlockPathRule).ToString())
                        eventFriendlyNames.Add(EventObj.PBDRULEAPPLIED, evnt);
                    else if (evnt == ((int)EventIdEnum.ShellScript).ToString())
                        eventFriendlyNames.Add(EventObj.SHELLRULEAPPLIED, evnt);
                    else if (evnt == ((int)EventIdEnum.BlockWebControl).ToString())
                        eventFriendlyNames.Add(EventObj.ACTIVEXRULEAPPLIED, evnt);
                    else if (evnt == ((int)EventIdEnum.ActiveX).ToString())
                        eventFriendlyNames.Add(EventObj.ACTIVEXINSTALLFAILURES, evnt);
                    else if (evnt == ((int)EventIdEnum.UACPrompt).ToString())
                        eventFriendlyNames.Add(EventObj.UACCONSENTPROMPTED, evnt);
                    else if (evnt == ((int)EventIdEnum.DeniedApp).ToString())
                        eventFriendlyNames.Add(EventObj.DENIEDAPPS, evnt);
                    else if (evnt == ((int)EventIdEnum.SilentBlock).ToString())
                        eventFriendlyNames.Add(EventObj.PASSIVEAPPS, evnt);
                }

                comboBoxEventId.DataSource = new BindingSource(eventFriendlyNames, null);
                comboBoxEventId.DisplayMember = "Key";
                comboBoxEventId.ValueMember = "Value";
            }

            if (comboBoxComputer.Items.Count == 0)
            {
                // Load the Computer Combo
                IEnumerable<string> compQry = eventList.Cast<EventObj>().OrderBy(evt => evt.Computer).Select(evt => evt.Computer).Distinct();
                List<string> compList = compQry.ToList();
                compList.Insert(0, "All");
                comboBoxComputer.DataSource = compList;
            }

            if (comboBoxApplication.Items.Count == 0)
            {
                // Load the Application Combo
                IEnumerable<string> appQry = eventList.Cast<EventObj>().Where(evt => !string.IsNullOrEmpty(evt.Application)).OrderBy(evt => evt.Application).Select(evt => evt.Application.ToLower()).Distinct();
                // Names are ordered before lower-casing and de-duplicated after it, so "App.exe"
                // and "app.exe" become one "app.exe" entry.
                List<string> appList = appQry.ToList();
                appList.Insert(0, "All");
                comboBoxApplication.DataSource = appList;
            }

            if (comboBoxPublisher.Items.Count == 0)
            {
                // Load the Publisher Combo
                IEnumerable<string> pubQry = eventList.Cast<EventObj>().Where(evt => !string.IsNullOrEmpty(evt.GetPublisher())).OrderBy(evt => evt.GetPublisher()).Select(evt => evt.GetPublisher().ToLower()).Distinct();
                // Publishers are merged case-insensitively in the same way, with events lacking a
                // publisher skipped.
                List<string> pubList = pubQry.ToList();
                pubList.Insert(0, "All");
                comboBoxPublisher.DataSource = pubList;
            }

            if (comboBoxRuleType.Items.Count == 0)
            {
                //Load the RuleType Combo
                IEnumerable<string> ruleTypeQry = eventList.Cast<EventObj>().Where(evt => evt.RuleType != null && evt.RuleType.Length > 1).OrderBy(evt => evt.RuleType).Select(evt => evt.RuleType).Distinct();
                // Rule types of one character or fewer are left out along with nulls.
                List<string> ruleTypeList = ruleTypeQry.ToList();
                ruleTypeList.Insert(0, "All");
                comboBoxRuleType.DataSource = ruleTypeList;
            }

            if (comboBoxUser.Items.Count == 0)
            {
                // Load the User Combo
                IEnumerable<string> userQry = eventList.Cast<EventObj>().Where(evt => evt.User != null).OrderBy(evt => evt.User).Select(evt => evt.User).Distinct();
                List<string> userList = userQry.ToList();
                userList.Insert(0, "All");
                comboBoxUser.DataSource = userList;
            }
        }

        /// <summary>
        /// True when the event time lies within the picker bounds, inclusive at both ends. The
        /// bounds use the short time format, so their precision follows the culture's short time
        /// pattern. Any parse failure returns false, which drops the event.
        /// </summary>
        private bool CheckDateTimes(DateTime inDT)
        {
            bool accept = false;
            try
            {
                string strDT = string.Empty;

                strDT = dateFromPicker.Value.ToShortDateString();
                strDT += " " + timeFromPicker.Value.ToShortTimeString();
                DateTime fromDT = DateTime.Parse(strDT);

                strDT = dateToPicker.Value.ToShortDateString();
                strDT += " " + timeToPicker.Value.ToShortTimeString();
                DateTime toDT = DateTime.Parse(strDT);

                if ((fromDT <= inDT) && (toDT >= inDT))
                    accept = true;
            }
            catch (Exception) { }
            return accept;
        }

        /// <summary>
        /// Sets the pickers to the earliest and latest event times. It is skipped while the date
        /// filter is checked, so a user's chosen range survives reloads.
        /// </summary>
        private void InitDateTimeValues()
        {
            if (checkBoxFilterDateTime.Checked)
                return;
            if (_eventObjList == null)
                return;

            // Both bounds start at the current time, so From never lies after now and To never
            // before it. If every event is older, To stays at the current time.
            DateTime lowestDT = DateTime.Now;
            DateTime highestDT = DateTime.Now;

            foreach (EventObj evnt in _eventObjList)
            {
                try
                {
                    DateTime dt = evnt.TimeCreated;

                    if (lowestDT > dt)
                        lowestDT = dt;

                    if (highestDT < dt)
                        highestDT = dt;
                }
                catch (Exception) { }
            }

            dateFromPicker.Value = lowestDT;
            timeFromPicker.Value = lowestDT;
            dateToPicker.Value = highestDT;
            timeToPicker.Value = highestDT;
        }

        /// <summary>
        /// Only the skip is reset here. The grid is not redrawn until Enter is pressed in this box
        /// or another refresh runs.
        /// </summary>
        private void numUpDwnMaxEvents_ValueChanged(object sender, System.EventArgs e)
        {            
            _nSkip = 0;            
        }

        /// <summary>
        /// Enter re-renders the cached list with the new page size from page 1, without a reload.
        /// Marking the key handled stops the control from processing it further.
        /// </summary>
        private void numUpDwnMaxEvents_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (Char)13)
            {
                RefreshData(false, false, true);
                e.Handled = true;
            }
        }

        /// <summary>
        /// The first data load runs here rather than in Load, so the window is already showing with
        /// its loading banner while events are read.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {           
            UpdateDataAndInit(true);
        }

        /// <summary>
        /// A full init reloads data off the UI thread. The filters are built here on the UI thread
        /// because the background thread must not read controls. A partial init just re-renders
        /// synchronously.
        /// </summary>
        private void UpdateDataAndInit(bool bFullInit) {
            Cursor.Current = Cursors.WaitCursor;
            if (bFullInit)
            {
                // Update the title to indicate to the user that the data is loading
                this.Text = this.Text + "                       *****  Loading Data - Please Wait  *****";

                // Disable the controls until loading is finished
                DisableEnableControls(false);

                // Create the filters
                Dictionary<FilterDictEnum, Dictionary<FilterEnum, List<string>>> filterDicts = CreateFilterDicts();

                // Create a background thread to review the events list
                Thread thread = new Thread(new ParameterizedThreadStart(UpdateInitThread));
                // As a background thread it does not hold the process open if the window closes
                // mid-load.
                thread.IsBackground = true;
                thread.Start(filterDicts);
            }
            else
            {
                Init(bFullInit);
            }
        }

        // Thread to load the event list
        // After the thread is done, the GUI controls will be updated
        private void UpdateInitThread(Object obj)
        {
            // The thread receives the filter dictionaries as an object. A wrong type gives null,
            // and then no load or UI update happens.
            var filterDict = obj as Dictionary<FilterDictEnum, Dictionary<FilterEnum, List<string>>>;

            if (filterDict != null)
            {
                // If this returns false or throws, the previous _eventObjList stays in place and is
                // shown again.
                try
                {
                    SetEventList(filterDict);
                }
                catch (Exception ex) when (!(ex is ThreadAbortException))
                {
                    string msg = ex.Message + "\r\n\r\n" + ex.StackTrace;
                    MessageBox.Show(msg, "Exception Loading Events");
                }
                // Invoke runs UpdateUI on the UI thread and blocks this thread until it returns.
                // All control updates therefore happen on the thread that owns them.
                EventHandler eh = new EventHandler(UpdateUI);
                this.Invoke(eh, new object[] { null, null });
            }
        }

        /// <summary>
        /// Runs on the UI thread after a background load. It shows the total, rebuilds combos,
        /// pickers and the grid through Init(true), re-enables the controls, removes the loading
        /// banner and returns focus to the control that started the refresh.
        /// </summary>
        private void UpdateUI(object sender, EventArgs e)
        {
            // Update the number of total events
            txtBxTotalEvents.Text = _nTotalEvents.ToString();

            // Load the data grid
            Init(true);

            // Enable the controls
            DisableEnableControls(true);

            // Reset the form title
            this.Text = _title;

            //Reset focus to the last control that was touched to get here
            if (_nextFocusedControl != null)
            {
                _nextFocusedControl.Focus();
                _nextFocusedControl = null;
            }
        }
        /// <summary>
        /// Set by the filter handlers before a refresh. UpdateUI focuses it once and clears it.
        /// </summary>
        Control _nextFocusedControl;
        // Disable or Enable controls
        private void DisableEnableControls(bool bEnabled)
        {
            // Only top-level controls are toggled. Controls inside the two group boxes follow
            // their box, because a child of a disabled container is itself disabled.
            foreach (Control ctrl in this.Controls)
            {
                // The update button is re-enabled only when timed updates are not running.
                if (ctrl is Button && ctrl.Name == "btnUpdateDB")
                {
                    ctrl.Enabled = _reEnableBtnUpdateDB && bEnabled;
                }
                else
                {
                    ctrl.Enabled = bEnabled;
                }
            }

             // ARG mode is read from the checkbox here. UpdateDataAndInit calls this method before
             // CreateFilterDicts, so the new mode applies to the filters of the same refresh.
             _bARGMode = chkBxMultiARG.Checked;
            if (_bARGMode)
            {
                dataGridView.MultiSelect = true;
                // Multi-select lets several aggregated rows go into one rule set. The per-event
                // filters are disabled only on enable, because on disable the whole form is
                // already off.
                if (bEnabled)
                {
                    comboBoxUser.Enabled = false;
                    comboBoxEventId.Enabled = false;
                    comboBoxComputer.Enabled = false;
                    comboBoxRuleType.Enabled = false;
                    chkBoxReqPrivileges.Enabled = false;
                    chkBxFlagged.Enabled = false;
                    comboBoxApplication.Enabled = false;
                    comboBoxPublisher.Enabled = false;

                    cmboBxMultiArg.Visible = true;
                    
                    //Update Launch times
                    cmboBxLaunchTimes.Enabled = false;
                    buttonFilterDT.Enabled = false;
                    checkBoxFilterDateTime.Enabled = false;

                    dateFromPicker.Enabled = false;
                    dateToPicker.Enabled = false;
                    timeFromPicker.Enabled = false;
                    timeToPicker.Enabled = false;
                }
            }
            else
            {
                // Leaving ARG mode restores single selection, hides the type combo and re-enables
                // every filter control.
                dataGridView.MultiSelect = false;
                cmboBxMultiArg.Visible = false;
                cmboBxLaunchTimes.Enabled = true;                
                chkBoxReqPrivileges.Enabled = true;
                chkBxFlagged.Enabled = true;
                comboBoxUser.Enabled = true;
                comboBoxEventId.Enabled = true;
                comboBoxComputer.Enabled = true;
                comboBoxRuleType.Enabled = true;
                comboBoxPublisher.Enabled = true;
                comboBoxApplication.Enabled = true;
                buttonFilterDT.Enabled = true;
                checkBoxFilterDateTime.Enabled = true;
                dateFromPicker.Enabled = true;
                dateToPicker.Enabled = true;
                timeFromPicker.Enabled = true;
                timeToPicker.Enabled = true;
            }
        }             

        /// <summary>
        /// Both background loops see the flag after their current sleep and exit without another
        /// load.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            _bShutDown = true;            
        }

        /// <summary>
        /// Switching ARG mode changes the grid's row type and the queries, so a full reset and
        /// reload follows. Argument-bearing rules apply only with a specific type chosen while the
        /// box is checked.
        /// </summary>
        private void chkBxMultiARG_CheckedChanged(object sender, EventArgs e)
        {
            // The multi-ARG type chosen applies to rule creation only while the box is checked.
            _bMultiARGArgsRuleCreation = chkBxMultiARG.Checked && (MultiARGTypes)cmboBxMultiArg.SelectedValue != MultiARGTypes.All;
            _nextFocusedControl = (Control)sender;
            RefreshData(true, true, true);
        }

        private void cmboBxMultiArg_SelectedIndexChanged(object sender, EventArgs e)
        {
            MultiARGTypes multiArg = (MultiARGTypes)cmboBxMultiArg.SelectedValue;
            // Any type other than All turns on argument-bearing rule creation. A reset refresh
            // then reloads under the new type.
            if (multiArg != MultiARGTypes.All)
            {
                _bMultiARGArgsRuleCreation = true;
            }
            else
            {
                _bMultiARGArgsRuleCreation = false;
            }
            
            _nextFocusedControl = (Control)sender;
            RefreshData(true, true, true);
        }

        /// <summary>
        /// The purge dialog receives this form and calls back into PurgeDataBase.
        /// </summary>
        private void btnPurgeDB_Click(object sender, EventArgs e)
        {
            PurgeDBForm purgeForm = new PurgeDBForm(this);
            purgeForm.ShowDialog();
        }

        /// <summary>
        /// Called from the purge dialog. Nothing is deleted during a database load. After
        /// confirmation, a full purge clears everything and reloads the view, while a dated purge
        /// removes events by the given time without refreshing the grid.
        /// </summary>
        public void PurgeDataBase(DateTime purgeDT, bool bFullPurge)
        {
            Cursor.Current = Cursors.WaitCursor;

            // Check for DB refresh
            if (IsUpdatingDB())
            {
                MessageBox.Show("Database currently being updated. Try again when database is not being updated.");
            }
            else if (bFullPurge)
            {
                DialogResult dlgRes = MessageBox.Show("Are you sure you want to delete all events from the database?", "Purge Database", MessageBoxButtons.YesNo);
                if (dlgRes == DialogResult.Yes)
                {
                    // The view is reset only when the purge reports success.
                    if (_dbc.PurgeDB())
                    {
                        RefreshData(true, true, true);
                    }
                }
            }
            else
            {
                DialogResult dlgRes = MessageBox.Show("Are you sure you want to delete events from the database?", "Purge Database", MessageBoxButtons.YesNo);
                if (dlgRes == DialogResult.Yes)
                {
                    _dbc.PurgeEvents(purgeDT);
                }                
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Shows a rule or exclusion menu for a right-clicked cell in database mode. No menu
        /// appears in XML mode or while the flagged-only view is on.
        /// </summary>
        private void dataGridView_MouseUp(object sender, MouseEventArgs e)
        {
            if (!_bDBMode || chkBxFlagged.Checked)
            {
                return;
            }
            DataGridViewRow selRow = null;
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo hitTest = dataGridView.HitTest(e.X, e.Y);
                if (hitTest.Type == DataGridViewHitTestType.Cell)
                {
                    // The clicked row is selected first, so the menu acts on it. In multi-select
                    // ARG mode this adds the row to the existing selection.
                    dataGridView.Rows[hitTest.RowIndex].Selected = true;
                    DataGridViewSelectedRowCollection rows = dataGridView.SelectedRows;
                    foreach (DataGridViewRow row in rows)
                    {
                        if (hitTest.RowIndex == row.Index)
                        {
                            selRow = row;
                            break;
                        }
                    }
                    if (selRow != null)
                    {
                        DataGridViewCellCollection selectedCells = selRow.Cells;
                        // In ARG mode the menu follows the multi-ARG type, because the aggregated
                        // rows carry no event id.
                        if (_bARGMode)
                        {
                            MultiARGTypes multiArg = (MultiARGTypes)cmboBxMultiArg.SelectedValue;
                            if (multiArg == MultiARGTypes.MsiExec)
                            {
                                _contextMenuMsi.Show(dataGridView, new Point(e.X, e.Y));
                            }
                            else if (multiArg == MultiARGTypes.ActiveX)
                            {
                                _contextMenuActX.Show(dataGridView, new Point(e.X, e.Y));
                            }
                            else
                            {
                                _contextMenuMain.Show(dataGridView, new Point(e.X, e.Y));
                            }
                        }
                        else
                        {
                            DataGridViewCell cell = selectedCells["EventId"];
                            if (cell != null)
                            {

                                // Launch-type events get rule menus. msiexec.exe rows get the MSI
                                // menu only when their arguments name an MSI path, so other
                                // msiexec rows show no menu. ActiveX events get the ActiveX menu,
                                // and other ids get nothing.
                                if ((int)cell.Value == (int)EventIdEnum.Publisher || (int)cell.Value == (int)EventIdEnum.Applications || (int)cell.Value == (int)EventIdEnum.ShellScript || (int)cell.Value == (int)EventIdEnum.UACPrompt || (int)cell.Value == (int)EventIdEnum.DeniedApp || (int)cell.Value == (int)EventIdEnum.SilentBlock)
                                {
                                    //Check to see if this is an MSI Rule
                                    DataGridViewCell appcell = selectedCells["Application"];
                                    string appstr = appcell.Value.ToString();
                                    if (appstr.ToLower() == "msiexec.exe")
                                    {
                                        if (CheckMSIArgs(selectedCells))
                                        {
                                            _contextMenuMsi.Show(dataGridView, new Point(e.X, e.Y));
                                        }
                                    }
                                    else
                                    {
                                        _contextMenuMain.Show(dataGridView, new Point(e.X, e.Y));
                                    }
                                }
                                else if ((int)cell.Value == (int)EventIdEnum.ActiveX)
                                {
                                    _contextMenuActX.Show(dataGridView, new Point(e.X, e.Y));
                                }
                            }
                        }
                        
                    }
                }
            }
        }
        /// <summary>
        /// Looks up the row's detail record and asks DBHelper whether its lower-cased arguments
        /// name an MSI path. It returns false when no record is found.
        /// </summary>
        private bool CheckMSIArgs(DataGridViewCellCollection selectedCells)
        {
            bool isMsiPath = false;
            DateTime timeCreated = (DateTime)selectedCells["TimeCreated"].Value;
            if (checkBoxUseLocalTime.Checked)
            {
                timeCreated = timeCreated.ToUniversalTime();
            }

            IEnumerable<MsgData> msgDataQry = DBConnect.GetMsgData((int)selectedCells["EventRecordId"].Value, (string)selectedCells["Computer"].Value, timeCreated);
            if (msgDataQry != null && msgDataQry.Count() > 0)
            {
                List<MsgData> msgLst = msgDataQry.ToList();
                if (msgLst != null && msgLst.Count > 0)
                {
                    MsgData msgData = msgLst[0];
                    string args = msgData.Arguments.ToLower();
                    isMsiPath= DBHelper.IsMSIPath(args);
                }
            }

            return isMsiPath;
        }

        /// <summary>
        /// Each menu item builds rules of one type from every selected row.
        /// </summary>
        private void GenPubRule(Object sender, EventArgs e)
        {
            GenRules(RuleTypesEnum.PUBLISHER);
        }

        private void GenMSIRule(Object sender, EventArgs e)
        {
            GenRules(RuleTypesEnum.MSI_PATH);
        }

        private void GenPathRule(Object sender, EventArgs e)
        {
            GenRules(RuleTypesEnum.PATH);
        }

        private void GenHashRule(Object sender, EventArgs e)
        {
            GenRules(RuleTypesEnum.HASH);
        }

        private void GenActXRule(Object sender, EventArgs e)
        {
            GenRules(RuleTypesEnum.ACTIVEX);
        }

        /// <summary>
        /// Builds one rule per selected row from its detail record. Rows without a record, and
        /// ActiveX rows that have no name source, are skipped. If any rule results, they are
        /// serialized under one application-security element and shown in RuleForm. Nothing happens
        /// in XML mode.
        /// </summary>
        private void GenRules(RuleTypesEnum ruletype)
        {
            Cursor.Current = Cursors.WaitCursor;
            if (_bDBMode)
            {
                List<GPORule> gpoRules = new List<GPORule>();

                DataGridViewSelectedRowCollection rows = dataGridView.SelectedRows;
                foreach (DataGridViewRow row in rows)
                {
                    DataGridViewCellCollection selectedCells = row.Cells;

                    string app = (string)selectedCells["Application"].Value;
                    DateTime timeCreated = (DateTime)selectedCells["TimeCreated"].Value;

                    if (checkBoxUseLocalTime.Checked)
                    {
                        timeCreated = timeCreated.ToUniversalTime();
                    }

                    // The string starts as the column name and is replaced by the row's id only if
                    // an EventId column exists. In a grid without that column it stays "EventId",
                    // and the denied-app branch in CreateGPORule then depends only on the
                    // multi-ARG selection.
                    string strEventID = "EventId";
                    foreach (DataGridViewCell cell in selectedCells)
                    {
                        if (cell.OwningColumn.Name == strEventID)
                        {
                            strEventID = selectedCells["EventId"].Value.ToString();
                            break;
                        }
                    }
                    // Times are converted back to UTC above for the same reason as in the detail
                    // pane, so this lookup key matches the database's unconverted time.
                    IEnumerable<MsgData> msgDataQry = DBConnect.GetMsgData((int)selectedCells["EventRecordId"].Value, (string)selectedCells["Computer"].Value, timeCreated);
                    if (msgDataQry != null && msgDataQry.Count() > 0)
                    {
                        List<MsgData> msgLst = msgDataQry.ToList();
                        if (msgLst != null && msgLst.Count > 0)
                        {
                            MsgData msgData = msgLst[0];
                            if (msgData != null)
                            {
                                GPORule gpoRule = CreateGPORule(msgData, ruletype, app, strEventID);
                                if (gpoRule != null)
                                    gpoRules.Add(gpoRule);
                            }
                        }
                    }
                }

                if (gpoRules != null && gpoRules.Count > 0)
                {
                    XDocument xmlDoc = new XDocument();
                    // The root carries the class id attribute expected by RulesXMLWriter's schema,
                    // and each rule's serialized element is added beneath it.
                    XElement appSecElem = new XElement(RulesXMLWriter.ApplicationSecuritySettingsElementName);
                    appSecElem.Add(new XAttribute(RulesXMLWriter.ClsIdAttribName, Constants.AppSecSettingsClsId));
                    foreach (GPORule gpoRule in gpoRules)
                    {
                        appSecElem.Add(gpoRule.Serialize());
                    }
                    RuleForm ruleFrm = new RuleForm();
                    ruleFrm.SetRuleText(appSecElem.ToString());
                    ruleFrm.ShowDialog();
                }
            }
            Cursor.Current = Cursors.Default;
        }

        private void ExcludePublisher(Object sender, EventArgs e)
        {
            AddExclusion(ExcludeType.Pub);
        }

        private void ExcludeApplication(Object sender, EventArgs e)
        {
            AddExclusion(ExcludeType.App);
        }

        private void FlagApplication(Object sender, EventArgs e)
        {
            AddExclusion(ExcludeType.Flag);
        }

        /// <summary>
        /// Application exclusions and flags take the row's application name. Publisher exclusions
        /// look up the publisher in the row's detail record and skip rows without one.
        /// </summary>
        private void AddExclusion(ExcludeType excludedType)
        {   

            DataGridViewSelectedRowCollection rows = dataGridView.SelectedRows;
            foreach (DataGridViewRow row in rows)
            {
                DataGridViewCellCollection selectedCells = row.Cells;
                if (excludedType == ExcludeType.App || excludedType == ExcludeType.Flag)
                {
                    string app = (string)selectedCells["Application"].Value;
                    ExclusionsForm.AddExclusion(excludedType, app);
                }
                else if (excludedType == ExcludeType.Pub)
                {
                    DateTime timeCreated = (DateTime)selectedCells["TimeCreated"].Value;

                    if (checkBoxUseLocalTime.Checked)
                    {
                        timeCreated = timeCreated.ToUniversalTime();
                    }

                    IEnumerable<MsgData> msgDataQry = DBConnect.GetMsgData((int)selectedCells["EventRecordId"].Value, (string)selectedCells["Computer"].Value, timeCreated);
                    if (msgDataQry != null && msgDataQry.Count() > 0)
                    {
                        List<MsgData> msgLst = msgDataQry.ToList();
                        MsgData msgData = msgLst[0];
                        if (msgData != null)
                        {
                            string publisher = msgData.Publisher;
                            ExclusionsForm.AddExclusion(excludedType, publisher);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Fills a GPORule from an event's detail record. Denied-app events get fixed process
        /// settings first, then the rule type sets the matching fields. Finally the built-in
        /// Administrators group and any privileges recorded for the file hash are added. It returns
        /// null only for ActiveX events with nothing to name the rule by.
        /// </summary>
        public GPORule CreateGPORule(MsgData msgData, RuleTypesEnum ruletype, string app, string EventID)
        {
            GPORule gpoRule = new GPORule();
            gpoRule.Name = app;

            bool protectRule = false;

            gpoRule.GPOProperties.IntegrityLevel = Constants.HighIntegrityConst;
            // The denied settings apply when the event id is the denied-app id, or when
            // argument-bearing ARG creation is on with "Denied Applications" chosen.
            if (string.Compare(EventID, ((int)(EventIdEnum.DeniedApp)).ToString(), true) == 0 || (_bMultiARGArgsRuleCreation && string.Compare(cmboBxMultiArg.Text, "Denied Applications", true) == 0))
            {
                // Only the ARG denied case sets protectRule, which keeps arguments off every rule
                // type below.
                if (_bMultiARGArgsRuleCreation && string.Compare(cmboBxMultiArg.Text, "Denied Applications", true) == 0)
                {
                    protectRule = true;
                }
                gpoRule.GPOProperties.bRecursive = false;
                gpoRule.GPOProperties.ProcessSecurity = "0x80120000";
                gpoRule.GPOProperties.Admin = "0";
                gpoRule.GPOProperties.MessageGuid = "{00000000-0000-0000-0000-000000000000}";
                gpoRule.GPOProperties.RuleAction = "NOCHANGE";
            }
            switch (ruletype)
            {
                case RuleTypesEnum.PATH:                    
                    gpoRule.GPOProperties.Type = RuleTypesEnum.PATH.ToString();
                    gpoRule.GPOProperties.Program = msgData.Path;                    
                    // Arguments are copied when either option asks for them. "<None>" marks an
                    // event without arguments and is never copied.
                    if (_bArgsOnRuleCreation || _bMultiARGArgsRuleCreation)
                    {
                        if ((!msgData.Arguments.Equals("<None>")) && (!protectRule))
                            gpoRule.GPOProperties.Args = msgData.Arguments;
                    }                    
                    gpoRule.GPOProperties.bBlockInheritance = false;
                    break;
                case RuleTypesEnum.HASH:
                    gpoRule.GPOProperties.Type = RuleTypesEnum.HASH.ToString();
                    gpoRule.GPOProperties.Program = msgData.Hash;
                    gpoRule.GPOProperties.HashFilename = app;
                    if (_bArgsOnRuleCreation || _bMultiARGArgsRuleCreation)
                    {
                        if ((!msgData.Arguments.Equals("<None>")) && (!protectRule))
                            gpoRule.GPOProperties.Args = msgData.Arguments;
                    }                    
                    gpoRule.GPOProperties.bBlockInheritance = false;
                    break;
                case RuleTypesEnum.MSI_PATH:
                    gpoRule.GPOProperties.Type = RuleTypesEnum.MSI_PATH.ToString();
                    // The rule is named after the last path part of the arguments. For example,
                    // arguments "C:\pkgs\setup.msi" give "setup.msi". Unlike PATH and HASH, MSI
                    // rules copy arguments whatever the options say.
                    gpoRule.Name = Path.GetFileName(msgData.Arguments);
                    if ((!msgData.Arguments.Equals("<None>")) && (!protectRule))
                        gpoRule.GPOProperties.Args = msgData.Arguments;
                    gpoRule.GPOProperties.bAdmin = true;
                    gpoRule.GPOProperties.bRecursive = false;
                    gpoRule.GPOProperties.bBlockInheritance = false;
                    break;
                case RuleTypesEnum.PUBLISHER:
                    gpoRule.GPOProperties.Type = RuleTypesEnum.PUBLISHER.ToString();
                    gpoRule.GPOProperties.PublisherReferenceFile = msgData.Path;
                    gpoRule.GPOProperties.PublisherUseCustom = "0";
                    gpoRule.GPOProperties.Program = msgData.Publisher;
                    gpoRule.GPOProperties.PublisherFilename = msgData.OriginalFilename;
                    gpoRule.GPOProperties.PublisherProductName = msgData.ProductName;
                    gpoRule.GPOProperties.PublisherFileVersion = msgData.Version;
                    // The publisher rule matches this exact file version only.
                    gpoRule.GPOProperties.PublisherFileVersionOption = PublisherFileVersionOptionEnum.EXACTLY.ToString();
                    gpoRule.GPOProperties.bBlockInheritance = false;
                    break;
                case RuleTypesEnum.ACTIVEX:
                    gpoRule.GPOProperties.Type = RuleTypesEnum.ACTIVEX.ToString();
                    gpoRule.GPOProperties.Source = msgData.SourceURL;
                    gpoRule.GPOProperties.Control = msgData.Control;
                    gpoRule.GPOProperties.Class = msgData.ClsIdMime;
                    // The rule name comes from the first non-empty of control, class id and source
                    // URL. With none of them the event cannot be named, and GenRules drops the
                    // null rule.
                    if (!string.IsNullOrEmpty(msgData.Control))
                    {
                        gpoRule.Name = msgData.Control;
                    }
                    else if (!string.IsNullOrEmpty(msgData.ClsIdMime))
                    {
                        gpoRule.Name = msgData.ClsIdMime;
                    }
                    else if (!string.IsNullOrEmpty(msgData.SourceURL))
                    {
                        gpoRule.Name = msgData.SourceURL;
                    }
                    else
                    {
                        return null;
                    }

                    if (!string.IsNullOrEmpty(msgData.Control) && !string.IsNullOrEmpty(msgData.ActXVersion))
                    {
                        if (msgData.ActXVersion.Equals("<None>"))
                        {
                            gpoRule.GPOProperties.Min = string.Empty;
                            gpoRule.GPOProperties.Max = string.Empty;
                        }
                        else
                        {
                            string strVer = msgData.ActXVersion.Replace(",", ".");
                            strVer = strVer.TrimEnd('.');
                            gpoRule.GPOProperties.Min = strVer;
                            gpoRule.GPOProperties.Max = strVer;
                        }
                        gpoRule.GPOProperties.GTE = "1";
                        gpoRule.GPOProperties.LTE = "1";
                    }
                    gpoRule.GPOProperties.bAdmin = true;
                    break;
            }

            // The Administrators group is found by its well-known SID and translated to the local
            // account name, so the name follows the system's language. The SID is stored alongside
            // it.
            SecurityIdentifier sidAdmin = new SecurityIdentifier(WellKnownSidType.BuiltinAdministratorsSid, null);
            string adminStr = ((NTAccount)sidAdmin.Translate(typeof(NTAccount))).ToString();
            GPOGroup gpoGroup = gpoRule.GPOPermissions.NewGroup(adminStr);
            gpoGroup.Sid = sidAdmin.Value;
            gpoRule.GPOPermissions.GPOGroups.Add(gpoGroup);

            // Get Privileges
            IEnumerable<string> privQry = DBConnect.GetPrivileges(msgData.Hash);
            // Descriptions with no entry in PrivEnumMap map to None and are skipped.
            List<string> privList = privQry.ToList();
            foreach (string priv in privList)
            {
                PrivilegesEnum privEnum = GetPrivEnumFromDesc(priv);
                if (privEnum != PrivilegesEnum.None)
                {
                    GPOPrivilege gpoPriv = gpoRule.GPOPrivileges.NewPrivilege(privEnum);
                    gpoRule.GPOPrivileges.GPOPrivilegesList.Add(gpoPriv);
                }
            }

            return gpoRule;
        }

        private PrivilegesEnum GetPrivEnum(string privilege)
        {
            PrivilegesEnum result = PrivilegesEnum.None;

            // Quotes are removed first, because privilege names may be stored quoted.
            privilege = privilege.Replace("\"", string.Empty);

            try
            {
                // The parse ignores case; an unknown name leaves None instead of throwing.
                result = (PrivilegesEnum)Enum.Parse(typeof(PrivilegesEnum), privilege, true);
            }
            catch (Exception) { }

            return result;
        }

        /// <summary>
        /// Looks up a privilege by its description. Quotes are removed and the text upper-cased to
        /// match the map's keys. For example, "\"Debug programs\"" becomes "DEBUG PROGRAMS", which
        /// gives SeDebugPrivilege. Unknown text gives None.
        /// </summary>
        public PrivilegesEnum GetPrivEnumFromDesc(string privilegeDesc)
        {
            PrivilegesEnum result = PrivilegesEnum.None;

            privilegeDesc = privilegeDesc.Replace("\"", string.Empty).ToUpper();

            if (PrivEnumMap.ContainsKey(privilegeDesc))
            {
                result = PrivEnumMap[privilegeDesc];
            }
            return result;
        }

        private void btnGenRpt_Click(object sender, EventArgs e)
        {
            ReportForm report = new ReportForm(this);
            report.ShowDialog();
        }

        /// <summary>
        /// Transforms an XML report into HTML beside it with the given stylesheet, or the default
        /// one. It returns true and sets the output path on success. Any failure shows a message
        /// and returns false with an empty path.
        /// </summary>
        public static bool GenerateReport(string xmlReportFile, string styleSheetFile, out string htmlReportFile)
        {
            if (string.IsNullOrEmpty(styleSheetFile))
                styleSheetFile = MainForm.xlstFile;
            htmlReportFile = string.Empty;

            try
            {
                XslCompiledTransform xsltTrans = new XslCompiledTransform();
                xsltTrans.Load(styleSheetFile);

                // Get HTML file name
                string htmlFile = Path.GetFileNameWithoutExtension(xmlReportFile);
                htmlFile += ".html";
                // The output keeps the input's folder and base name. For example, "C:\r\rep.xml"
                // becomes "C:\r\rep.html", and an existing file of that name is written over.
                string fullHtmlFile = Path.Combine(Path.GetDirectoryName(xmlReportFile), htmlFile);
                xsltTrans.Transform(xmlReportFile, fullHtmlFile);

                htmlReportFile = fullHtmlFile;
                return true;
            }
            catch (Exception exc)
            {
                MessageBox.Show("Exception occurred: error: " + exc.Message + ", \n\nstack: " + exc.StackTrace);
                return false;
            }
        }

        public static string GetReportImageDirUri()
        {
            string appDir = Path.GetDirectoryName(Application.ExecutablePath);
            string imgDir = Path.Combine(appDir, "images");
            Uri imgUri = new Uri(imgDir);
            return imgUri.AbsoluteUri;
        }
        
        /// <summary>
        /// The dialog is told whether the update button is visible, which is true in database mode
        /// with event XML. Settings are copied back only on OK.
        /// </summary>
        private void btnOptions_Click(object sender, EventArgs e)
        {
            OptionsForm optionsFrm = new OptionsForm(btnUpdateDB.Visible);
            if (optionsFrm.ShowDialog() == DialogResult.OK)
            {
                _bArgsOnRuleCreation = optionsFrm.ArgsOnRuleCreation;
                _bExcludeRules = optionsFrm.ExcludeRulesARG;
                // Setting the checkbox fires its handler, and so a reload, only when the value
                // actually changes.
                checkBoxUseLocalTime.Checked = optionsFrm.UsingLocalTime;
                try
                {
                    // A non-numeric interval keeps the previous value. A new one takes effect
                    // after DBThread's current sleep.
                    _dbRefreshInterval = (Int32.Parse(optionsFrm.RefreshInterval) * 1000);
                }
                catch (Exception) 
                {}
            }
        }

        /// <summary>
        /// Opens the same report dialog as the Create Report button.
        /// </summary>
        private void btnLocalUsers_Click(object sender, EventArgs e)
        {
            ReportForm report = new ReportForm(this);
            report.ShowDialog();
        }

        private void btnExclusions_Click(object sender, EventArgs e)
        {
            ExclusionsForm exclFrm = new ExclusionsForm();
            exclFrm.ShowDialog();
        }

        /// <summary>
        /// Selects the combo entry matching the user picked in the directory dialog. The entry must
        /// match the translated account name exactly, including case, or the selection is left
        /// unchanged. A match fires the combo's handler, which reloads.
        /// </summary>
        private void btnBrwsUser_Click(object sender, EventArgs e)
        {
            BrowseDSObjectsDialog dSObjDialog = new BrowseDSObjectsDialog();
            if (dSObjDialog.ShowPickUserDialog(this, false) == DialogResult.OK)
            { 
                byte[][] objSIDs = dSObjDialog.GetSelectedObjectSids();
                // Only the first picked object is used. Its binary SID is translated to a
                // domain-qualified account name for the comparison.
                SecurityIdentifier secId = new SecurityIdentifier(objSIDs[0], 0);
                string userStr = ((NTAccount)secId.Translate(typeof(NTAccount))).ToString();
                foreach (string user in comboBoxUser.Items)
                {
                    if (user == userStr)
                    {
                        comboBoxUser.SelectedItem = user;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Matches the first picked computer name against each combo entry's host part, ignoring
        /// case. An empty pick returns without any change or refresh.
        /// </summary>
        private void btnBrwsComputer_Click(object sender, EventArgs e)
        {
            BrowseDSObjectsDialog dSObjDialog = new BrowseDSObjectsDialog();
            if (dSObjDialog.ShowPickComputerDialog(this, false) == DialogResult.OK)
            {
                string compStr = string.Empty;
                string[] strArr = dSObjDialog.GetSelectedNames();
                if (strArr != null && strArr.Count() > 0 && !string.IsNullOrEmpty(strArr[0]))
                {
                    compStr = strArr[0];
                }
                else
                {
                    return;
                }

                foreach (string l_compStr in comboBoxComputer.Items)
                {
                    string testStr = l_compStr;
                    // Anything from the first dot on is dropped, so "ws01.corp.local" compares as
                    // "ws01".
                    int tmpIndex = testStr.IndexOf('.');
                    if (tmpIndex > -1)
                    {
                        testStr = testStr.Substring(0, tmpIndex);
                    }

                    if (testStr.ToLower() == compStr.ToLower())
                    {
                        comboBoxComputer.SelectedItem = l_compStr;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the group filter with the members of a group picked in the directory dialog.
        /// The old filter is cleared first, so cancelling or picking a group with no members leaves
        /// no group filter. A refresh always follows so the change takes effect.
        /// </summary>
        private void btnBrwsGroup_Click(object sender, EventArgs e)
        {
            _grpUsers = null;
            txtBxGrp.Text = string.Empty;
            BrowseDSObjectsDialog dSObjDialog = new BrowseDSObjectsDialog();
            if (dSObjDialog.ShowPickGroupDialog(this, false) == DialogResult.OK)
            {
                byte[][] objSIDs = dSObjDialog.GetSelectedObjectSids();
                SecurityIdentifier secId = new SecurityIdentifier(objSIDs[0], 0);
                string grpStr = ((NTAccount)secId.Translate(typeof(NTAccount))).ToString();

                List<string> usrGrpList = DomainHelper.GetUsrGrp(DomainHelper.GetCurrentDomain(), grpStr);

                // The joined text serves only to test whether any member came back. The filter
                // itself uses the member list.
                string tmpStr = string.Empty;
                foreach (string usr in usrGrpList)
                {
                    tmpStr += usr + "\r\n";
                }

                if (!string.IsNullOrEmpty(tmpStr))
                {
                    _grpUsers = usrGrpList;
                    txtBxGrp.Text = grpStr;
                }
                else
                {
                    string dialogCaption = Path.GetFileName(Application.ExecutablePath);
                    MessageBox.Show("No user members found for the " + grpStr + " group.", dialogCaption,
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            // Runs on every path, including cancel, so a cleared group filter is applied straight
            // away.
            _nextFocusedControl = (Control)sender;
            RefreshData(false, true, true);
        }
    }
}
