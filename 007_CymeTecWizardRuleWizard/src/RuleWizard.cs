/*
 * A COM-visible Windows Forms wizard that walks the user through building one policy rule and
 * returns it as rule XML. Launch reads a "~^"-separated argument into a GPO type and a messages
 * path, builds the form, registers eight pages and their help links, and runs the wizard. On OK it
 * reads GPORule, which combines the chosen rule-type page with the security, permissions,
 * privileges, integrity, execution-options, targeting and name pages. Pages are created lazily by
 * internal properties and reused afterwards. ManageNextPages is the validation hook: it shows or
 * removes the privileges page by rule type and enables later steps, Next and Finish only as far as
 * consecutive pages validate.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CymeTec.GPO.Policy;
using CymeTec.Wizard.Framework;
using CymeTec.Wizard.RuleWizard.Properties;

namespace CymeTec.Wizard.RuleWizard
{
    /// <summary>
    /// COM visibility lets COM clients create the wizard and call its public members, such as
    /// LaunchIt and ShowPublisher, across the interop boundary.
    /// </summary>
    [ComVisible(true)]
    public class RuleWizard : WizardForm, IRuleWizardForm
    {
        /// <summary>
        /// Every page field stays null until its matching internal property is first read, so code
        /// that touches a field directly instead of the property depends on that property having
        /// been read earlier.
        /// </summary>
        private BeforeYouStartPage _beforeYouStartPage;
        private RuleTypePage _ruleTypePage;
        private PathRulePage _pathRulePage;

        private HashRulePage _hashRulePage;
        private MSIRulePage _msiRulePage;
        private ShellRulePage _shellRulePage;

        private CDROMRulePage _cdRomRulePage;
        private UACRulePage _uacRulePage;
        
        private ActiveXRulePage _activeXRulePage;

        private PublisherRulePage _publisherRulePage;

        private SecurityPage _securityPage;

        private Bitmap _logo;

        /// <summary>
        /// Separator between the parts of the string passed to Launch, for example "1~^C:\msgs.xml"
        /// gives a GPO type of 1 and a messages path of C:\msgs.xml.
        /// </summary>
        private static readonly string Sep = "~^";

        private PermissionsPage _permissionsPage;
        private PrivilegesPage _privilegesPage;
        private IntegrityLevelPage _integrityLevelPage;
        private ExecutionOptionsPage _executionOptionsPage;
        private TargetingPage _targetingPage;

        /// <summary>
        /// Starts as an empty string, so MessagesXMLPath returns "" rather than null when Launch
        /// receives no second part.
        /// </summary>
        private string _messageXMLPath = "";
        private RuleNamePage _ruleNamePage;

        /// <summary>
        /// Only stored and returned through Filter and GetFilter; nothing else in this class reads
        /// it.
        /// </summary>
        private string _filter;

        /// <summary>
        /// Set through HelpFileName; InvokeHelp does nothing while this is null.
        /// </summary>
        private string _helpFile;

        /// <summary>
        /// Defaults to Computer in the constructor; Launch switches it to User only when the parsed
        /// type is exactly 1.
        /// </summary>
        private GpoTypeEnum _gpoType;

        /// <summary>
        /// Dispose releases this container when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Visual styles are enabled before any control is created. The constructor does not call
        /// InitializeComponent or add pages; Launch does both, so an instance built with new must
        /// go through Launch to become a working wizard.
        /// </summary>
        public RuleWizard()
        {
            // Enable XP styles for WinForms
            Application.EnableVisualStyles();

            _gpoType = GpoTypeEnum.Computer;
        }


        /// <summary>
        /// Shows a PublisherForm modally, prefilled with publisherData when it is non-empty.
        /// Returns the edited data on OK, and an empty string on Cancel or close. It uses none of
        /// this wizard's pages or state.
        /// </summary>
        public string ShowPublisher(string publisherData)
        {
            string value = string.Empty;
            PublisherForm dialog = new PublisherForm();

            if (!string.IsNullOrEmpty(publisherData))
            {
                dialog.SetPublisherData(publisherData);
            }

            DialogResult result = dialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                value = dialog.GetPublisherData();
            }

            return value;
        }

        /// <summary>
        /// Builds a fresh wizard for each call and runs Launch on it, so every call starts with new
        /// pages and none of this instance's state; the result is the same string Launch returns.
        /// </summary>
        public string LaunchIt(string data)
        {
            RuleWizard form = new RuleWizard();
            return form.Launch(data);

        }

        /// <summary>
        /// Runs the whole wizard and returns the rule XML on OK, or an empty string otherwise. Page
        /// setup depends on InitializeComponent running first and on the GPO type being parsed
        /// before any page is created.
        /// </summary>
        public string Launch(string data)
        {
            string returnData = string.Empty;

            int gpoType = 0;

            if (!string.IsNullOrEmpty(data))
            {
                string[] sep = { Sep };
                // A count of 2 yields at most two pieces, so a path that itself contains "~^"
                // stays whole: "1~^C:\a~^b.xml" gives ["1", "C:\a~^b.xml"]. Input without a
                // separator yields a single piece, and only the GPO type is read.
                string[] temp = data.Split(sep, 2, StringSplitOptions.None);

                // The index of each piece decides its meaning, so with one piece only case 0 runs
                // and _messageXMLPath keeps its earlier value.
                for (int i = 0; i < temp.Length; i++)
                {
                    switch (i)
                    {
                        case 0: // This is the GPO type

                            // A type that does not parse, such as "abc", is swallowed and leaves
                            // gpoType at 0. Any value other than 1, including "2", keeps the
                            // Computer default.
                            try
                            {
                                gpoType = int.Parse(temp[i]);
                            }
                            catch (Exception)
                            { }

                            break;

                        case 1: // This is the file path to the custom messages

                            _messageXMLPath = temp[i];

                            break;
                    }

                }
            }

            if (gpoType == 1) // GPO Type is User
            {
                _gpoType = GpoTypeEnum.User;
            }

            // Applies the designer resources to the form; this must happen before pages are added
            // and the title and buttons are set.
            InitializeComponent();

            //////0 == Dialog, 1 == Orientation Panel, 2 == WebBrowser
            OrientationPanelStepMode = Framework.OrientationPanelStepMode.WebBrowser;

            // The later literal assignment further down replaces this title, so the literal string
            // is what the wizard shows.
            Title = Resources.RuleWizardTitle;

            // Add pages to wizard
            AddPage(BeforeYouStartPage);
            AddPage(RuleTypePage);
            AddPage(PermissionsPage);
            AddPage(PrivilegesPage);
            AddPage(IntegrityLevelPage);
            AddPage(ExecutionOptionsPage);
            AddPage(TargetingPage);
            AddPage(RuleNamePage);

            // Change the text of the Finish Button
            SetButtonText(ButtonType.Finish, Resources.FinishButton);

            Title = "Create PowerBroker Desktops Policy Rule";

            // Load help information
            string helpFile = AppDomain.CurrentDomain.BaseDirectory;
            helpFile = helpFile.Replace("Shared Files", "PowerBroker Desktops");
            helpFile = Path.Combine(helpFile, "polsec.chm");

            // Both the base class help file and _helpFile, which InvokeHelp reads, receive the
            // same path.
            HelpFile = helpFile;
            HelpFileName = HelpFile;
            
            // Add help links
            // The Link Text and Topic are added on each page
            BeforeYouBeginHelpLinkTextAndTopic = new HelpLinkTextAndTopic("Before You Begin help", "359");

            RuleTypeHelpLinkTextAndTopic = new HelpLinkTextAndTopic("Rule Type help", "350");

            PermissionsHelpLinkTextAndTopic = new HelpLinkTextAndTopic("Permissions help", "201");
            PrivilegesHelpLinkTextAndTopic = new HelpLinkTextAndTopic("Privileges help", "202");

            PathRuleHelpLinkTextAndTopic = new HelpLinkTextAndTopic("Path rule help", "352");

            HashRuleHelpLinkTextAndTopic = new HelpLinkTextAndTopic("Hash rule help", "353");

            ActiveXRuleHelpLinkTextAndTopic = new HelpLinkTextAndTopic("ActiveX rule help", "355");

            PublisherRuleHelpLinkTextAndTopic = new HelpLinkTextAndTopic("Publisher rule help", "351");

            MSIRuleHelpLinkTextAndTopic = new HelpLinkTextAndTopic("MSI Path rule help", "354");

            ShellRuleHelpLinkTextAndTopic = new HelpLinkTextAndTopic("Shell rule help", "356");

            CDROMRuleHelpLinkTextAndTopic = new HelpLinkTextAndTopic("CD\\DVD rule help", "357");

            UACRuleHelpLinkTextAndTopic = new HelpLinkTextAndTopic("UAC rule help", "358");

            SecurityPagePageHelpLinkTextAndTopic = new HelpLinkTextAndTopic("Security help", "206");

            IntegrityLevelHelpLinkTextAndTopic = new HelpLinkTextAndTopic("Integrity Level help", "203");
            ExecutionOptionsPageHelpLinkTextAndTopic = new HelpLinkTextAndTopic("Execution Options help", "204");
            TargetingHelpLinkTextAndTopic = new HelpLinkTextAndTopic("Item-Level Targeting help", "400");

            RuleNameHelpLinkTextAndTopic = new HelpLinkTextAndTopic("Rule Name help", "205");

            //////[Required] - render the form
            Start();

            // Only an OK result produces output; any other result returns the empty string set at
            // the top.
            if (DialogResult == DialogResult.OK)
            {
                // RulesXMLWriter takes a list, so the single rule is wrapped in one. Each read of
                // GPORule builds a new object from the current page values.
                List<GPORule> gpoRules = new List<GPORule>();

                gpoRules.Add(GPORule);

                RulesXMLWriter rulesXMLWriter = new RulesXMLWriter(gpoRules);

                returnData = rulesXMLWriter.GetRuleXml();
            }

            return returnData;
        }

        /// <summary>
        /// Builds a new GPORule on every read by copying values out of the pages. Name and
        /// description come first, then type-specific fields, then permissions, privileges,
        /// integrity level, execution options and targeting. For shell, CD/DVD and UAC rules it
        /// calls PrivilegesPage.GrantAll inside the switch, before privileges are read below, so
        /// the output reflects that call and the page is changed as a side effect.
        /// </summary>
        public GPORule GPORule
        {
            get
            {
                GPORule gpoRule = new GPORule();

                string ruleName = RuleNamePage.RuleName;

                if (string.IsNullOrEmpty(ruleName) || RuleNamePage.AutoGenerated)
                {
                    ruleName = RuleNameControl.AutoGeneratedName(this);
                }

                gpoRule.Name = ruleName;
                gpoRule.Description = RuleNamePage.RuleDescription;

                gpoRule.GPOProperties.IntegrityLevel = Constants.HighIntegrityConst;

                // Reads the rule type from the field, which is set once RuleTypePage has been
                // created. Each case writes the type string and that type's own fields, then
                // copies its own subset of the security page flags. A rule type without a case
                // gets no type or security fields.
                switch (_ruleTypePage.RuleType)
                {
                    case RuleTypeEnum.TypeRulePath:

                        // Rule Type & Attributes
                        gpoRule.GPOProperties.Type = RuleTypesEnum.PATH.ToString();
                        // A path rule copies all six security flags, including Admin and
                        // Recursive.
                        gpoRule.GPOProperties.Program = PathRulePage.FilePath;
                        gpoRule.GPOProperties.Args = PathRulePage.Args;

                        // Action
                        gpoRule.GPOProperties.ProcessSecurity = SecurityPage.Security;
                        gpoRule.GPOProperties.MessageGuid = SecurityPage.MessageGuid;
                        gpoRule.GPOProperties.RuleAction = SecurityPage.RuleAction;

                        gpoRule.GPOProperties.bBlockInheritance = SecurityPage.BlockInheritance;
                        gpoRule.GPOProperties.bAdmin = SecurityPage.Admin;
                        gpoRule.GPOProperties.bRecursive = SecurityPage.Recursive;
                        gpoRule.GPOProperties.bDropDialogRights = SecurityPage.DropDialogRights;
                        gpoRule.GPOProperties.bArgumentsExactMatch = SecurityPage.ArgumentsExactMatch;
                        gpoRule.GPOProperties.bDisableUNCTranslation = SecurityPage.DisableUNCTranslation;

                        break;

                    case RuleTypeEnum.TypeRuleHash:

                        // Rule Type & Attributes
                        gpoRule.GPOProperties.Type = RuleTypesEnum.HASH.ToString();
                        // A hash rule also records the program timestamp and the hash file name,
                        // but not Admin or Recursive.
                        gpoRule.GPOProperties.Program = HashRulePage.FilePath;
                        gpoRule.GPOProperties.ProgramDateTime = HashRulePage.ProgramTimeDateStamp;
                        gpoRule.GPOProperties.HashFilename = HashRulePage.HashFilename;
                        gpoRule.GPOProperties.Args = HashRulePage.Args;

                        // Action
                        gpoRule.GPOProperties.ProcessSecurity = SecurityPage.Security;
                        gpoRule.GPOProperties.MessageGuid = SecurityPage.MessageGuid;
                        gpoRule.GPOProperties.RuleAction = SecurityPage.RuleAction;

                        gpoRule.GPOProperties.bBlockInheritance = SecurityPage.BlockInheritance;
                        gpoRule.GPOProperties.bDropDialogRights = SecurityPage.DropDialogRights;
                        gpoRule.GPOProperties.bArgumentsExactMatch = SecurityPage.ArgumentsExactMatch;
                        gpoRule.GPOProperties.bDisableUNCTranslation = SecurityPage.DisableUNCTranslation;

                        break;

                    case RuleTypeEnum.TypeRuleMSIPath:

                        // Rule Type & Attributes
                        gpoRule.GPOProperties.Type = RuleTypesEnum.MSI_PATH.ToString();
                        // The MSI path is stored in Args, not Program, and ProcessSecurity is not
                        // copied for this type.
                        gpoRule.GPOProperties.Args = MSIRulePage.FilePath;

                        // Action
                        gpoRule.GPOProperties.MessageGuid = SecurityPage.MessageGuid;
                        gpoRule.GPOProperties.RuleAction = SecurityPage.RuleAction;

                        gpoRule.GPOProperties.bAdmin = SecurityPage.Admin;
                        gpoRule.GPOProperties.bRecursive = SecurityPage.Recursive;

                        gpoRule.GPOProperties.bBlockInheritance = SecurityPage.BlockInheritance;
                        gpoRule.GPOProperties.bDropDialogRights = SecurityPage.DropDialogRights;
                        gpoRule.GPOProperties.bDisableUNCTranslation = SecurityPage.DisableUNCTranslation;

                        break;

                    case RuleTypeEnum.TypeRuleShell:

                        // grand everything on
                        this.PrivilegesPage.GrantAll();

                        // Rule Type & Attributes
                        gpoRule.GPOProperties.Type = RuleTypesEnum.SHELL.ToString();
                        gpoRule.GPOProperties.Program = ShellRulePage.FilePath;
                        gpoRule.GPOProperties.Args = ShellRulePage.FileArgs;

                        // Action
                        gpoRule.GPOProperties.ProcessSecurity = SecurityPage.Security;
                        gpoRule.GPOProperties.MessageGuid = SecurityPage.MessageGuid;
                        
                        gpoRule.GPOProperties.bRecursive = SecurityPage.Recursive;

                        gpoRule.GPOProperties.bBlockInheritance = SecurityPage.BlockInheritance;
                        gpoRule.GPOProperties.bDropDialogRights = SecurityPage.DropDialogRights;
                        gpoRule.GPOProperties.bDisableUNCTranslation = SecurityPage.DisableUNCTranslation;

                        break;

                    case RuleTypeEnum.TypeRulePublisher:

                        // Rule Type & Attributes
                        gpoRule.GPOProperties.Type = RuleTypesEnum.PUBLISHER.ToString();

                        // The dictionary indexer throws KeyNotFoundException if any of the seven
                        // keys read below is missing.
                        Dictionary<PublisherPropertyEnum, string> publisherProperties = PublisherRulePage.PublisherProperties;

                        gpoRule.GPOProperties.PublisherReferenceFile = publisherProperties[PublisherPropertyEnum.ReferenceFile];
                        gpoRule.GPOProperties.PublisherUseCustom = publisherProperties[PublisherPropertyEnum.UseCustom];
                        gpoRule.GPOProperties.Program = publisherProperties[PublisherPropertyEnum.Program];
                        gpoRule.GPOProperties.PublisherProductName = publisherProperties[PublisherPropertyEnum.ProductName];
                        gpoRule.GPOProperties.PublisherFilename = publisherProperties[PublisherPropertyEnum.Filename];
                        gpoRule.GPOProperties.PublisherFileVersion = publisherProperties[PublisherPropertyEnum.FileVersion];
                        gpoRule.GPOProperties.PublisherFileVersionOption = publisherProperties[PublisherPropertyEnum.FileVersionOption];
                        
                        // Action
                        gpoRule.GPOProperties.ProcessSecurity = SecurityPage.Security;
                        gpoRule.GPOProperties.MessageGuid = SecurityPage.MessageGuid;
                        
                        gpoRule.GPOProperties.RuleAction = SecurityPage.RuleAction;

                        gpoRule.GPOProperties.bBlockInheritance = SecurityPage.BlockInheritance;
                        gpoRule.GPOProperties.bAdmin = SecurityPage.Admin;
                        gpoRule.GPOProperties.bDropDialogRights = SecurityPage.DropDialogRights;
                        gpoRule.GPOProperties.bArgumentsExactMatch = SecurityPage.ArgumentsExactMatch;
                        gpoRule.GPOProperties.bDisableUNCTranslation = SecurityPage.DisableUNCTranslation;

                        break;

                    case RuleTypeEnum.TypeRuleCDROM:
                        // grand everything on
                        this.PrivilegesPage.GrantAll();

                        // Rule Type & Attributes
                        gpoRule.GPOProperties.Type = RuleTypesEnum.CDROM.ToString();
                        gpoRule.GPOProperties.Program = CDROMRulePage.FilePath;

                        // Action
                        gpoRule.GPOProperties.ProcessSecurity = SecurityPage.Security;
                        gpoRule.GPOProperties.MessageGuid = SecurityPage.MessageGuid;
                        gpoRule.GPOProperties.RuleAction = SecurityPage.RuleAction;

                        gpoRule.GPOProperties.bBlockInheritance = SecurityPage.BlockInheritance;
                        gpoRule.GPOProperties.bDropDialogRights = SecurityPage.DropDialogRights;
                        gpoRule.GPOProperties.bDisableUNCTranslation = SecurityPage.DisableUNCTranslation;

                        break;


                    case RuleTypeEnum.TypeRuleUAC:
                        // grand everything on
                        this.PrivilegesPage.GrantAll();

                        // Rule Type & Attributes
                        gpoRule.GPOProperties.Type = RuleTypesEnum.UAC.ToString();
                        gpoRule.GPOProperties.Program = UACRulePage.FilePath;

                        // Action
                        gpoRule.GPOProperties.ProcessSecurity = SecurityPage.Security;
                        gpoRule.GPOProperties.MessageGuid = SecurityPage.MessageGuid;
                        

                        gpoRule.GPOProperties.bAdmin = SecurityPage.Admin;
                        gpoRule.GPOProperties.bRecursive = SecurityPage.Recursive;

                        gpoRule.GPOProperties.bBlockInheritance = SecurityPage.BlockInheritance;
                        gpoRule.GPOProperties.bDropDialogRights = SecurityPage.DropDialogRights;
                        gpoRule.GPOProperties.bDisableUNCTranslation = SecurityPage.DisableUNCTranslation;

                        break;


                    case RuleTypeEnum.TypeRuleActiveX:

                        // Rule Type & Attributes
                        gpoRule.GPOProperties.Type = RuleTypesEnum.ACTIVEX.ToString();
                        gpoRule.GPOProperties.Source = ActiveXRulePage.SourceURL;
                        gpoRule.GPOProperties.Control = ActiveXRulePage.Control;
                        gpoRule.GPOProperties.Class = ActiveXRulePage.ClassId;
                        
                        string minimumVersion = ActiveXRulePage.MinimumVersion;

                        // The minimum version and its GTE flag are written only when a minimum is
                        // given, so an empty minimum leaves both at their defaults; the maximum
                        // and LTE follow the same rule.
                        if (!string.IsNullOrEmpty(minimumVersion))
                        {
                            gpoRule.GPOProperties.Min = minimumVersion;
                            gpoRule.GPOProperties.GTE = ActiveXRulePage.GTE;                            
                        }

                        string maximumVersion = ActiveXRulePage.MaximumVersion;

                        if (!string.IsNullOrEmpty(maximumVersion))
                        {
                            gpoRule.GPOProperties.Max = maximumVersion;
                            gpoRule.GPOProperties.LTE = ActiveXRulePage.LTE;
                        }

                        // Action
                        gpoRule.GPOProperties.RuleAction = SecurityPage.RuleAction;

                        gpoRule.GPOProperties.bAdmin = SecurityPage.Admin;
                        gpoRule.GPOProperties.bRecursive = SecurityPage.Recursive;

                        gpoRule.GPOProperties.bBlockInheritance = SecurityPage.BlockInheritance;
                        gpoRule.GPOProperties.bDropDialogRights = SecurityPage.DropDialogRights;
                        gpoRule.GPOProperties.bDisableUNCTranslation = SecurityPage.DisableUNCTranslation;

                        break;
                }

                // do permissions
                foreach (String[] row in _permissionsPage.Permissions)
                {
                    GPOGroup group = gpoRule.GPOPermissions.NewGroup(row[0]);

                    // Remove is set to "1" only when the action text equals the name of the Remove
                    // value; any other action leaves the group's default.
                    if (row[1] == SecurityGroupActionEnum.Remove.ToString())
                    {
                        group.Remove = "1";
                    }

                    group.Sid = row[2];

                    gpoRule.GPOPermissions.GPOGroups.Add(group);
                }

                // do privileges
                gpoRule.GPOProperties.GPOPrivileges.bClear = _privilegesPage.Clear;
                gpoRule.GPOProperties.GPOPrivileges.bEnablePrivileges = _privilegesPage.EnablePrivileges;

                Dictionary<PrivilegesEnum, bool> privileges = _privilegesPage.Privileges;

                foreach (KeyValuePair<PrivilegesEnum, bool> keyValuePair in privileges)
                {
                    GPOPrivilege privilege = gpoRule.GPOPrivileges.NewPrivilege(keyValuePair.Key);

                    // A true value marks the privilege as denied with "1", so the bool in this
                    // dictionary means deny, not grant. A false value still adds the privilege,
                    // without the deny mark.
                    if (keyValuePair.Value == true)
                    {
                        privilege.Deny = "1";
                    }

                    gpoRule.GPOPrivileges.GPOPrivilegesList.Add(privilege);
                }

                // do integrity level
                gpoRule.GPOProperties.IntegrityLevel = _integrityLevelPage.IntegrityLevel;

                // do execution options
                gpoRule.GPOProperties.bEnableNumberOfTimes = _executionOptionsPage.EnableNumberOfTimes;
                gpoRule.GPOProperties.ScheduleNumber = _executionOptionsPage.ScheduleNumber;
                gpoRule.GPOProperties.bEnableTimeRange = _executionOptionsPage.EnableTimeRange;
                gpoRule.GPOProperties.ScheduleTimeFromDateTime = _executionOptionsPage.ScheduleTimeFrom;
                gpoRule.GPOProperties.ScheduleTimeToDateTime = _executionOptionsPage.ScheduleTimeTo;
                gpoRule.GPOProperties.bEnableDateRange = _executionOptionsPage.EnableDateRange;
                gpoRule.GPOProperties.ScheduleDateFromDateTime = _executionOptionsPage.ScheduleDateFrom;
                gpoRule.GPOProperties.ScheduleDateToDateTime = _executionOptionsPage.ScheduleDateTo;
                gpoRule.GPOProperties.bEnableNetworkStatus = _executionOptionsPage.EnableNetworkStatus;
                gpoRule.GPOProperties.NetworkStatus = _executionOptionsPage.NetworkStatus;
                gpoRule.GPOProperties.bEnableNetworkStatusDelay = _executionOptionsPage.EnableNetworkStatusDelay;
                gpoRule.GPOProperties.NetworkStatusDelay = _executionOptionsPage.NetworkStatusDelay;

                // do item-level targeting
                gpoRule.FilterXml = _targetingPage.TargetingXml;

                return gpoRule;
            }
        }

        #region IRuleWizardForm Members

        /// <summary>
        /// Returns the same field as GetFilter.
        /// </summary>
        public string Filter
        {
            get { return _filter; }
            set { _filter = value; }
        }

        /// <summary>
        /// The setter passes the bitmap to the eight pages added in Launch, creating any that do
        /// not exist yet. The rule-specific pages and the security page are not given the logo
        /// here.
        /// </summary>
        public Bitmap Logo
        {
            get { return _logo; }
            set
            {
                _logo = value;

                BeforeYouStartPage.Logo = value;
                PermissionsPage.Logo = value;
                PrivilegesPage.Logo = value;
                IntegrityLevelPage.Logo = value;
                ExecutionOptionsPage.Logo = value;
                TargetingPage.Logo = value;
                RuleTypePage.Logo = value;
                RuleNamePage.Logo = value;
            }
        }

        /// <summary>
        /// Write-only; the value is what InvokeHelp passes to Help.ShowHelp.
        /// </summary>
        public string HelpFileName
        {
            set { _helpFile = value; }
        }

        #region Help Links

        /// <summary>
        /// Every setter in this region reads value.text and value.topic, so passing null throws
        /// NullReferenceException.
        /// </summary>
        public HelpLinkTextAndTopic RuleTypeHelpLinkTextAndTopic
        {
            set
            {
                RuleTypePage.HelpLinkText = value.text;
                RuleTypePage.HelpKeyword = value.topic;
            }
        }

        public HelpLinkTextAndTopic BeforeYouBeginHelpLinkTextAndTopic
        {
            set
            {
                BeforeYouStartPage.HelpLinkText = value.text;
                BeforeYouStartPage.HelpKeyword = value.topic;
            }
        }

        public HelpLinkTextAndTopic PathRuleHelpLinkTextAndTopic
        {
            set
            {
                PathRulePage.HelpLinkText = value.text;
                PathRulePage.HelpKeyword = value.topic;
            }
        }

        public HelpLinkTextAndTopic HashRuleHelpLinkTextAndTopic
        {
            set
            {
                HashRulePage.HelpLinkText = value.text;
                HashRulePage.HelpKeyword = value.topic;
            }
        }

        public HelpLinkTextAndTopic MSIRuleHelpLinkTextAndTopic
        {
            set
            {
                MSIRulePage.HelpLinkText = value.text;
                MSIRulePage.HelpKeyword = value.topic;
            }
        }

        public HelpLinkTextAndTopic ShellRuleHelpLinkTextAndTopic
        {
            set
            {
                ShellRulePage.HelpLinkText = value.text;
                ShellRulePage.HelpKeyword = value.topic;
            }
        }

        public HelpLinkTextAndTopic PublisherRuleHelpLinkTextAndTopic
        {
            set
            {
                PublisherRulePage.HelpLinkText = value.text;
                PublisherRulePage.HelpKeyword = value.topic;
            }
        }

        public HelpLinkTextAndTopic CDROMRuleHelpLinkTextAndTopic
        {
            set
            {
                CDROMRulePage.HelpLinkText = value.text;
                CDROMRulePage.HelpKeyword = value.topic;
            }
        }

        public HelpLinkTextAndTopic UACRuleHelpLinkTextAndTopic
        {
            set
            {
                UACRulePage.HelpLinkText = value.text;
                UACRulePage.HelpKeyword = value.topic;
            }
        }


        public HelpLinkTextAndTopic ActiveXRuleHelpLinkTextAndTopic
        {
            set
            {
                ActiveXRulePage.HelpLinkText = value.text;
                ActiveXRulePage.HelpKeyword = value.topic;
            }
        }

        public HelpLinkTextAndTopic SecurityPagePageHelpLinkTextAndTopic
        {
            set
            {
                SecurityPage.HelpLinkText = value.text;
                SecurityPage.HelpKeyword = value.topic;
            }
        }

        public HelpLinkTextAndTopic PermissionsHelpLinkTextAndTopic
        {
            set
            {
                PermissionsPage.HelpLinkText = value.text;
                PermissionsPage.HelpKeyword = value.topic;
            }
        }

        public HelpLinkTextAndTopic PrivilegesHelpLinkTextAndTopic
        {
            set
            {
                PrivilegesPage.HelpLinkText = value.text;
                PrivilegesPage.HelpKeyword = value.topic;
            }
        }

        public HelpLinkTextAndTopic IntegrityLevelHelpLinkTextAndTopic
        {
            set
            {
                IntegrityLevelPage.HelpLinkText = value.text;
                IntegrityLevelPage.HelpKeyword = value.topic;
            }
        }

        public HelpLinkTextAndTopic ExecutionOptionsPageHelpLinkTextAndTopic
        {
            set
            {
                ExecutionOptionsPage.HelpLinkText = value.text;
                ExecutionOptionsPage.HelpKeyword = value.topic;
            }
        }

        public HelpLinkTextAndTopic TargetingHelpLinkTextAndTopic
        {
            set
            {
                TargetingPage.HelpLinkText = value.text;
                TargetingPage.HelpKeyword = value.topic;
            }
        }

        public HelpLinkTextAndTopic RuleNameHelpLinkTextAndTopic
        {
            set
            {
                RuleNamePage.HelpLinkText = value.text;
                RuleNamePage.HelpKeyword = value.topic;
            }
        }

        #endregion        

        #endregion

        #region IRuleWizardPages

        /// <summary>
        /// Each page property creates its page once, with this wizard as owner and the PageEnum
        /// name as its identifier, and returns the same instance afterwards, so entered values
        /// survive moving back and forward.
        /// </summary>
        internal BeforeYouStartPage BeforeYouStartPage
        {
            get
            {
                if (_beforeYouStartPage == null)
                {
                    _beforeYouStartPage = new BeforeYouStartPage(this, PageEnum.BeforeYouStartPage.ToString());
                }

                return _beforeYouStartPage;
            }
        }

        internal RuleTypePage RuleTypePage
        {
            get
            {
                if (_ruleTypePage == null)
                {
                    _ruleTypePage = new RuleTypePage(this, PageEnum.RuleTypePage.ToString());
                }

                return _ruleTypePage;
            }
        }

        internal PathRulePage PathRulePage
        {
            get
            {
                if (_pathRulePage == null)
                {
                    _pathRulePage = new PathRulePage(this, PageEnum.PathRulePage.ToString());
                }

                return _pathRulePage;
            }
        }

        internal HashRulePage HashRulePage
        {
            get
            {
                if (_hashRulePage == null)
                {
                    _hashRulePage = new HashRulePage(this, PageEnum.HashRulePage.ToString());
                }

                return _hashRulePage;
            }
        }

        internal MSIRulePage MSIRulePage
        {
            get
            {
                if (_msiRulePage == null)
                {
                    _msiRulePage = new MSIRulePage(this, PageEnum.MSIRulePage.ToString());
                }

                return _msiRulePage;
            }
        }

        internal ShellRulePage ShellRulePage
        {
            get
            {
                if (_shellRulePage == null)
                {
                    _shellRulePage = new ShellRulePage(this, PageEnum.ShellRulePage.ToString());
                }

                return _shellRulePage;
            }
        }

        internal PublisherRulePage PublisherRulePage
        {
            get
            {
                if (_publisherRulePage == null)
                {
                    _publisherRulePage = new PublisherRulePage(this, PageEnum.PublisherRulePage.ToString());
                }

                return _publisherRulePage;
            }
        }

        internal CDROMRulePage CDROMRulePage
        {
            get
            {
                if (_cdRomRulePage == null)
                {
                    _cdRomRulePage = new CDROMRulePage(this, PageEnum.CDROMRulePage.ToString());
                }

                return _cdRomRulePage;
            }
        }

        internal UACRulePage UACRulePage
        {
            get
            {
                if (_uacRulePage == null)
                {
                    _uacRulePage = new UACRulePage(this, PageEnum.UACRulePage.ToString());
                }

                return _uacRulePage;
            }
        }

        internal ActiveXRulePage ActiveXRulePage
        {
            get
            {
                if (_activeXRulePage == null)
                {
                    _activeXRulePage = new ActiveXRulePage(this, PageEnum.ActiveXRulePage.ToString());
                }

                return _activeXRulePage;
            }
        }

        internal SecurityPage SecurityPage
        {
            get
            {
                if (_securityPage == null)
                {
                    _securityPage = new SecurityPage(this, PageEnum.SecurityPage.ToString());
                }

                return _securityPage;
            }
        }

        /// <summary>
        /// Reads the field directly, so RuleTypePage must have been read at least once, which
        /// Launch does, or this throws NullReferenceException.
        /// </summary>
        internal RuleTypeEnum SelectedRuleType
        {
            get
            {
                return _ruleTypePage.RuleType;
            }
        }

        internal PermissionsPage PermissionsPage
        {
            get
            {
                if (_permissionsPage == null)
                {
                    _permissionsPage = new PermissionsPage(this, PageEnum.PermissionsPage.ToString());
                }

                return _permissionsPage;
            }
        }

        internal PrivilegesPage PrivilegesPage
        {
            get
            {
                if (_privilegesPage == null)
                {
                    _privilegesPage = new PrivilegesPage(this, PageEnum.PrivilegesPage.ToString());
                }

                return _privilegesPage;
            }
        }

        internal IntegrityLevelPage IntegrityLevelPage
        {
            get
            {
                if (_integrityLevelPage == null)
                {
                    _integrityLevelPage = new IntegrityLevelPage(this, PageEnum.IntegrityLevelPage.ToString());
                }

                return _integrityLevelPage;
            }
        }

        internal ExecutionOptionsPage ExecutionOptionsPage
        {
            get
            {
                if (_executionOptionsPage == null)
                {
                    _executionOptionsPage = new ExecutionOptionsPage(this, PageEnum.ExecutionOptionsPage.ToString());
                }

                return _executionOptionsPage;
            }
        }

        internal TargetingPage TargetingPage
        {
            get
            {
                if (_targetingPage == null)
                {
                    _targetingPage = new TargetingPage(this, PageEnum.TargetingPage.ToString());
                }

                return _targetingPage;
            }
        }

        internal RuleNamePage RuleNamePage
        {
            get
            {
                if (_ruleNamePage == null)
                {
                    _ruleNamePage = new RuleNamePage(this, PageEnum.RuleNamePage.ToString());
                }

                return _ruleNamePage;
            }
        }        
        #endregion

        /// <summary>
        /// Launch sets this from its argument before pages are created; pages may read it through
        /// the wizard.
        /// </summary>
        public GpoTypeEnum GPOType
        {
            get { return _gpoType; }
            set { _gpoType = value; }
        }

        public string MessagesXMLPath
        {
            get { return _messageXMLPath; }
            set { _messageXMLPath = value; }
        }

        /// <summary>
        /// Replaces the permissions page's rows. This uses the field directly, so the page must
        /// already exist, for example after Launch has added it.
        /// </summary>
        public void SetPermissions(List<string[]> permissions)
        {
            _permissionsPage.Permissions = permissions;
        }

        /// <summary>
        /// Same precondition as SetPermissions: the permissions page must already have been
        /// created.
        /// </summary>
        public void SetDefaultPermissions()
        {
            _permissionsPage.SetDefaultPermissions();
        }

        /// <summary>
        /// Replaces the privilege map read by GPORule, where true means deny. The privileges page
        /// must already exist.
        /// </summary>
        public void SetPrivileges(Dictionary<PrivilegesEnum, bool> privileges)
        {
            _privilegesPage.Privileges = privileges;
        }

        public string GetFilter()
        {
            return _filter;
        }

        /// <summary>
        /// Opens the compiled help file at the given topic id. It does nothing if either the help
        /// path or the topic is null. Any exception from the help system is shown as an error
        /// message box rather than thrown.
        /// </summary>
        public void InvokeHelp(string topic)
        {
            if (_helpFile != null && topic != null)
            {
                try
                {
                    Help.ShowHelp(this, _helpFile, HelpNavigator.TopicId, topic);
                }
                catch (Exception e)
                {
                    Utilities.ShowMessageBoxWithOptions(this, e.Message,
                        Resources.ErrorMessageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Called to refresh the wizard's step state. It updates which pages exist, then checks the
        /// active page. If that page is invalid, everything after it is disabled. If it is valid,
        /// later pages are enabled one by one while each validates, and Finish is enabled only when
        /// the walk runs past the last page.
        /// </summary>
        public void ManageNextPages()
        {
            // Runs first so that NextPageFromPage below walks a page list where the privileges
            // page is already present or removed for the current rule type.
            HandlePageHidding();

            WizardPage page = ActivePage;

            if (page != null)
            {
                // Every page must implement IRuleWizardPage; the cast throws InvalidCastException
                // for one that does not.
                if (!((IRuleWizardPage)page).Validates())
                {
                    // Making Next Button Disable if page is Not Valid
                    EnableButton(ButtonType.Next, false);                    
                    EnableButton(ButtonType.Finish, false);

                    //Disable following pages and their subpages for invalid page
                    while ((page = NextPageFromPage(page)) != null)
                    {
                        page.EnableStep(false);
                        for (int i = 0; i < page.SubPageCount; i++)
                        {
                            page.GetSubPage(i).EnableStep(false);
                        }
                    }

                    return;
                }

                WizardPage nextPage = null;

                // By C# precedence this is true when the active page is the security page with
                // Deny chosen, or when the security page's action is NoChange on any page. Reading
                // SecurityPage here creates that page if it does not exist.
                if ((page == SecurityPage && SecurityPage.eRuleActionIndex == RuleActionEnum.DenyAction) || SecurityPage.eRuleActionIndex == RuleActionEnum.NoChangeAction)
                {

                    // This will remove Permissions incase a user had selected a Security Action
                    //then moved up/back to the Rule Type page and choose a different rule
                    //ie. PathRule
                    _permissionsPage.RemovePermissions();
                }

                // Next is enabled only when a following page exists; when none exists its state is
                // left as is.
                nextPage = NextPageFromPage(page);

                if (nextPage != null)
                {
                    ///Make Next button enable only if next page is not null.
                    EnableButton(ButtonType.Next, true);
                }

                // For pages A (active), B, C and D where B is valid and C is not, the loop enables
                // B, then C, and stops with page = C and nextPage = D, so Finish stays disabled
                // and D is disabled below. If every page validates, or A is the last page, page
                // becomes null and Finish is enabled.
                do
                {
                    if (nextPage != null)
                    {
                        nextPage.EnableStep(true);
                        page = nextPage;
                        nextPage = NextPageFromPage(page);
                    }
                    else
                    {
                        page = null;
                        break;
                    }
                }
                while (((IRuleWizardPage)page).Validates());

                EnableButton(ButtonType.Finish, page == null);
                // Always disable from here to the end of the Wizard Pages
                while (nextPage != null)
                {
                    nextPage.EnableStep(false);
                    nextPage = NextPageFromPage(nextPage);
                }
            }
        }

        // Skip the Before You Begin page and go straight to the Rule Type page when it should not be shown
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Reads the page's ShouldPageBeShown flag once the form is visible, and skips directly
            // to the rule type page when the flag is false.
            if (!BeforeYouStartPage.ShouldPageBeShown)
            {
                GoToPage(RuleTypePage);
            }
        }

        protected override void OnHelpRequested(HelpEventArgs hevent)
        {
            // Call through to filter's help

            WizardPage currentPage = ActivePage;

            // On the targeting page, F1 goes to that page's filter help, and the base handler is
            // not called.
            if (currentPage is TargetingPage)
            {
                ((TargetingPage) currentPage).CallFilterHelp();
            }
            else
            {
                base.OnHelpRequested(hevent);
            }
        }

        /// <summary>
        /// Does nothing until both the rule type and privileges pages exist. Shell, CD/DVD and UAC
        /// rules remove the privileges page. Any other type puts it back right after the
        /// permissions page. The ContainsPage checks keep repeated calls from removing or inserting
        /// it twice.
        /// </summary>
        private void HandlePageHidding()
        {
            if (_ruleTypePage == null || _privilegesPage == null)
            {
                return;
            }
            if (_ruleTypePage.RuleType == RuleTypeEnum.TypeRuleShell ||
                _ruleTypePage.RuleType == RuleTypeEnum.TypeRuleCDROM ||
                _ruleTypePage.RuleType == RuleTypeEnum.TypeRuleUAC)
            {
                // hide page if necessary
                if (ContainsPage(_privilegesPage))
                {
                    RemovePage(_privilegesPage.Id);
                }
            }
            else
            {
                // show page if nessessary
                if (!ContainsPage(_privilegesPage))
                {
                    InsertPageAfter(_permissionsPage.Id, _privilegesPage);
                }
            }
        }

        /// <summary>
        /// Disposes the designer container when called from Dispose(true), then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Applies the form's resources under the "$this" key, names the form and hides its icon.
        /// SuspendLayout and ResumeLayout(false) batch these changes without forcing a layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(RuleWizard));
            SuspendLayout();
            // 
            // RuleWizard
            // 
            resources.ApplyResources(this, "$this");
            Name = "RuleWizard";
            ShowIcon = false;
            ResumeLayout(false);
        }
    }
}
