/*
 * Edits a file of named message-box definitions, where each definition has a type, a UID and
 * type-specific text and flag settings, and six of the nine types allow only one definition each.
 * The constructor works out the message and rule file paths from the first command-line argument
 * or a fixed default root, loads any rule files, and fills the name combo box from the message
 * file through getCreateMessageBoxXML. Picking a name or a type makes AddMessageControl swap in a
 * preview control in ctrlPanel and a matching property object in the PropertyGrid, and
 * onPropValueChanged pushes each grid edit into that preview. Apply and OK copy the grid object
 * into a fresh GPOMessageBox, stamp its UID, hand it to the writer and rewrite the file.
 * MessageName, MessageType, the grid's SelectedObject and the panel's control are state that every
 * handler reads, so the type-specific methods work only after AddMessageControl has run for the
 * current MessageType.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CymeTec.GPO.Policy;
using CymeTec.MessageBoxes.Data;
using JaldeRa.Resources;

namespace JaldeRa
{
    /// <summary>
    /// The public properties below are plain get/set wrappers over the private fields, so outside
    /// code can read or replace this state after construction.
    /// </summary>
    public class MessagesDlg : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fixed UIDs. SetGPOMessageGUID gives each of the six single-instance types (the ones
        /// IsExistingGlobalMessage checks) its constant here, so saving such a message again keeps
        /// the same UID; the other three types get a UID per message instead.
        /// </summary>
        public const string UACPromptDetectedGUID = "{8f64518b-ffd3-4b2a-9372-74eace1740b5}";
        public const string ODElevationGUID = "{95ed0b2b-af9c-4e47-9913-5d613f538345}";
        public const string IEDownloadGUID = "{35f7f7c3-8388-4964-be5c-3bebef88aaed}";
        public const string IEElevationGUID = "{2c5ad0b9-44c2-498a-856c-c302f949d936}";
        public const string IEFailureGUID = "{35e4e2dd-ed4a-420d-8044-a07a7c5268e6}";
        public const string DefaultAuthenticateGUID = "{ea8cf557-356d-44f1-8e05-a0af63505c0a}";
        public const string DefaultJustificationGUID = "{0779749c-1ee7-4bce-85a5-4ac8f3cb9e91}";
        public const string DefaultAuthJustGUID = "{f7df2c77-3889-47b2-acfe-01fb0cfec828}";
        public const string BlockedActiveXGUID = "{a7c5ee2b-03de-463b-88ee-34a6165ab6bd}";

        /// <summary>
        /// Display strings: they are the items of cmbMsgTypes, in this order, and the values
        /// MessageType holds. Every switch on MessageType matches on them, so changing one text
        /// changes which branch a message reaches. Index 0 of that combo is AppLaunch.
        /// </summary>
        public const string AppLaunch = "Application Launch";
        public const string BlockedApp = "Blocked Application";
        public const string BlockedActiveX = "Blocked ActiveX";
        public const string IEDownload = "IE Download";
        public const string IEElevation = "IE Elevation";
        public const string IEFailure = "IE Failure";
        public const string ODElevation = "On-Demand Elevation";
        public const string UACAppLaunch = "UAC Application Launch";
        public const string UACPromptDetected = "UAC Prompt Detected";

        /// <summary>
        /// Element names stored in GPOMessageBox.MessageType. GetMessageTypeElement and
        /// GetMessageTypeControlValue map each of these to the display string in the same position
        /// of the block above and back, one to one.
        /// </summary>
        public const string AppLaunchMessageElement = "ApplicationLaunch";
        public const string BlockedAppMessageElement = "BlockedApplication";
        public const string BlockedActiveXMessageElement = "BlockedActiveX";
        public const string IEDownloadMessageElement = "IEDownload";
        public const string IEElevationMessageElement = "IEElevation";
        public const string IEFailureMessageElement = "IEFailure";
        public const string ODElevationMessageElement = "ODElevation";
        public const string UACAppLaunchMessageElement = "UACApplicationLaunch";
        public const string UACPromptDetectedMessageElement = "UACPromptDetected";

        /// <summary>
        /// Root used when the program gets no argument; the message file then sits under it, with
        /// the relative pieces below appended.
        /// </summary>
        private static string defaultFilePath = @"C:\Users\All Users\CymeTec\PowerBroker Desktops";
        /// <summary>
        /// Each relative piece begins with a backslash and is joined by plain concatenation with no
        /// separator handling, so a root is used exactly as given.
        /// </summary>
        private static string pbDesktopsPath = @"\PBDesktops\Messages";
        private static string appSecMachinePath = @"\Machine\PBDesktops";
        private static string appSecUserPath = @"\User\PBDesktops";
        /// <summary>
        /// Not a path that gets built; the constructor only tests whether the argument contains
        /// this substring to set IsLocalPolicy.
        /// </summary>
        private static string localPolicyPath = @"\Windows\System32\GroupPolicy";
        private static string messageBoxFileName = @"\MineVel.xml";
        private static string appSecFileName = @"\ApplicationSecurity.xml";
        /// <summary>
        /// Placeholder text that the designer also adds as an item of cmbEditMsgBoxes. Wherever
        /// MessageName equals it, the name counts as not yet entered: OK writes without adding a
        /// message, Apply refuses, delete does nothing and loading only resets the type combo.
        /// </summary>
        private static string Enter_Message_Name = "[Enter Message Name...]";
        /// <summary>
        /// Stored in _gpoGuid when no argument is given, in place of an identifier.
        /// </summary>
        public const string LocalPolicy = "Local Policy";

        private string _policyType = string.Empty;
        /// <summary>
        /// Full paths of the user and computer rules files; they are set only when an argument is
        /// given.
        /// </summary>
        private string _appSecUserXMLFullFilePath = string.Empty;
        private string _appSecComputerXMLFullFilePath = string.Empty;
        private string _gpoGuid = string.Empty;
        /// <summary>
        /// The full path is the folder in _messageBoxXMLFilePath plus the file name;
        /// getCreateMessageBoxXML passes both to the writer.
        /// </summary>
        private string _messageBoxXMLFullFilePath = string.Empty;
        private string _messageBoxXMLFilePath = string.Empty;
        private string _commandLineArgs = string.Empty;
        private string _messageBoxXMLData = string.Empty;
        /// <summary>
        /// Holds a display string from the block of type names, not an element name;
        /// CreateNewMessageBox converts it with GetMessageTypeElement before it is stored.
        /// </summary>
        private string _messageType = string.Empty;
        /// <summary>
        /// Current name: taken from the combo selection, from typed text on Leave, emptied by
        /// KeyDown, or set to the placeholder.
        /// </summary>
        private string _messageName = string.Empty;
        private string _appSecGuid = string.Empty;
        /// <summary>
        /// UID of the message last loaded by LoadSelectedMessageData; btnDelete_Click compares it
        /// with the rule map, so it refers to that loaded message, not to whatever text is typed.
        /// </summary>
        private string _selectedMessageGuid = string.Empty;
        private bool _bUserPolicy;
        private bool _bLocalPolicy;
        /// <summary>
        /// Set when either rules file exists at startup.
        /// </summary>
        private bool _bAppSecExists;

        private List<GPOMessageBox> _messageBoxList;
        private MessageBoxXMLWriter _xmlWriter;
        private MessageBoxXMLReader _xmlReader;
        /// <summary>
        /// Created only when a command-line argument is given; btnDelete_Click skips its
        /// rule-reference check while this is null.
        /// </summary>
        private RulesXMLReader _rulesXMLReader;

        private UserControl _ODElevationDlgCtrl;
        private ODElevationMessageObject _ODElevationMsgObj;

        private UserControl _IEFailureDlgCtrl;
        private IEFailureMessageObject _IEFailureMsgObj;

        private UserControl _AppLaunchDlgCtrl;
        private ApplicationLaunchMessageObject _AppLaunchMsgObj;

        private UserControl _UACAppLaunchDlgCtrl;
        private UACAppLaunchMessageObject _UACAppLaunchMsgObj;

        private UserControl _UACPromptDetectedDlg;
        private UACPromptDetectedMessageObject _UACPromptDetectedMsgObj;

        private UserControl _BlockedAppDlgCtrl;
        private BlockedAppMessageObject _BlockedAppMsgObj;

        private UserControl _BlockedActiveXDlgCtrl;
        private BlockedActiveXMessageObject _BlockedActiveXMsgObj;

        private UserControl _IEDownloadDlgCtrl;
        private IEDownloadMessageObject _IEDownloadMsgObj;

        private UserControl _IEElevationDlgCtrl;
        private IEElevationMessageObject _IEElevationMsgObj;

        /// <summary>
        /// Rebuilt by CreateNewMessageBox on each Apply, filled by SetGPOMessageGUID and one
        /// Set*MessageData method, then passed to XMLWriter.AddUpdateMessage.
        /// </summary>
        private GPOMessageBox _gpoMessageBox;

        // Required Designer variables.
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl MineVel;
        private System.Windows.Forms.TabPage MessageCollection;
        private System.Windows.Forms.Panel ctrlPanel;
        private System.Windows.Forms.Label lblMsgName;
        private System.Windows.Forms.ComboBox cmbEditMsgBoxes;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblMessageType;
        private System.Windows.Forms.ComboBox cmbMsgTypes;
        private System.Windows.Forms.GroupBox grpDefaultMsgOpts;
        private System.Windows.Forms.PropertyGrid messageProperties;
        private System.Windows.Forms.Button btnDelete;

        public bool AppSecExists
        {
            get { return _bAppSecExists; }
            set { _bAppSecExists = value; }
        }

        public string PolicyType
        {
            get { return _policyType; }
            set { _policyType = value; }
        }
        public bool IsLocalPolicy
        {
            get { return _bLocalPolicy; }
            set { _bLocalPolicy = value; }
        }
        public bool IsUserPolicy
        {
            get { return _bUserPolicy; }
            set { _bUserPolicy = value; }
        }

        public string SelectedMessageGuid
        {
            get { return _selectedMessageGuid; }
            set { _selectedMessageGuid = value; }
        }

        public string AppSecGuid
        {
            get { return _appSecGuid; }
            set { _appSecGuid = value; }
        }

        public RulesXMLReader RulesXMLReader
        {
            get { return _rulesXMLReader; }
            set { this._rulesXMLReader = value; }
        }

        public string AppSecUserXMLFullFilePath
        {
            get { return _appSecUserXMLFullFilePath; }
            set { _appSecUserXMLFullFilePath = value; }
        }

        public string AppSecComputerXMLComputerFullFilePath
        {
            get { return _appSecComputerXMLFullFilePath; }
            set { _appSecComputerXMLFullFilePath = value; }
        }

        public string GPOGuid
        {
            get { return _gpoGuid; }
            set { _gpoGuid = value; }
        }

        public string MessageBoxXMLFullFilePath
        {
            get { return _messageBoxXMLFullFilePath; }
            set { _messageBoxXMLFullFilePath = value; }
        }

        public string MessageBoxXMLFilePath
        {
            get { return _messageBoxXMLFilePath; }
            set { _messageBoxXMLFilePath = value; }
        }

        /// <summary>
        /// AddMessageControl assigns each new preview control through these lower-case properties,
        /// so the _*DlgCtrl fields hold the control most recently created for each type, even after
        /// a later type switch has disposed it.
        /// </summary>
        public UserControl odElevationDlgCtrl
        {
            get { return this._ODElevationDlgCtrl; }
            set { this._ODElevationDlgCtrl = value; }
        }

        public ODElevationMessageObject odElevationMsgObj
        {
            get { return this._ODElevationMsgObj; }
            set { this._ODElevationMsgObj = value; }
        }

        public UserControl ieFailureDlgCtrl
        {
            get { return this._IEFailureDlgCtrl; }
            set { this._IEFailureDlgCtrl = value; }
        }

        public IEFailureMessageObject ieFailureMsgObj
        {
            get { return this._IEFailureMsgObj; }
            set { this._IEFailureMsgObj = value; }
        }

        public UserControl ieElevationDlgCtrl
        {
            get { return this._IEElevationDlgCtrl; }
            set { this._IEElevationDlgCtrl = value; }
        }

        public IEElevationMessageObject ieElevationMsgObj
        {
            get { return this._IEElevationMsgObj; }
            set { this._IEElevationMsgObj = value; }
        }

        public UserControl ieDownloadDlgCtrl
        {
            get { return this._IEDownloadDlgCtrl; }
            set { this._IEDownloadDlgCtrl = value; }
        }

        public IEDownloadMessageObject ieDownloadAppMsgObj
        {
            get { return this._IEDownloadMsgObj; }
            set { this._IEDownloadMsgObj = value; }
        }

        public UserControl blockedAppDlgCtrl
        {
            get { return this._BlockedAppDlgCtrl; }
            set { this._BlockedAppDlgCtrl = value; }
        }

        public BlockedAppMessageObject blockedAppMsgObj
        {
            get { return this._BlockedAppMsgObj; }
            set { this._BlockedAppMsgObj = value; }
        }

        public UserControl blockedActiveXDlgCtrl
        {
            get { return this._BlockedActiveXDlgCtrl; }
            set { this._BlockedActiveXDlgCtrl = value; }
        }

        public BlockedActiveXMessageObject blockedActiveXMsgObj
        {
            get { return this._BlockedActiveXMsgObj; }
            set { this._BlockedActiveXMsgObj = value; }
        }

        public UserControl appLaunchDlgCtrl
        {
            get { return this._AppLaunchDlgCtrl; }
            set { this._AppLaunchDlgCtrl = value; }
        }

        public ApplicationLaunchMessageObject appLaunchMsgObj
        {
            get { return this._AppLaunchMsgObj; }
            set { this._AppLaunchMsgObj = value; }
        }

        public UserControl uacPromptDetectedDlgCtrl
        {
            get { return this._UACPromptDetectedDlg; }
            set { this._UACPromptDetectedDlg = value; }
        }

        public UACPromptDetectedMessageObject uacPromptDetectedMsgObj
        {
            get { return this._UACPromptDetectedMsgObj; }
            set { this._UACPromptDetectedMsgObj = value; }
        }

        public UserControl uacAppLaunchDlgCtrl
        {
            get { return this._UACAppLaunchDlgCtrl; }
            set { this._UACAppLaunchDlgCtrl = value; }
        }

        public UACAppLaunchMessageObject uacAppLaunchMsgObj
        {
            get { return this._UACAppLaunchMsgObj; }
            set { this._UACAppLaunchMsgObj = value; }
        }

        public string MessageBoxXMLData
        {
            get { return _messageBoxXMLData; }
            set { _messageBoxXMLData = value; }
        }

        public string MessageType
        {
            get { return _messageType; }
            set { _messageType = value; }
        }

        public string MessageName
        {
            get { return _messageName; }
            set { _messageName = value; }
        }

        public List<GPOMessageBox> MessageBoxList
        {
            get { return this._messageBoxList; }
            set { this._messageBoxList = value; }
        }

        public MessageBoxXMLWriter XMLWriter
        {
            get { return this._xmlWriter; }
            set { this._xmlWriter = value; }
        }

        public MessageBoxXMLReader XMLReader
        {
            get { return this._xmlReader; }
            set { this._xmlReader = value; }
        }

        public GPOMessageBox gpoMessageBox
        {
            get { return this._gpoMessageBox; }
            set { this._gpoMessageBox = value; }
        }

        /// <summary>
        /// Runs the whole startup: lays out the designer controls, works out paths and rule files,
        /// selects the first message type, then loads the message file and selects the first name.
        /// Designer setup must come first because every later step touches the combo boxes.
        /// </summary>
        public MessagesDlg()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            //
            // Process Command-Line Arguments
            //
            string[] astrCommandLine;
            // Index 0 is the program's own path, so a count above 1 means at least one argument
            // was passed.
            astrCommandLine = Environment.GetCommandLineArgs();

            if (astrCommandLine.Count() > 1)
            {
                #region Command Line
                char[] c2Split = { ',' };
                String strCommandLine = String.Empty;
                String[] astrPaths = null;

                strCommandLine = astrCommandLine[1];
                // Only the text before the first comma of the first argument is used; e.g.
                // "D:\Pol\Alpha,extra" yields the root "D:\Pol\Alpha".
                astrPaths = strCommandLine.Split(c2Split);

                char[] c1Split = { '\\' };
                String strDirPath = String.Empty;
                String[] astrDirPathPieces = null;

                strDirPath = astrPaths[0];
                astrDirPathPieces = strDirPath.Split(c1Split);

                // The last backslash-separated piece becomes AppSecGuid, e.g. "D:\Pol\Alpha" gives
                // "Alpha"; a root ending in a backslash gives an empty string.
                AppSecGuid = astrDirPathPieces[astrDirPathPieces.Count() - 1];

                // String.Contains compares ordinally and case-sensitively, so
                // "C:\Windows\System32\GroupPolicy" sets IsLocalPolicy but
                // "c:\windows\system32\grouppolicy" does not.
                if (strDirPath.Contains(localPolicyPath))
                {
                    IsLocalPolicy = true;
                }

                // All four paths hang off the same root. With "D:\Pol\Alpha" the message file is
                // "D:\Pol\Alpha\PBDesktops\Messages\MineVel.xml" and the user rules file is
                // "D:\Pol\Alpha\User\PBDesktops\ApplicationSecurity.xml". _gpoGuid stays empty on
                // this branch.
                _messageBoxXMLFilePath = astrPaths[0] + pbDesktopsPath;
                _messageBoxXMLFullFilePath = _messageBoxXMLFilePath + messageBoxFileName;
                _appSecUserXMLFullFilePath = astrPaths[0] + appSecUserPath + appSecFileName;
                _appSecComputerXMLFullFilePath = astrPaths[0] + appSecMachinePath + appSecFileName;


                // One reader receives both rule files when they exist, the user file first and
                // then the computer file; btnDelete_Click later scans its RulesMap.
                _rulesXMLReader = new CymeTec.GPO.Policy.RulesXMLReader();

                // Either file existing sets _bAppSecExists; a missing file is skipped without any
                // message.
                if (File.Exists(_appSecUserXMLFullFilePath))
                {
                    _bAppSecExists = true;

                    // Update Rules Collection
                    // Get the Rules Collection
                    if(_rulesXMLReader != null)
                    {
                        _rulesXMLReader.LoadRulesFromFile(_appSecUserXMLFullFilePath);
                    }
                }

                if (File.Exists(_appSecComputerXMLFullFilePath))
                {
                    _bAppSecExists = true;

                    // Update Rules Collection
                    if (_rulesXMLReader != null)
                    {
                        _rulesXMLReader.LoadRulesFromFile(_appSecComputerXMLFullFilePath);
                    }
                }
                #endregion
            }
            else
            {
                #region Default
                // No rules reader is created on this branch, so the delete check for rule
                // references is skipped unless a reader is set through RulesXMLReader.
                _gpoGuid = LocalPolicy;
                _messageBoxXMLFilePath = defaultFilePath + pbDesktopsPath;
                _messageBoxXMLFullFilePath = _messageBoxXMLFilePath + messageBoxFileName;
                #endregion
            }

            // This raises cmbMsgTypes_SelectedIndexChanged before XMLWriter exists. It works
            // because AppLaunch is not one of the six types for which IsExistingGlobalMessage
            // calls the writer, so the handler just builds the Application Launch preview and grid
            // object.
            cmbMsgTypes.SelectedIndex = 0;

            // getCreateMessageBoxXML must run before any name is selected, since selecting a
            // stored name looks the message up through XMLWriter.
            if (getCreateMessageBoxXML())
            {
                MessageName = Enter_Message_Name;
                // Selecting index 0 raises cmbEditMsgBoxes_SelectedIndexChanged, which replaces
                // MessageName with that item's text, so the placeholder set just above lasts only
                // if that item is the placeholder.
                cmbEditMsgBoxes.SelectedIndex = 0;

                // The explicit load and type read-back happen only when the writer holds at least
                // one message.
                if(XMLWriter.MessageBoxList.Count > 0)
                { 
                    cmbEditMsgBoxes.Focus();
                    LoadSelectedMessageData();
                    MessageType = cmbMsgTypes.SelectedItem.ToString();
                }
            }
            else
            {
                // Reached when getCreateMessageBoxXML reports failure; the form is still
                // constructed after the box is dismissed.
                MessageBox.Show(JaldeRa.Resources.MineVel.Dlg_Caption, JaldeRa.Resources.MineVel.Error_Create_Failed, MessageBoxButtons.OKCancel);
            }
        }

        /// <summary>
        /// Runs whenever the type selection changes, from the user or from code. For one of the six
        /// single-instance types that already has a stored message, it jumps the name combo to that
        /// message instead of starting another; otherwise it rebuilds the preview and grid for the
        /// new type and keeps the current name selected.
        /// </summary>
        private void cmbMsgTypes_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int iIndex = -1;
            
            // Mono, unlike .NET, clears the selection and raises this event when SelectedItem is
            // set to a type the list does not offer.
            if (cmbMsgTypes.SelectedItem == null)
                return;
            // MessageType is set first because IsExistingGlobalMessage and AddMessageControl both
            // read it.
            MessageType = cmbMsgTypes.SelectedItem.ToString();

            if (IsExistingGlobalMessage())
            {
                GPOMessageBox msgBox = XMLWriter.FindMessageByType(GetMessageTypeElement(MessageType));
                // FindString matches the first item that starts with the name, ignoring case, and
                // returns -1 when none does, which clears the selection. Setting the index raises
                // cmbEditMsgBoxes_SelectedIndexChanged, which loads that message.
                iIndex = cmbEditMsgBoxes.FindString(msgBox.Name);
                cmbEditMsgBoxes.SelectedIndex = iIndex;
            }
            else
            {
                AddMessageControl();
                // The type combo is enabled when the new type has no stored single-instance
                // message and the name is not a default message; otherwise its state is left as it
                // was.
                if(!IsExistingGlobalMessage() && !IsDefaultMessage(false))
                    cmbMsgTypes.Enabled = true;

                // "> 0" skips both -1 (no match) and index 0, the placeholder, so choosing a type
                // while entering a new name leaves the name selection as it is.
                iIndex = cmbEditMsgBoxes.FindString(MessageName);
                if(iIndex > 0)
                    cmbEditMsgBoxes.SelectedIndex = iIndex;
            }
           
        }

        /// <summary>
        /// OK either writes what the writer holds and closes, or runs Apply and closes only if
        /// Apply accepted the name. With the placeholder as the name no message is added, but the
        /// write still runs for the writer's current list.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            if (MessageName.Equals(Enter_Message_Name))
            {
                try
                {
                    XMLWriter.WriteMessageBoxXml();
                }
                catch (Exception)
                {
                    MessageBox.Show(Resources.MineVel.Error_Write_Error_Access_Denied, Resources.MineVel.Dlg_Caption, MessageBoxButtons.OK);
                }
                finally
                {
                    // Closing sits in finally, so the form closes with OK even after a failed
                    // write has been reported.
                    this.Close();
                    DialogResult = System.Windows.Forms.DialogResult.OK;
                }
            }
            else
            {
                this.btnApply_Click(sender, e);
                // Apply leaves MessageName as the placeholder or a default name when it refused to
                // save; in that case the form stays open for correction.
                if (MessageName.Equals(Enter_Message_Name) || IsDefaultMessage(false))
                {
                    return;
                }
                this.Close();
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        /// <summary>
        /// Validates the name, builds a new GPOMessageBox from the grid and saves it under that
        /// name, as an update when a stored message has the name and as a new message otherwise,
        /// then writes the file. The three default messages and the placeholder are refused with a
        /// message box.
        /// </summary>
        private void btnApply_Click(object sender, System.EventArgs e)
        {
            if (string.IsNullOrEmpty(MessageName))
            {
                // MessageName is empty after KeyDown cleared the placeholder and before Leave
                // copied the typed text; the selected item's text is used then.
                MessageName = cmbEditMsgBoxes.SelectedItem.ToString();
            }
            if (MessageName.Equals(Enter_Message_Name))
            {
                MessageBox.Show(Resources.MineVel.Error_Empty_Msg_Name, Resources.MineVel.Dlg_Caption, MessageBoxButtons.OKCancel);
                // Setting DialogResult to None keeps a modal form open.
                this.DialogResult = System.Windows.Forms.DialogResult.None;
            }
            else
            {
                if(IsDefaultMessage(true))
                {
                    return;
                }

                #region Create or Update Message
                // Check to see if message name exists and call 
                // the appropriate method to create a new message box or update
                // and existing message box.
                if (XMLWriter.MessageExists(this.MessageName))
                {
                    if (CreateNewMessageBox())
                    {
                        CreateUpdateMessage(false);
                    }
                }
                else
                {
                    if (CreateNewMessageBox())
                    {
                        CreateUpdateMessage(true);
                    }
                }
                #endregion

                try
                {
                    // Finalize and write the new message box.
                    XMLWriter.WriteMessageBoxXml();
                }
                catch (Exception)
                {
                    MessageBox.Show(Resources.MineVel.Error_Write_Error_Access_Denied, Resources.MineVel.Dlg_Caption, MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// Starts each save from a fresh object so no fields carry over from an earlier Apply. With
        /// an empty name it returns false and leaves that blank object in gpoMessageBox. The type
        /// is stored as its element name, e.g. "Blocked Application" becomes "BlockedApplication".
        /// </summary>
        private bool CreateNewMessageBox()
        {
            this.gpoMessageBox = new GPOMessageBox();

            if (string.IsNullOrEmpty(MessageName))
            {
                return false;
            }            
            gpoMessageBox.Name = MessageName;
            gpoMessageBox.MessageType = GetMessageTypeElement(MessageType);
            return true;
        }

        /// <summary>
        /// Closes with Cancel; earlier Apply clicks have already written their changes, so only
        /// edits not yet applied are lost.
        /// </summary>
        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // Cancel edit operation
            this.Close();
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// Fills gpoMessageBox and passes it to the writer. The UID is set first because for an
        /// update it is looked up by MessageName in the writer's list before that list changes; the
        /// type-specific copy then reads the grid object, which must be the one AddMessageControl
        /// created for MessageType. A type string that matches no case copies no fields.
        /// </summary>
        private void CreateUpdateMessage(bool bCreate)
        {
            #region Message Guid
            SetGPOMessageGUID(bCreate);
            #endregion

            #region Message Type
            switch (MessageType)
            {
                case ODElevation:
                    SetODElevationMessageData();
                    break;
                case IEFailure:
                    SetIEFailureMessageData();
                    break;
                case IEElevation:
                    SetIEElevationMessageData();
                    break;
                case IEDownload:
                    SetIEDownloadMessageData();
                    break;
                case BlockedApp:
                    SetBlockedAppMessageData();
                    break;
                case BlockedActiveX:
                    SetBlockedActiveXMessageData();
                    break;
                case AppLaunch:
                    SetAppLaunchMessageData();
                    break;
                case UACAppLaunch:
                    SetUACAppLaunchMessageData();
                    break;
                case UACPromptDetected:
                    SetUACPromptDetectedMessageData();
                    break;
                default:
                    break;
            }
            #endregion

           // Only a created message adds its name, so the combo does not list an updated name
           // twice; the combo is sorted, so the name lands in alphabetical position.
           if (bCreate)
                cmbEditMsgBoxes.Items.Add(gpoMessageBox.Name);

            // Insert the new message into the GPO.
            XMLWriter.AddUpdateMessage(gpoMessageBox);
        }

        /// <summary>
        /// Runs when the name selection changes. A stored name loads its settings into the grid and
        /// preview; the placeholder resets both combos to their first item. Afterwards the type
        /// combo is locked for single-instance types that already exist and for the default
        /// messages, so those cannot be turned into another type.
        /// </summary>
        private void cmbEditMsgBoxes_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Mono, unlike .NET, raises this event with no selection when the selected name is
            // removed from the list.
            if (cmbEditMsgBoxes.SelectedItem == null)
                return;
            // MessageName must be set before LoadSelectedMessageData and IsDefaultMessage run,
            // since both read it.
            MessageName = cmbEditMsgBoxes.SelectedItem.ToString();

            if (!MessageName.Equals(Enter_Message_Name))
            {
                LoadSelectedMessageData();
            }
            else
            {
                cmbEditMsgBoxes.SelectedIndex = 0;
                // If the type index was not already 0, this raises
                // cmbMsgTypes_SelectedIndexChanged and rebuilds the Application Launch preview and
                // grid.
                cmbMsgTypes.SelectedIndex = 0;
            }

            if (IsExistingGlobalMessage() || IsDefaultMessage(false))
            {
                cmbMsgTypes.Enabled = false;
            }
            else
            {
                cmbMsgTypes.Enabled = true;
            }
        }

        /// <summary>
        /// Creates the writer for the message file and its folder and, when the file exists, parses
        /// it with a reader whose message list and names the writer then takes over. Each stored
        /// name is added to the sorted name combo alongside the placeholder. A missing file is not
        /// an error here: the writer starts with whatever its constructor provides and only the
        /// placeholder is listed.
        /// </summary>
        private bool getCreateMessageBoxXML()
        {
            bool retVal = true;

            XMLWriter = new MessageBoxXMLWriter(_messageBoxXMLFullFilePath, MessageBoxXMLFilePath);

            if (XMLWriter == null)
            {
                MessageBox.Show(JaldeRa.Resources.MineVel.Dlg_Caption, JaldeRa.Resources.MineVel.Error_File_Creation, MessageBoxButtons.OK);
                return false;
            }

            if(File.Exists(_messageBoxXMLFullFilePath))
            {
                XMLReader = new MessageBoxXMLReader(_messageBoxXMLFullFilePath);
                if (XMLReader == null)
                {
                    MessageBox.Show(JaldeRa.Resources.MineVel.Dlg_Caption, JaldeRa.Resources.MineVel.Error_File_Read, MessageBoxButtons.OK);
                    return false;
                }
                // With the reader's list and names in the writer, lookups, MessageExists and later
                // writes all work on what was read from disk.
                XMLWriter.MessageBoxList = XMLReader.MessageBoxList;
                XMLWriter.MessageNames = XMLReader.MessageNames;

                foreach (string name in XMLReader.MessageNames)
                {
                    this.cmbEditMsgBoxes.Items.Add(name);
                }
            }
            return retVal;
        }

        /// <summary>
        /// Shows the stored message named by MessageName: finds it in the writer's list, turns its
        /// element name back into the display type, remembers its UID for delete, rebuilds the
        /// preview and grid object for that type and fills both from the stored message. With the
        /// placeholder as the name it only resets the type combo.
        /// </summary>
        private void LoadSelectedMessageData()
        {
            if (MessageName.Equals(Enter_Message_Name))
            {
                cmbMsgTypes.SelectedIndex = 0;
                return;
            }
            GPOMessageBox selectedMessage = XMLWriter.FindMessageByName(MessageName);
            // E.g. a stored "IEDownload" gives "IE Download"; an element name outside the nine
            // gives an empty string, for which AddMessageControl adds no control.
            MessageType = GetMessageTypeControlValue(selectedMessage.MessageType);
            SelectedMessageGuid = selectedMessage.UID;

            AddMessageControl();

            // This can raise cmbMsgTypes_SelectedIndexChanged, which may rebuild the panel control
            // and grid object again, so the loop below fills whichever pair is current after that
            // handler returns.
            cmbMsgTypes.SelectedItem = MessageType;

            // The panel holds the single control AddMessageControl added; each case casts it to
            // the class for MessageType, fills it with SetControlData, then copies the same
            // message into the grid object through the matching Set*MessageProperties method.
            System.Collections.IEnumerator myCtrls = ctrlPanel.Controls.GetEnumerator();
            if (ctrlPanel.Controls.Count > 0)
            {
                while (myCtrls.MoveNext())
                {
                    if (myCtrls != null)
                    {
                        switch (MessageType)
                        {
                            case BlockedActiveX:
                                BlockedActiveXDlgCtrl blockedActiveXDlgCtrl = myCtrls.Current as BlockedActiveXDlgCtrl;
                                blockedActiveXDlgCtrl.SetControlData(selectedMessage);
                                SetBlockedActiveXMessageProperties(selectedMessage);
                                break;
                            case BlockedApp:
                                BlockedAppDlgCtrl blockedAppDlgCtrl = myCtrls.Current as BlockedAppDlgCtrl;
                                blockedAppDlgCtrl.SetControlData(selectedMessage);
                                SetBlockedAppMessageProperties(selectedMessage);
                                break;
                            case AppLaunch:
                                ApplicationLaunchDlgCtrl appLaunchDlgCtrl = myCtrls.Current as ApplicationLaunchDlgCtrl;
                                appLaunchDlgCtrl.SetControlData(selectedMessage);
                                SetAppLaunchMessageProperties(selectedMessage);
                                break;
                            case UACAppLaunch:
                                UACAppLaunchDlgCtrl uacAppLaunchDlgCtrl = myCtrls.Current as UACAppLaunchDlgCtrl;
                                uacAppLaunchDlgCtrl.SetControlData(selectedMessage);
                                SetUACAppLaunchMessageProperties(selectedMessage);
                                break;
                            case UACPromptDetected:
                                UACPromptDetectedDlgCtrl uacPromptDetectedDlgCtrl = myCtrls.Current as UACPromptDetectedDlgCtrl;
                                uacPromptDetectedDlgCtrl.SetControlData(selectedMessage);
                                SetUACPromptDetectedMessageProperties(selectedMessage);
                                break;
                            case IEDownload:
                                IEDownloadDlgCtrl ieDownloadDlgCtrl = myCtrls.Current as IEDownloadDlgCtrl;
                                ieDownloadDlgCtrl.SetControlData(selectedMessage);
                                SetIEDownloadMessageProperties(selectedMessage);
                                break;
                            case IEElevation:
                                IEElevationDlgCtrl ieElevationDlgCtrl = myCtrls.Current as IEElevationDlgCtrl;
                                ieElevationDlgCtrl.SetControlData(selectedMessage);
                                SetIEElevationMessageProperties(selectedMessage);
                                break;
                            case IEFailure:
                                IEFailureDlgCtrl ieFailureDlgCtrl = myCtrls.Current as IEFailureDlgCtrl;
                                ieFailureDlgCtrl.SetControlData(selectedMessage);
                                SetIEFailureMessageProperties(selectedMessage);
                                break;
                            case ODElevation:
                                ODElevationDlgCtrl odElevationDlgCtrl = myCtrls.Current as ODElevationDlgCtrl;
                                odElevationDlgCtrl.SetControlData(selectedMessage);
                                SetODElevationMessageProperties(selectedMessage);
                                break;
                            
                        }
                    }
                }
            }
            // Mono's PropertyGrid shows the values it read when SelectedObject was set until it is
            // refreshed.
            messageProperties.Refresh();
        }

        /// <summary>
        /// Replaces the preview: disposes the controls in ctrlPanel, then for MessageType adds a
        /// new preview control and puts a new property object of the matching class into the grid.
        /// The new object starts with whatever its constructor sets; LoadSelectedMessageData
        /// overwrites it for stored messages.
        /// </summary>
        private void AddMessageControl()
        {
            System.Collections.IEnumerator myCtrls = ctrlPanel.Controls.GetEnumerator();

            if (ctrlPanel.Controls.Count > 0)
            {
                while (myCtrls.MoveNext())
                {
                    if (myCtrls != null)
                    {
                        UserControl myUserControl = myCtrls.Current as UserControl;
                        myUserControl.Dispose();
                    }
                }
            }

            // A MessageType outside the nine cases leaves the panel without a new control and the
            // grid showing its previous object.
            switch (MessageType)
            {
                case BlockedActiveX:
                    // The property setter stores the control in its _*DlgCtrl field before it is
                    // added to the panel.
                    blockedActiveXDlgCtrl = new BlockedActiveXDlgCtrl();
                    this.ctrlPanel.Controls.Add(blockedActiveXDlgCtrl);
                    BlockedActiveXMessageObject objBlockedActiveXProps = new BlockedActiveXMessageObject();
                    messageProperties.SelectedObject = objBlockedActiveXProps;
                    break;
                case BlockedApp:
                    blockedAppDlgCtrl = new BlockedAppDlgCtrl();
                    this.ctrlPanel.Controls.Add(blockedAppDlgCtrl);
                    BlockedAppMessageObject objBlockedAppProps = new BlockedAppMessageObject();
                    messageProperties.SelectedObject = objBlockedAppProps;
                    break;
                case AppLaunch:
                    appLaunchDlgCtrl = new ApplicationLaunchDlgCtrl();
                    this.ctrlPanel.Controls.Add(appLaunchDlgCtrl);
                    ApplicationLaunchMessageObject objAppProps = new ApplicationLaunchMessageObject();
                    messageProperties.SelectedObject = objAppProps;
                    break;
                case UACAppLaunch:
                    uacAppLaunchDlgCtrl = new UACAppLaunchDlgCtrl();
                    this.ctrlPanel.Controls.Add(uacAppLaunchDlgCtrl);
                    UACAppLaunchMessageObject objUacAppProps = new UACAppLaunchMessageObject();
                    messageProperties.SelectedObject = objUacAppProps;
                    break;
                case UACPromptDetected:
                    uacPromptDetectedDlgCtrl = new UACPromptDetectedDlgCtrl();
                    this.ctrlPanel.Controls.Add(uacPromptDetectedDlgCtrl);
                    UACPromptDetectedMessageObject objUacPromptDetectedProps = new UACPromptDetectedMessageObject();
                    messageProperties.SelectedObject = objUacPromptDetectedProps;
                    break;
                case IEDownload:
                    ieDownloadDlgCtrl = new IEDownloadDlgCtrl();
                    this.ctrlPanel.Controls.Add(ieDownloadDlgCtrl);
                    IEDownloadMessageObject objIeDownload = new IEDownloadMessageObject();
                    messageProperties.SelectedObject = objIeDownload;
                    break;
                case IEElevation:
                    ieElevationDlgCtrl = new IEElevationDlgCtrl();
                    this.ctrlPanel.Controls.Add(ieElevationDlgCtrl);
                    IEElevationMessageObject objIeElev = new IEElevationMessageObject();
                    messageProperties.SelectedObject = objIeElev;
                    break;
                case IEFailure:
                    ieFailureDlgCtrl = new IEFailureDlgCtrl();
                    this.ctrlPanel.Controls.Add(ieFailureDlgCtrl);
                    IEFailureMessageObject objIeFailure = new IEFailureMessageObject();
                    messageProperties.SelectedObject = objIeFailure;
                    break;
                case ODElevation:
                    odElevationDlgCtrl = new ODElevationDlgCtrl();
                    this.ctrlPanel.Controls.Add(odElevationDlgCtrl);
                    ODElevationMessageObject objOdElev = new ODElevationMessageObject();
                    messageProperties.SelectedObject = objOdElev;
                    break;
            }
        }

        /// <summary>
        /// Keeps the preview in step with the grid. An emptied required text field sets bEmptyProp,
        /// and for every type except On-Demand Elevation the matching HandleEmpty* method warns and
        /// writes a default back into the grid object; then the edited label and value go to the
        /// preview control's UpdateControl.
        /// </summary>
        private void onPropValueChanged(Object s, PropertyValueChangedEventArgs e)
        {
            bool bEmptyProp = false;

            // Which of the labels below a type actually restores is decided in its HandleEmpty*
            // method; e.g. an emptied OKBtn on a Blocked Application message gets no default
            // there.
            if (string.IsNullOrEmpty(e.ChangedItem.Value.ToString()))
            {
                // These six labels are the required text fields. Other properties, such as the
                // email fields, may stay empty.
                if (e.ChangedItem.Label.Equals("Title") ||
                    e.ChangedItem.Label.Equals("MessageBody") ||
                    e.ChangedItem.Label.Equals("OKBtn") ||
                    e.ChangedItem.Label.Equals("CancelBtn") ||
                    e.ChangedItem.Label.Equals("CloseBtn") ||
                    e.ChangedItem.Label.Equals("Header")
                )
                {
                    bEmptyProp = true;
                }
            }

            System.Collections.IEnumerator myCtrls = ctrlPanel.Controls.GetEnumerator();
            if (ctrlPanel.Controls.Count > 0)
            {
                while (myCtrls.MoveNext())
                {
                    if (myCtrls != null)
                    {
                        switch (MessageType)
                        {
                            // On-Demand Elevation has no HandleEmpty* method, so its values pass
                            // to the control unchanged.
                            case ODElevation:
                                ODElevationDlgCtrl odElevationDlgCtrl = myCtrls.Current as ODElevationDlgCtrl;
                                odElevationDlgCtrl.UpdateControl(e.ChangedItem.Label, e.ChangedItem.Value.ToString());
                                break;
                            case IEFailure:
                                // The default is written into the grid object first; the control
                                // then receives the value string from e.ChangedItem.
                                if(bEmptyProp)
                                {
                                    HandleEmptyIEFailureMessage(e.ChangedItem.Label.ToString());
                                }
                                IEFailureDlgCtrl ieFailureDlgCtrl = myCtrls.Current as IEFailureDlgCtrl;
                                ieFailureDlgCtrl.UpdateControl(e.ChangedItem.Label, e.ChangedItem.Value.ToString());
                                break;
                            case IEElevation:
                                if (bEmptyProp)
                                {
                                    HandleEmptyIEElevationMessage(e.ChangedItem.Label.ToString());
                                }
                                IEElevationDlgCtrl ieElevationDlgCtrl = myCtrls.Current as IEElevationDlgCtrl;
                                ieElevationDlgCtrl.UpdateControl(e.ChangedItem.Label, e.ChangedItem.Value.ToString());
                                break;
                            case IEDownload:
                                if (bEmptyProp)
                                {
                                    HandleEmptyIEDownloadMessage(e.ChangedItem.Label.ToString());
                                }
                                IEDownloadDlgCtrl ieDownloadDlgCtrl = myCtrls.Current as IEDownloadDlgCtrl;
                                ieDownloadDlgCtrl.UpdateControl(e.ChangedItem.Label, e.ChangedItem.Value.ToString());
                                break;
                            case BlockedActiveX:
                                if (bEmptyProp)
                                {
                                    HandleEmptyBlockedActiveXMessage(e.ChangedItem.Label.ToString());
                                }
                                BlockedActiveXDlgCtrl blockedActiveXDlgCtrl = myCtrls.Current as BlockedActiveXDlgCtrl;
                                blockedActiveXDlgCtrl.UpdateControl(e.ChangedItem.Label, e.ChangedItem.Value.ToString());
                                break;
                            case BlockedApp:
                                if (bEmptyProp)
                                {
                                    HandleEmptyBlockedAppMessage(e.ChangedItem.Label.ToString());
                                }
                                BlockedAppDlgCtrl blockedAppDlgCtrl = myCtrls.Current as BlockedAppDlgCtrl;
                                blockedAppDlgCtrl.UpdateControl(e.ChangedItem.Label, e.ChangedItem.Value.ToString());
                                break;
                            case AppLaunch:
                                if (bEmptyProp)
                                {
                                    HandleEmptyAppLaunchMessage(e.ChangedItem.Label.ToString());
                                }
                                ApplicationLaunchDlgCtrl appLaunchDlgCtrl = myCtrls.Current as ApplicationLaunchDlgCtrl;
                                // Application Launch previews also take the grid object's
                                // PromptJustification setting, so it is passed alongside the
                                // edited field.
                                ApplicationLaunchMessageObject messageObj = this.messageProperties.SelectedObject as ApplicationLaunchMessageObject;
                                appLaunchDlgCtrl.UpdateControl(e.ChangedItem.Label, e.ChangedItem.Value.ToString(), messageObj.PromptJustification);
                                break;
                            case UACAppLaunch:
                                if (bEmptyProp)
                                {
                                    HandleEmptyUACAppLaunchMessage(e.ChangedItem.Label.ToString());
                                }
                                UACAppLaunchDlgCtrl uacAppLaunchDlgCtrl = myCtrls.Current as UACAppLaunchDlgCtrl;
                                uacAppLaunchDlgCtrl.UpdateControl(e.ChangedItem.Label, e.ChangedItem.Value.ToString());
                                break;
                            case UACPromptDetected:
                                if (bEmptyProp)
                                {
                                    HandleEmptyUACPromptDetectedMessage(e.ChangedItem.Label.ToString());
                                }
                                UACPromptDetectedDlgCtrl uacPromptDetectedDlgCtrl = myCtrls.Current as UACPromptDetectedDlgCtrl;
                                uacPromptDetectedDlgCtrl.UpdateControl(e.ChangedItem.Label, e.ChangedItem.Value.ToString());
                                break;
                        }
                    }
                }
            }
            // Shows a restored default in the grid (see LoadSelectedMessageData).
            messageProperties.Refresh();
        }

        /// <summary>
        /// Restores one emptied field of a Blocked Application message: it shows an error box and
        /// writes the resource default into the grid object. Only Title, Header, MessageBody and
        /// CloseBtn are handled; other labels do nothing. SetBlockedAppMessageData uses the same
        /// defaults.
        /// </summary>
        private void HandleEmptyBlockedAppMessage(String changedControl)
        {
            BlockedAppMessageObject objBlockedAppProps = messageProperties.SelectedObject as BlockedAppMessageObject;

            if (changedControl.Equals("Title"))
            {
                MessageBox.Show(Resources.MineVel.Error_Empty_Msg_Title, Resources.MineVel.Dlg_Caption, MessageBoxButtons.OKCancel);
                objBlockedAppProps.Title = Resources.MineVel.Default_Title;
            }
            else if (changedControl.Equals("Header"))
            {
                MessageBox.Show(Resources.MineVel.Error_Empty_Header, Resources.MineVel.Dlg_Caption, MessageBoxButtons.OKCancel);
                objBlockedAppProps.Header = Resources.MineVel.Default_BlockedApp_MsgHeader;
            }
            else if (changedControl.Equals("MessageBody"))
            {
                MessageBox.Show(Resources.MineVel.Error_Empty_MessageBody, Resources.MineVel.Dlg_Caption, MessageBoxButtons.OKCancel);
                objBlockedAppProps.MessageBody = Resources.MineVel.Default_BlockedApp_MsgBody;
            }
            else if (changedControl.Equals("CloseBtn"))
            {
                MessageBox.Show(Resources.MineVel.Error_Empty_CancelBtn, Resources.MineVel.Dlg_Caption, MessageBoxButtons.OKCancel);
                objBlockedAppProps.CloseBtn = Resources.MineVel.Default_CloseBtn;
            }
        }

        /// <summary>
        /// Copies the grid's Blocked Application settings into gpoMessageBox. Each empty text field
        /// is first set to its resource default in the grid object too, so grid and saved message
        /// agree. Display flags are stored as digit strings through Convert.ToInt32, e.g. a true
        /// bool becomes "1" and false "0"; Logo and the email fields are copied as they are, empty
        /// or not.
        /// </summary>
        private void SetBlockedAppMessageData()
        {
            BlockedAppMessageObject objBlockedAppProps = messageProperties.SelectedObject as BlockedAppMessageObject;

            if (string.IsNullOrEmpty(objBlockedAppProps.Title))
            {
                objBlockedAppProps.Title = Resources.MineVel.Default_Title;
            }
            gpoMessageBox.BlockedAppMsgBox.Title = objBlockedAppProps.Title;

            if (string.IsNullOrEmpty(objBlockedAppProps.Header))
            {
                objBlockedAppProps.Header = Resources.MineVel.Default_BlockedApp_MsgHeader;;
            }
            gpoMessageBox.BlockedAppMsgBox.Header = objBlockedAppProps.Header;
            if (string.IsNullOrEmpty(objBlockedAppProps.MessageBody))
            {
                objBlockedAppProps.MessageBody = Resources.MineVel.Default_BlockedApp_MsgBody;
            }
            gpoMessageBox.BlockedAppMsgBox.MessageBody = objBlockedAppProps.MessageBody;

            if (string.IsNullOrEmpty(objBlockedAppProps.CloseBtn))
            {
                objBlockedAppProps.CloseBtn = Resources.MineVel.Default_CloseBtn;
            }
            gpoMessageBox.BlockedAppMsgBox.CloseBtn = objBlockedAppProps.CloseBtn;
            gpoMessageBox.BlockedAppMsgBox.Logo = objBlockedAppProps.Logo;
            gpoMessageBox.BlockedAppMsgBox.DisplayProgramName = Convert.ToInt32(objBlockedAppProps.DisplayProgramName).ToString();
            gpoMessageBox.BlockedAppMsgBox.DisplayProgramPublisher = Convert.ToInt32(objBlockedAppProps.DisplayProgramPublisher).ToString();
            gpoMessageBox.BlockedAppMsgBox.DisplayProgramPath = Convert.ToInt32(objBlockedAppProps.DisplayProgramPath).ToString();
            gpoMessageBox.BlockedAppMsgBox.EmailAddress = objBlockedAppProps.EmailAddress;
            gpoMessageBox.BlockedAppMsgBox.EmailSubject = objBlockedAppProps.EmailSubject;
        }

        /// <summary>
        /// Loads a stored message into the grid; the grid must already hold a
        /// BlockedAppMessageObject, since the as-cast otherwise yields null. AddMessageControl
        /// arranges that for this type.
        /// </summary>
        private void SetBlockedAppMessageProperties(GPOMessageBox selectedMessage)
        {
            BlockedAppMessageObject myObj = messageProperties.SelectedObject as BlockedAppMessageObject;
            myObj.SetData(selectedMessage);
        }

        /// <summary>
        /// Same pattern as the Blocked Application handler, with the ActiveX header and body
        /// defaults.
        /// </summary>
        private void HandleEmptyBlockedActiveXMessage(String changedControl)
        {
            BlockedActiveXMessageObject objBlockedActiveXProps = messageProperties.SelectedObject as BlockedActiveXMessageObject;

            if (changedControl.Equals("Title"))
            {
                MessageBox.Show(Resources.MineVel.Error_Empty_Msg_Title, Resources.MineVel.Dlg_Caption, MessageBoxButtons.OKCancel);
                objBlockedActiveXProps.Title = Resources.MineVel.Default_Title;
            }
            else if (changedControl.Equals("Header"))
            {
                MessageBox.Show(Resources.MineVel.Error_Empty_Header, Resources.MineVel.Dlg_Caption, MessageBoxButtons.OKCancel);
                objBlockedActiveXProps.Header = Resources.MineVel.Default_ActiveX_Msg_Header;
            }
            else if (changedControl.Equals("MessageBody"))
            {
                MessageBox.Show(Resources.MineVel.Error_Empty_MessageBody, Resources.MineVel.Dlg_Caption, MessageBoxButtons.OKCancel);
                objBlockedActiveXProps.MessageBody = Resources.MineVel.Default_ActiveX_Msg_Body;
            }
            else if (changedControl.Equals("CloseBtn"))
            {
                MessageBox.Show(Resources.MineVel.Error_Empty_CancelBtn, Resources.MineVel.Dlg_Caption, MessageBoxButtons.OKCancel);
                objBlockedActiveXProps.CloseBtn = Resources.MineVel.Default_CloseBtn;
            }
        }

        /// <summary>
        /// Same copy as for Blocked Application, but ActiveX messages have one flag,
        /// DisplayDescription, in place of the three program flags, again stored as "1" or "0" for
        /// a bool.
        /// </summary>
        private void SetBlockedActiveXMessageData()
        {
            BlockedActiveXMessageObject objBlockedActiveXProps = messageProperties.SelectedObject as BlockedActiveXMessageObject;

            if (string.IsNullOrEmpty(objBlockedActiveXProps.Title))
            {
                objBlockedActiveXProps.Title = Resources.MineVel.Default_Title;
            }
            gpoMessageBox.BlockedActiveXMsgBox.Title = objBlockedActiveXProps.Title;

            if (string.IsNullOrEmpty(objBlockedActiveXProps.Header))
            {
                objBlockedActiveXProps.Header = Resources.MineVel.Default_ActiveX_Msg_Header;
            }
            gpoMessageBox.BlockedActiveXMsgBox.Header = objBlockedActiveXProps.Header;
            if (string.IsNullOrEmpty(objBlockedActiveXProps.MessageBody))
            {
                objBlockedActiveXProps.MessageBody = Resources.MineVel.Default_ActiveX_Msg_Body;
            }
            gpoMessageBox.BlockedActiveXMsgBox.MessageBody = objBlockedActiveXProps.MessageBody;

            if (string.IsNullOrEmpty(objBlockedActiveXProps.CloseBtn))
            {
                objBlockedActiveXProps.CloseBtn = Resources.MineVel.Default_CloseBtn;
            }
            gpoMessageBox.BlockedActiveXMsgBox.CloseBtn = objBlockedActiveXProps.CloseBtn;
            gpoMessageBox.BlockedActiveXMsgBox.Logo = objBlockedActiveXProps.Logo;
            gpoMessageBox.BlockedActiveXMsgBox.DisplayDescription = Convert.ToInt32(objBlockedActiveXProps.DisplayDescription).ToString();
            gpoMessageBox.BlockedActiveXMsgBox.EmailAddress = objBlockedActiveXProps.EmailAddress;
            gpoMessageBox.BlockedActiveXMsgBox.EmailSubject = objBlockedActiveXProps.EmailSubject;
        }

        /// <summary>
        /// Requires the grid to hold a BlockedActiveXMessageObject, which AddMessageControl sets
        /// for this type.
        /// </summary>
        private void SetBlockedActiveXMessageProperties(GPOMessageBox selectedMessage)
        {
            BlockedActiveXMessageObject myObj = messageProperties.SelectedObject as BlockedActiveXMessageObject;
            myObj.SetData(selectedMessage);
        }

        /// <summary>
        /// Restores an emptied Application Launch field: Title, Header, MessageBody, CancelBtn or
        /// OKBtn. The body default is the resource also used by the UAC launch type. Other labels
        /// are ignored.
        /// </summary>
        private void HandleEmptyAppLaunchMessage(String changedControl)
        {
            ApplicationLaunchMessageObject objAppProps = messageProperties.SelectedObject as ApplicationLaunchMessageObject;

            if (changedControl.Equals("Title"))
            {
                MessageBox.Show(Resources.MineVel.Error_Empty_Msg_Title, Resources.MineVel.Dlg_Caption, MessageBoxButtons.OKCancel);
                objAppProps.Title = Resources.MineVel.Default_Title;
            }
            else if (changedControl.Equals("Header"))
            {
                MessageBox.Show(Resources.MineVel.Error_Empty_Header, Resources.MineVel.Dlg_Caption, MessageBoxButtons.OKCancel);
                objAppProps.Header = Resources.MineVel.Default_AppLaunch_Header;
            }
            else if (changedControl.Equals("MessageBody"))
            {
                MessageBox.Show(Resources.MineVel.Error_Empty_MessageBody, Resources.MineVel.Dlg_Caption, MessageBoxButtons.OKCancel);
                objAppProps.MessageBody = Resources.MineVel.AuthJust_Default_MsgBody;
            }
            else if (changedControl.Equals("CancelBtn"))
            {
                MessageBox.Show(Resources.MineVel.Error_Empty_CancelBtn, Resources.MineVel.Dlg_Caption, MessageBoxButtons.OKCancel);
                objAppProps.CancelBtn = Resources.MineVel.Default_CancelBtn;
            }
            else if (changedControl.Equals("OKBtn"))
            {
                MessageBox.Show(Resources.MineVel.Error_Empty_OKBtn, Resources.MineVel.Dlg_Caption, MessageBoxButtons.OKCancel);
                objAppProps.OKBtn = Resources.MineVel.Default_OKBtn;
            }
        }

        /// <summary>
        /// Copies the grid's Application Launch settings, filling empty texts with the same
        /// defaults HandleEmptyAppLaunchMessage uses. Five flags, including PromptJustification and
        /// PromptAuthentication, are stored as digit strings, e.g. a true bool as "1". No email
        /// fields are copied for this type.
        /// </summary>
        private void SetAppLaunchMessageData()
        {
            ApplicationLaunchMessageObject objAppProps = messageProperties.SelectedObject as ApplicationLaunchMessageObject;

            if (string.IsNullOrEmpty(objAppProps.Title))
            {
                objAppProps.Title = Resources.MineVel.Default_Title;
            }
            gpoMessageBox.AppLaunchMsgBox.Title = objAppProps.Title;

            if (string.IsNullOrEmpty(objAppProps.Header))
            {
                objAppProps.Header = Resources.MineVel.Default_AppLaunch_Header;
            }
            gpoMessageBox.AppLaunchMsgBox.Header = objAppProps.Header;
            if (string.IsNullOrEmpty(objAppProps.MessageBody))
            {
                objAppProps.MessageBody = Resources.MineVel.AuthJust_Default_MsgBody;
            }
            gpoMessageBox.AppLaunchMsgBox.MessageBody = objAppProps.MessageBody;

            if (string.IsNullOrEmpty(objAppProps.CancelBtn))
            {
                objAppProps.CancelBtn = Resources.MineVel.Default_CancelBtn;
            }
            gpoMessageBox.AppLaunchMsgBox.CancelBtn = objAppProps.CancelBtn;

            if (string.IsNullOrEmpty(objAppProps.OKBtn))
            {
                objAppProps.OKBtn = Resources.MineVel.Default_OKBtn;
            }
            gpoMessageBox.AppLaunchMsgBox.OKBtn = objAppProps.OKBtn;

            gpoMessageBox.AppLaunchMsgBox.Logo = objAppProps.Logo;
            gpoMessageBox.AppLaunchMsgBox.DisplayProgramName = Convert.ToInt32(objAppProps.DisplayProgramName).ToString();
            gpoMessageBox.AppLaunchMsgBox.DisplayProgramPublisher = Convert.ToInt32(objAppProps.DisplayProgramPublisher).ToString();
            gpoMessageBox.AppLaunchMsgBox.DisplayProgramPath = Convert.ToInt32(objAppProps.DisplayProgramPath).ToString();
            gpoMessageBox.AppLaunchMsgBox.PromptJustification = Convert.ToInt32(objAppProps.PromptJustification).ToString();
            gpoMessageBox.AppLaunchMsgBox.PromptAuthentication = Convert.ToInt32(objAppProps.PromptAuthentication).ToString();

        }

        /// <summary>
        /// Requires an ApplicationLaunchMessageObject in the grid.
        /// </summary>
        private void SetAppLaunchMessageProperties(GPOMessageBox selectedMessage)
        {
            ApplicationLaunchMessageObject myObj = messageProperties.SelectedObject as ApplicationLaunchMessageObject;
            myObj.SetData(selectedMessage);
        }

        /// <summary>
        /// Same handling as Application Launch, with the same resource defaults for header and
        /// body.
        /// </summary>
        private void HandleEmptyUACAppLaunchMessage(String changedControl)
        {
            UACAppLaunchMessageObject objUacAppProps = messageProperties.SelectedObject as UACAppLaunchMessageObject;

            if (changedControl.Equals("Title"))
            {
                MessageBox.Show(Resources.MineVel.Error_Empty_Msg_Title, Resources.MineVel.Dlg_Caption, MessageBoxButtons.OKCancel);
                objUacAppProps.Title = Resources.MineVel.Default_Title;
            }
            else if (changedControl.Equals("Header"))
            {
                MessageBox.Show(Resources.MineVel.Error_Empty_Header, Resources.MineVel.Dlg_Caption, MessageBoxButtons.OKCancel);
                objUacAppProps.Header = Resources.MineVel.Default_AppLaunch_Header ;
            }
            else if (changedControl.Equals("MessageBody"))
            {
                MessageBox.Show(Resources.MineVel.Error_Empty_MessageBody, Resources.MineVel.Dlg_Caption, MessageBoxButtons.OKCancel);
                objUacAppProps.MessageBody = Resources.MineVel.AuthJust_Default_MsgBody;
            }
            else if (changedControl.Equals("CancelBtn"))
            {
                MessageBox.Show(Resources.MineVel.Error_Empty_CancelBtn, Resources.MineVel.Dlg_Caption, MessageBoxButtons.OKCancel);
                objUacAppProps.CancelBtn = Resources.MineVel.Default_CancelBtn;
            }
            else if (changedControl.Equals("OKBtn"))
            {
                MessageBox.Show(Resources.MineVel.Error_Empty_OKBtn, Resources.MineVel.Dlg_Caption, MessageBoxButtons.OKCancel);
                objUacAppProps.OKBtn = Resources.MineVel.Default_OKBtn;
            }
        }

        /// <summary>
        /// Mirrors SetAppLaunchMessageData field for field, writing into the UAC launch part of the
        /// message instead.
        /// </summary>
        private void SetUACAppLaunchMessageData()
        {
            UACAppLaunchMessageObject objUacAppProps = messageProperties.SelectedObject as UACAppLaunchMessageObject;

            if (string.IsNullOrEmpty(objUacAppProps.Title))
            {
                objUacAppProps.Title = Resources.MineVel.Default_Title;
            }
            gpoMessageBox.UACAppLaunchMsgBox.Title = objUacAppProps.Title;

            if (string.IsNullOrEmpty(objUacAppProps.Header))
            {
                objUacAppProps.Header = Resources.MineVel.Default_AppLaunch_Header;
            }
            gpoMessageBox.UACAppLaunchMsgBox.Header = objUacAppProps.Header;
            if (string.IsNullOrEmpty(objUacAppProps.MessageBody))
            {
                objUacAppProps.MessageBody = Resources.MineVel.AuthJust_Default_MsgBody;
            }
            gpoMessageBox.UACAppLaunchMsgBox.MessageBody = objUacAppProps.MessageBody;


            if (string.IsNullOrEmpty(objUacAppProps.CancelBtn))
            {
                objUacAppProps.CancelBtn = Resources.MineVel.Default_CancelBtn;
            }
            gpoMessageBox.UACAppLaunchMsgBox.CancelBtn = objUacAppProps.CancelBtn;

            if (string.IsNullOrEmpty(objUacAppProps.OKBtn))
            {
                objUacAppProps.OKBtn = Resources.MineVel.Default_OKBtn;
            }
            gpoMessageBox.UACAppLaunchMsgBox.OKBtn = objUacAppProps.OKBtn;

            gpoMessageBox.UACAppLaunchMsgBox.Logo = objUacAppProps.Logo;
            gpoMessageBox.UACAppLaunchMsgBox.DisplayProgramName = Convert.ToInt32(objUacAppProps.DisplayProgramName).ToString();
            gpoMessageBox.UACAppLaunchMsgBox.DisplayProgramPublisher = Convert.ToInt32(objUacAppProps.DisplayProgramPublisher).ToString();
            gpoMessageBox.UACAppLaunchMsgBox.DisplayProgramPath = Convert.ToInt32(objUacAppProps.DisplayProgramPath).ToString();
            gpoMessageBox.UACAppLaunchMsgBox.PromptJustification = Convert.ToInt32(objUacAppProps.PromptJustification).ToString();
            gpoMessageBox.UACAppLaunchMsgBox.PromptAuthentication = Convert.ToInt32(objUacAppProps.PromptAuthentication).ToString();

        }

        /// <summary>
        /// Requires a UACAppLaunchMessageObject in the grid.
        /// </summary>
        private void SetUACAppLaunchMessageProperties(GPOMessageBox selectedMessage)
        {
            UACAppLaunchMessageObject myObj = messageProperties.SelectedObject as UACAppLaunchMessageObject;
            myObj.SetData(selectedMessage);
        }

        /// <summary>
        /// Restores the five required texts of a UAC prompt message, using the UAC-detected header
        /// and body defaults.
        /// </summary>
        private void HandleEmptyUACPromptDetectedMessage(String changedControl)
        {
            UACPromptDetectedMessageObject objUacPromptDetectedProps = messageProperties.SelectedObject as UACPromptDetectedMessageObject;

            if (changedControl.Equals("Title"))
            {
                MessageBox.Show(Resources.MineVel.Error_Empty_Msg_Title, Resources.MineVel.Dlg_Caption, MessageBoxButtons.OKCancel);
                objUacPromptDetectedProps.Title = Resources.MineVel.Default_Title;
            }
            else if (changedControl.Equals("Header"))
            {
                MessageBox.Show(Resources.MineVel.Error_Empty_Header, Resources.MineVel.Dlg_Caption, MessageBoxButtons.OKCancel);
                objUacPromptDetectedProps.Header = Resources.MineVel.Default_UACDetected_Header;
            }
            else if (changedControl.Equals("MessageBody"))
            {
                MessageBox.Show(Resources.MineVel.Error_Empty_MessageBody, Resources.MineVel.Dlg_Caption, MessageBoxButtons.OKCancel);
                objUacPromptDetectedProps.MessageBody = Resources.MineVel.Default_UACDetected_MsgBody ;
            }
            else if (changedControl.Equals("CancelBtn"))
            {
                MessageBox.Show(Resources.MineVel.Error_Empty_CancelBtn, Resources.MineVel.Dlg_Caption, MessageBoxButtons.OKCancel);
                objUacPromptDetectedProps.CancelBtn = Resources.MineVel.Default_CancelBtn;
            }
            else if (changedControl.Equals("OKBtn"))
            {
                MessageBox.Show(Resources.MineVel.Error_Empty_OKBtn, Resources.MineVel.Dlg_Caption, MessageBoxButtons.OKCancel);
                objUacPromptDetectedProps.OKBtn = Resources.MineVel.Default_OKBtn;
            }
        }

        /// <summary>
        /// Copies the UAC prompt settings: defaults for the five texts, four flags as digit strings
        /// with DisplayUACOnCancel among them, and the email address and subject as they stand.
        /// </summary>
        private void SetUACPromptDetectedMessageData()
        {
            UACPromptDetectedMessageObject objUacPromptDetectedProps = messageProperties.SelectedObject as UACPromptDetectedMessageObject;

            if (string.IsNullOrEmpty(objUacPromptDetectedProps.Title))
            {
                objUacPromptDetectedProps.Title = Resources.MineVel.Default_Title;
            }
            gpoMessageBox.UACPromptDetectedMsgBox.Title = objUacPromptDetectedProps.Title;

            if (string.IsNullOrEmpty(objUacPromptDetectedProps.Header))
            {
                objUacPromptDetectedProps.Header = Resources.MineVel.Default_UACDetected_Header;
            }
            gpoMessageBox.UACPromptDetectedMsgBox.Header = objUacPromptDetectedProps.Header;
            if (string.IsNullOrEmpty(objUacPromptDetectedProps.MessageBody))
            {
                objUacPromptDetectedProps.MessageBody = Resources.MineVel.Default_UACDetected_MsgBody;
            }
            gpoMessageBox.UACPromptDetectedMsgBox.MessageBody = objUacPromptDetectedProps.MessageBody;


            if (string.IsNullOrEmpty(objUacPromptDetectedProps.CancelBtn))
            {
                objUacPromptDetectedProps.CancelBtn = Resources.MineVel.Default_CancelBtn;
            }
            gpoMessageBox.UACPromptDetectedMsgBox.CancelBtn = objUacPromptDetectedProps.CancelBtn;

            if (string.IsNullOrEmpty(objUacPromptDetectedProps.OKBtn))
            {
                objUacPromptDetectedProps.OKBtn = Resources.MineVel.Default_OKBtn;
            }
            gpoMessageBox.UACPromptDetectedMsgBox.OKBtn = objUacPromptDetectedProps.OKBtn;

            gpoMessageBox.UACPromptDetectedMsgBox.Logo = objUacPromptDetectedProps.Logo;
            gpoMessageBox.UACPromptDetectedMsgBox.DisplayProgramName = Convert.ToInt32(objUacPromptDetectedProps.DisplayProgramName).ToString();
            gpoMessageBox.UACPromptDetectedMsgBox.DisplayProgramPublisher = Convert.ToInt32(objUacPromptDetectedProps.DisplayProgramPublisher).ToString();
            gpoMessageBox.UACPromptDetectedMsgBox.DisplayProgramPath = Convert.ToInt32(objUacPromptDetectedProps.DisplayProgramPath).ToString();
            gpoMessageBox.UACPromptDetectedMsgBox.DisplayUACOnCancel = Convert.ToInt32(objUacPromptDetectedProps.DisplayUACOnCancel).ToString();
            gpoMessageBox.UACPromptDetectedMsgBox.EmailAddress = objUacPromptDetectedProps.EmailAddress;
            gpoMessageBox.UACPromptDetectedMsgBox.EmailSubject = objUacPromptDetectedProps.EmailSubject;

        }

        /// <summary>
        /// Requires a UACPromptDetectedMessageObject in the grid.
        /// </summary>
        private void SetUACPromptDetectedMessageProperties(GPOMessageBox selectedMessage)
        {
            UACPromptDetectedMessageObject myObj = messageProperties.SelectedObject as UACPromptDetectedMessageObject;
            myObj.SetData(selectedMessage);
        }

        /// <summary>
        /// IE download messages have one required text, CancelBtn; every other emptied label is
        /// ignored here.
        /// </summary>
        private void HandleEmptyIEDownloadMessage(String changedControl)
        {
            IEDownloadMessageObject objIeDownload = messageProperties.SelectedObject as IEDownloadMessageObject;

            if (changedControl.Equals("CancelBtn"))
            {
                MessageBox.Show(Resources.MineVel.Error_Empty_CancelBtn, Resources.MineVel.Dlg_Caption, MessageBoxButtons.OKCancel);
                objIeDownload.CancelBtn = Resources.MineVel.Default_CancelBtn;
            }
        }

        /// <summary>
        /// Only CancelBtn receives a default; PercentComplete and ProgressDialog are copied without
        /// conversion, unlike the flag fields of other types.
        /// </summary>
        private void SetIEDownloadMessageData()
        {
            IEDownloadMessageObject objIeDownload = messageProperties.SelectedObject as IEDownloadMessageObject;
            if (string.IsNullOrEmpty(objIeDownload.CancelBtn))
            {
                objIeDownload.CancelBtn = Resources.MineVel.Default_CancelBtn;
            }
            gpoMessageBox.IEDownloadMsgBox.CancelBtn = objIeDownload.CancelBtn;
            gpoMessageBox.IEDownloadMsgBox.PercentComplete = objIeDownload.PercentComplete;
            gpoMessageBox.IEDownloadMsgBox.ProgressDialog = objIeDownload.ProgressDialog;
        }

        /// <summary>
        /// Requires an IEDownloadMessageObject in the grid.
        /// </summary>
        private void SetIEDownloadMessageProperties(GPOMessageBox selectedMessage)
        {
            IEDownloadMessageObject myObj = messageProperties.SelectedObject as IEDownloadMessageObject;
            myObj.SetData(selectedMessage);
        }

        /// <summary>
        /// Only Title is restored for IE elevation messages.
        /// </summary>
        private void HandleEmptyIEElevationMessage(String changedControl)
        {
            IEElevationMessageObject objIeElev = messageProperties.SelectedObject as IEElevationMessageObject;

            if (changedControl.Equals("Title"))
            {
                MessageBox.Show(Resources.MineVel.Error_Empty_Header, Resources.MineVel.Dlg_Caption, MessageBoxButtons.OKCancel);
                objIeElev.Title = Resources.MineVel.IEElevation_Default_Title;
            }
        }

        /// <summary>
        /// Title gets its default if empty; NavigationBar and StatusBar are copied without
        /// conversion.
        /// </summary>
        private void SetIEElevationMessageData()
        {
            IEElevationMessageObject objIeElev = messageProperties.SelectedObject as IEElevationMessageObject;
            if (string.IsNullOrEmpty(objIeElev.Title))
            {
                objIeElev.Title = Resources.MineVel.IEElevation_Default_Title;
            }
            gpoMessageBox.IEElevationMsgBox.Title = objIeElev.Title;
            gpoMessageBox.IEElevationMsgBox.NavigationBar = objIeElev.NavigationBar;
            gpoMessageBox.IEElevationMsgBox.StatusBar = objIeElev.StatusBar;
        }
        /// <summary>
        /// Requires an IEElevationMessageObject in the grid.
        /// </summary>
        private void SetIEElevationMessageProperties(GPOMessageBox selectedMessage)
        {
            IEElevationMessageObject myObj = messageProperties.SelectedObject as IEElevationMessageObject;
            myObj.SetData(selectedMessage);
        }

        /// <summary>
        /// Restores Title, MessageBody or OKBtn of an IE failure message; the title default is the
        /// resource also used for IE elevation.
        /// </summary>
        private void HandleEmptyIEFailureMessage(String changedControl)
        {
            IEFailureMessageObject objIeFailure = messageProperties.SelectedObject as IEFailureMessageObject;

            if (changedControl.Equals("Title"))
            {
                MessageBox.Show(Resources.MineVel.Error_Empty_Header, Resources.MineVel.Dlg_Caption, MessageBoxButtons.OKCancel);
                objIeFailure.Title = Resources.MineVel.IEElevation_Default_Title;
            }
            else if (changedControl.Equals("MessageBody"))
            {
                MessageBox.Show(Resources.MineVel.Error_Empty_MessageBody, Resources.MineVel.Dlg_Caption, MessageBoxButtons.OKCancel);
                objIeFailure.MessageBody = Resources.MineVel.IEFailure_Default_DlgMsg;
            }
            else if (changedControl.Equals("OKBtn"))
            {
                MessageBox.Show(Resources.MineVel.Error_Empty_OKBtn, Resources.MineVel.Dlg_Caption, MessageBoxButtons.OKCancel);
                objIeFailure.OKBtn = Resources.MineVel.Default_OKBtn;
            }
        }

        /// <summary>
        /// Only Title is defaulted on save; MessageBody, OKBtn and the email address are copied
        /// even when empty, and ShowDialog is stored as a digit string. The grid's OKBtn goes to
        /// the message's OKButton field.
        /// </summary>
        private void SetIEFailureMessageData()
        {
            IEFailureMessageObject objIeFailure = messageProperties.SelectedObject as IEFailureMessageObject;
            if (string.IsNullOrEmpty(objIeFailure.Title))
            {
                objIeFailure.Title = Resources.MineVel.IEElevation_Default_Title;
            }
            gpoMessageBox.IEFailureMsgBox.Title = objIeFailure.Title;
            gpoMessageBox.IEFailureMsgBox.MessageBody = objIeFailure.MessageBody;
            gpoMessageBox.IEFailureMsgBox.OKButton = objIeFailure.OKBtn;
            gpoMessageBox.IEFailureMsgBox.ShowDialog = Convert.ToInt32(objIeFailure.ShowDialog).ToString();
            gpoMessageBox.IEFailureMsgBox.EmailAddress = objIeFailure.EmailAddress;
        }

        /// <summary>
        /// Requires an IEFailureMessageObject in the grid.
        /// </summary>
        private void SetIEFailureMessageProperties(GPOMessageBox selectedMessage)
        {
            IEFailureMessageObject myObj = messageProperties.SelectedObject as IEFailureMessageObject;
            myObj.SetData(selectedMessage);
        }

        /// <summary>
        /// On-demand elevation messages carry only the two context-menu texts, copied with no
        /// defaults.
        /// </summary>
        private void SetODElevationMessageData()
        {
            ODElevationMessageObject objOdElev = messageProperties.SelectedObject as ODElevationMessageObject;
            gpoMessageBox.ODElevationMsgBox.ExeContextMenuItem = objOdElev.ExeContextMenuItem;
            gpoMessageBox.ODElevationMsgBox.MSIContextMenuItem = objOdElev.MSIContextMenuItem;
        }

        /// <summary>
        /// Requires an ODElevationMessageObject in the grid.
        /// </summary>
        private void SetODElevationMessageProperties(GPOMessageBox selectedMessage)
        {
            ODElevationMessageObject myObj = messageProperties.SelectedObject as ODElevationMessageObject;
            myObj.SetData(selectedMessage);
        }

        private void onSelectedGridItemChanged(Object sender, SelectedGridItemChangedEventArgs e)
        {
        }

        /// <summary>
        /// Turns a display string into the element name written to the file, e.g. "On-Demand
        /// Elevation" into "ODElevation". Anything else, including an empty MessageType, gives an
        /// empty string.
        /// </summary>
        private string GetMessageTypeElement(string msgTypeControlValue)
        {
            switch (msgTypeControlValue)
            {
                case AppLaunch:
                    return AppLaunchMessageElement;
                case UACAppLaunch:
                    return UACAppLaunchMessageElement;
                case UACPromptDetected:
                    return UACPromptDetectedMessageElement;
                case BlockedApp:
                    return BlockedAppMessageElement;
                case BlockedActiveX:
                    return BlockedActiveXMessageElement;
                case IEDownload:
                    return IEDownloadMessageElement;
                case IEElevation:
                    return IEElevationMessageElement;
                case IEFailure:
                    return IEFailureMessageElement;
                case ODElevation:
                    return ODElevationMessageElement;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// The inverse of GetMessageTypeElement, e.g. "UACApplicationLaunch" into "UAC Application
        /// Launch"; unknown element names give an empty string.
        /// </summary>
        private string GetMessageTypeControlValue(string msgTypeElement)
        {
            switch (msgTypeElement)
            {
                case AppLaunchMessageElement:
                    return AppLaunch;
                case UACAppLaunchMessageElement:
                    return UACAppLaunch;
                case UACPromptDetectedMessageElement:
                    return UACPromptDetected;
                case BlockedAppMessageElement:
                    return BlockedApp;
                case BlockedActiveXMessageElement:
                    return BlockedActiveX;
                case IEDownloadMessageElement:
                    return IEDownload;
                case IEElevationMessageElement:
                    return IEElevation;
                case IEFailureMessageElement:
                    return IEFailure;
                case ODElevationMessageElement:
                    return ODElevation;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Sets the UID of gpoMessageBox. The six single-instance types always get their fixed
        /// constant, whether created or updated. The three others get a new UID on create and the
        /// stored message's UID on update, so rule entries that hold that UID still match the
        /// message after it is saved again.
        /// </summary>
        private void SetGPOMessageGUID(bool bCreate)
        {
            switch (MessageType)
            {
                case ODElevation:
                    gpoMessageBox.UID = ODElevationGUID;
                    break;
                case IEFailure:
                    gpoMessageBox.UID = IEFailureGUID;
                    break;
                case IEElevation:
                    gpoMessageBox.UID = IEElevationGUID;
                    break;
                case IEDownload:
                    gpoMessageBox.UID = IEDownloadGUID;
                    break;
                case UACPromptDetected:
                    gpoMessageBox.UID = UACPromptDetectedGUID;
                    break;
                case BlockedActiveX:
                    gpoMessageBox.UID = BlockedActiveXGUID;
                    break;
                default:
                    if (bCreate)
                    {
                        // Guid.ToString() gives the 36-character hyphenated form, so the braces
                        // make a 38-character UID in the same form as the constants above.
                        gpoMessageBox.UID = '{' + Guid.NewGuid().ToString() + '}';
                    }
                    else
                    {
                        // Looked up by name before AddUpdateMessage runs, so it reads the UID the
                        // message had before this save.
                        GPOMessageBox myBox = XMLWriter.FindMessageByName(MessageName);
                        gpoMessageBox.UID = myBox.UID;
                    }
                    break;
            }
        }

        /// <summary>
        /// Removes the message named by MessageName from the writer's list and from the name combo
        /// after checks: default messages are refused, the placeholder does nothing, and a message
        /// whose UID a rule references is refused with a warning naming that rule. Otherwise the
        /// user must confirm. The removal reaches the file only when a later Apply or OK calls
        /// WriteMessageBoxXml.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.IsDefaultMessage(false))
            {
                MessageBox.Show(Resources.MineVel.Error_Message_NotDeleteable, Resources.MineVel.Dlg_Caption, MessageBoxButtons.OKCancel);
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }

            #region Delete
            if (!MessageName.Equals(Enter_Message_Name))
            {
                bool bMatchFound = false;
                string strMatchingRule = string.Empty;
                string strWaring = string.Empty;
                
                #region Check to see that the message is not being used in a rule

                // The map is read as rule name to message UID: keys are reported as rule names and
                // values are compared with SelectedMessageGuid.
                if (this._rulesXMLReader != null && this._rulesXMLReader.RulesMap.Count > 0)
                {
                    // The loop does not stop at a match, so when several rules use the message the
                    // warning names the last matching one in the map's enumeration order.
                    foreach (KeyValuePair<string, string> item in _rulesXMLReader.RulesMap)
                    {
                        if (this.SelectedMessageGuid.Equals(item.Value))
                        {
                            bMatchFound = true;
                            strMatchingRule = item.Key.ToString();
                        }
                    }
                }

                #endregion

                DialogResult result = System.Windows.Forms.DialogResult.None;

                if (bMatchFound)
                {
                    strWaring = string.Empty;
                    // A local-policy warning names only the rule; otherwise AppSecGuid, the last
                    // piece of the argument path, is shown as the GPO.
                    if (this.IsLocalPolicy)
                    {
                        strWaring = string.Format("Warning:  The message being deleted is referenced in the local policy rule '{0}'.{1}{2}{3}", strMatchingRule, Environment.NewLine, Environment.NewLine, Resources.MineVel.Warning_Not_Deleteable);
                    }
                    else
                    {
                        strWaring = string.Format("Warning:  The message being deleted is referenced in the rule '{0}' in GPO: {1}.{2}{3}{4}", strMatchingRule, this.AppSecGuid,Environment.NewLine, Environment.NewLine, Resources.MineVel.Warning_Not_Deleteable);
                    }

                    MessageBox.Show(strWaring, Resources.MineVel.Dlg_Caption, MessageBoxButtons.OK);
                    result = System.Windows.Forms.DialogResult.Cancel;
                    return;
                }
                else
                {
                    result = MessageBox.Show(Resources.MineVel.Warning_Delete_Message, Resources.MineVel.Dlg_Caption, MessageBoxButtons.YesNo);
                }
                
                if (result.Equals(System.Windows.Forms.DialogResult.Yes))
                {
                    // The object is removed from the writer's list, while the combo entry is
                    // removed by its name string.
                    GPOMessageBox selectedMessage = XMLWriter.FindMessageByName(MessageName);
                    XMLWriter.MessageBoxList.Remove(selectedMessage);
                    int iIndex = cmbEditMsgBoxes.FindString(selectedMessage.Name);
                    cmbEditMsgBoxes.Items.Remove(selectedMessage.Name);
                    // Back to index 0, which raises cmbEditMsgBoxes_SelectedIndexChanged and
                    // resets the type combo when that item is the placeholder.
                    cmbEditMsgBoxes.SelectedIndex = 0;
                }
                else
                {
                    // Answering No keeps a modal form open.
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                }
            }
            #endregion
        }

        /// <summary>
        /// True only when MessageType is one of the six single-instance types and the writer
        /// already holds a message of that element type; e.g. "IE Download" with a stored
        /// "IEDownload" message gives true, while Application Launch gives false however many
        /// exist.
        /// </summary>
        private bool IsExistingGlobalMessage()
        {
            bool bResult = false;

            if (MessageType.Equals(IEDownload) ||
                MessageType.Equals(IEElevation) ||
                MessageType.Equals(IEFailure) ||
                MessageType.Equals(ODElevation) ||
                MessageType.Equals(UACPromptDetected) ||
                MessageType.Equals(BlockedActiveX)
               )
            {
                // The writer is asked by element name, e.g. "IEDownload", not by display string.
                if (XMLWriter.MessageTypeExists(GetMessageTypeElement(MessageType)))
                {
                    bResult = true;
                }
            }

            return bResult;
        }

        /// <summary>
        /// True when MessageName equals one of the three default message names from the resources;
        /// Equals is case-sensitive, so a name differing only in case does not match. With bWarn it
        /// also shows an error box and sets DialogResult to None so a modal form stays open.
        /// </summary>
        private bool IsDefaultMessage(bool bWarn)
        {
            bool bResult = false;

            if (MessageName.Equals(Resources.MineVel.Default_AuthJust_MsgName) ||
                MessageName.Equals(Resources.MineVel.Default_Auth_MsgName) ||
                MessageName.Equals(Resources.MineVel.Default_Just_MsgName))
            {
                if (bWarn)
                {
                    MessageBox.Show(Resources.MineVel.Error_NoOverwrite_DefaultMsg, Resources.MineVel.Dlg_Caption, MessageBoxButtons.OKCancel);
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                }

                bResult = true;
            }
                
            return bResult;
        }

        /// <summary>
        /// With a stored message selected (index above 0), typed characters are swallowed, so its
        /// name cannot be edited in place; at the placeholder or with no selection typing goes
        /// through.
        /// </summary>
        private void cmbEditMsgBoxes_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (cmbEditMsgBoxes.SelectedIndex > 0)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// When typing starts on the placeholder or with no selection, MessageName is cleared so
        /// later checks no longer see the placeholder; the typed text itself arrives through
        /// onLeave_MsgBoxes.
        /// </summary>
        private void cmbEditMsgBoxes_KeyDown(object sender, KeyEventArgs e)
        {
            int iIndex = cmbEditMsgBoxes.SelectedIndex;
            if (iIndex.Equals(-1) || cmbEditMsgBoxes.SelectedIndex.Equals(0))
            {
                if (MessageName.Equals(Enter_Message_Name))
                {
                    MessageName = String.Empty;
                }
            }
        }

        /// <summary>
        /// Copies the typed text into MessageName when focus leaves the combo. Clicking Apply, OK
        /// or Delete moves focus first, so those handlers see the typed name.
        /// </summary>
        private void onLeave_MsgBoxes(object sender, EventArgs e)
        {
            MessageName = cmbEditMsgBoxes.Text;
        }

        /// <summary>
        /// Disposes the designer's component container, if there is one, before the base form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.MineVel = new System.Windows.Forms.TabControl();
            this.MessageCollection = new System.Windows.Forms.TabPage();
            this.btnDelete = new System.Windows.Forms.Button();
            this.ctrlPanel = new System.Windows.Forms.Panel();
            this.lblMsgName = new System.Windows.Forms.Label();
            this.cmbEditMsgBoxes = new System.Windows.Forms.ComboBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblMessageType = new System.Windows.Forms.Label();
            this.cmbMsgTypes = new System.Windows.Forms.ComboBox();
            this.grpDefaultMsgOpts = new System.Windows.Forms.GroupBox();
            this.messageProperties = new System.Windows.Forms.PropertyGrid();
            this.MineVel.SuspendLayout();
            this.MessageCollection.SuspendLayout();
            this.grpDefaultMsgOpts.SuspendLayout();
            this.SuspendLayout();
            // 
            // MineVel
            // 
            this.MineVel.Controls.Add(this.MessageCollection);
            this.MineVel.Location = new System.Drawing.Point(1, 1);
            this.MineVel.Name = "MineVel";
            this.MineVel.SelectedIndex = 0;
            this.MineVel.ShowToolTips = true;
            this.MineVel.Size = new System.Drawing.Size(782, 500);
            this.MineVel.TabIndex = 0;
            // 
            // MessageCollection
            // 
            this.MessageCollection.Controls.Add(this.btnDelete);
            this.MessageCollection.Controls.Add(this.ctrlPanel);
            this.MessageCollection.Controls.Add(this.lblMsgName);
            this.MessageCollection.Controls.Add(this.cmbEditMsgBoxes);
            this.MessageCollection.Controls.Add(this.btnApply);
            this.MessageCollection.Controls.Add(this.btnCancel);
            this.MessageCollection.Controls.Add(this.btnOK);
            this.MessageCollection.Controls.Add(this.lblMessageType);
            this.MessageCollection.Controls.Add(this.cmbMsgTypes);
            this.MessageCollection.Controls.Add(this.grpDefaultMsgOpts);
            this.MessageCollection.Location = new System.Drawing.Point(4, 22);
            this.MessageCollection.Name = "MessageCollection";
            this.MessageCollection.Padding = new System.Windows.Forms.Padding(3);
            this.MessageCollection.Size = new System.Drawing.Size(774, 474);
            this.MessageCollection.TabIndex = 0;
            this.MessageCollection.Text = "User Messages";
            this.MessageCollection.UseVisualStyleBackColor = true;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(385, 425);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 100;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // ctrlPanel
            // 
            this.ctrlPanel.BackColor = System.Drawing.SystemColors.Control;
            this.ctrlPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlPanel.Location = new System.Drawing.Point(298, 96);
            this.ctrlPanel.Name = "ctrlPanel";
            this.ctrlPanel.Size = new System.Drawing.Size(430, 300);
            this.ctrlPanel.TabIndex = 22;
            // 
            // lblMsgName
            // 
            this.lblMsgName.AutoSize = true;
            this.lblMsgName.Location = new System.Drawing.Point(13, 22);
            this.lblMsgName.Name = "lblMsgName";
            this.lblMsgName.Size = new System.Drawing.Size(81, 13);
            this.lblMsgName.TabIndex = 21;
            this.lblMsgName.Text = "Message Name";
            // 
            // cmbEditMsgBoxes
            // 
            this.cmbEditMsgBoxes.FormattingEnabled = true;
            this.cmbEditMsgBoxes.IntegralHeight = false;
            this.cmbEditMsgBoxes.Items.AddRange(new object[] {
            "[Enter Message Name...]"});
            this.cmbEditMsgBoxes.Location = new System.Drawing.Point(15, 40);
            this.cmbEditMsgBoxes.Name = "cmbEditMsgBoxes";
            this.cmbEditMsgBoxes.Size = new System.Drawing.Size(185, 21);
            this.cmbEditMsgBoxes.Sorted = true;
            this.cmbEditMsgBoxes.TabIndex = 4;
            this.cmbEditMsgBoxes.SelectedIndexChanged += new System.EventHandler(this.cmbEditMsgBoxes_SelectedIndexChanged);
            this.cmbEditMsgBoxes.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbEditMsgBoxes_KeyDown);
            this.cmbEditMsgBoxes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbEditMsgBoxes_KeyPress);
            this.cmbEditMsgBoxes.Leave += new System.EventHandler(this.onLeave_MsgBoxes);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(478, 425);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 99;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(664, 425);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 98;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(571, 425);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 97;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblMessageType
            // 
            this.lblMessageType.AutoSize = true;
            this.lblMessageType.Location = new System.Drawing.Point(259, 22);
            this.lblMessageType.Name = "lblMessageType";
            this.lblMessageType.Size = new System.Drawing.Size(77, 13);
            this.lblMessageType.TabIndex = 1;
            this.lblMessageType.Text = "Message Type";
            // 
            // cmbMsgTypes
            // 
            this.cmbMsgTypes.AllowDrop = true;
            this.cmbMsgTypes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMsgTypes.FormattingEnabled = true;
            this.cmbMsgTypes.Items.AddRange(new object[] {
            AppLaunch,
            BlockedApp,
            BlockedActiveX,
            IEDownload,
            IEElevation,
            IEFailure,
            ODElevation,
            UACAppLaunch,
            UACPromptDetected});
            this.cmbMsgTypes.Location = new System.Drawing.Point(262, 40);
            this.cmbMsgTypes.Name = "cmbMsgTypes";
            this.cmbMsgTypes.Size = new System.Drawing.Size(221, 21);
            this.cmbMsgTypes.TabIndex = 6;
            this.cmbMsgTypes.SelectedIndexChanged += new System.EventHandler(this.cmbMsgTypes_SelectedIndexChanged);
            // 
            // grpDefaultMsgOpts
            // 
            this.grpDefaultMsgOpts.Controls.Add(this.messageProperties);
            this.grpDefaultMsgOpts.Location = new System.Drawing.Point(12, 84);
            this.grpDefaultMsgOpts.Name = "grpDefaultMsgOpts";
            this.grpDefaultMsgOpts.Size = new System.Drawing.Size(730, 326);
            this.grpDefaultMsgOpts.TabIndex = 0;
            this.grpDefaultMsgOpts.TabStop = false;
            // 
            // messageProperties
            // 
            this.messageProperties.LineColor = System.Drawing.SystemColors.ControlLight;
            this.messageProperties.Location = new System.Drawing.Point(8, 13);
            this.messageProperties.Name = "messageProperties";
            this.messageProperties.Size = new System.Drawing.Size(263, 300);
            this.messageProperties.TabIndex = 0;
            this.messageProperties.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.onPropValueChanged);
            this.messageProperties.SelectedGridItemChanged += new System.Windows.Forms.SelectedGridItemChangedEventHandler(this.onSelectedGridItemChanged);
            // 
            // MessagesDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(768, 486);
            this.Controls.Add(this.MineVel);
            this.Name = "MessagesDlg";
            this.Text = "PowerBroker Desktops Messages";
            this.MineVel.ResumeLayout(false);
            this.MessageCollection.ResumeLayout(false);
            this.MessageCollection.PerformLayout();
            this.grpDefaultMsgOpts.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
