/*
 * Keeps the security and launch options for a rule, with a separate set of values for each rule
 * type. The constructor builds a table that maps each rule type to one entry per option; each
 * entry records whether the control is enabled and either a checked state or a list index.
 * SetDefaultOptions reads the current rule type from the wizard and copies that type's entries
 * onto the controls. The control event handlers write user changes back into the same entries
 * through SetRuleTypeOptions, and the public getters read from those entries. The RuleWizard
 * property must be set first: until then, SetDefaultOptions does nothing and the getters return
 * false, 0 or an empty string.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using CymeTec.GPO.Policy;
using CymeTec.Wizard.Framework;
using System.Globalization;

namespace CymeTec.Wizard.RuleWizard
{
    public partial class SecurityControl : UserControl
    {
        /// <summary>
        /// Raised through OnRuleControlChanged with a RuleControlChangedEventArgs.
        /// </summary>
        public event RuleControlChangedEventHandler RuleControlChanged;
        /// <summary>
        /// The owning wizard, set through the RuleWizard property. It supplies the current rule
        /// type, the messages file path and the pages used for navigation. Every option lookup
        /// returns early while it is null.
        /// </summary>
        private RuleWizard _ruleWizard;

        /// <summary>
        /// One option's state for one rule type. The constructors fill these values, and
        /// SetRuleTypeOptions later overwrites them with the user's choices. Because the entries
        /// are changed in place, a rule type keeps its last edited values when SetDefaultOptions is
        /// called again.
        /// </summary>
        internal class DefaultOptions
        {
            /// <summary>
            /// Copied to the control's Enabled property by SetDefaultOptions. Nothing in this class
            /// writes it back.
            /// </summary>
            public bool _bEnabled;
            /// <summary>
            /// Checked state for check-box options. The getters return this value, not the check
            /// box itself.
            /// </summary>
            public bool _bChecked;
            /// <summary>
            /// Selected list index for the Message and RuleAction combo boxes. It stays 0 for
            /// entries created with the bool/bool constructor.
            /// </summary>
            public int _Index;

            /// <summary>
            /// Used for check-box options. _Index is left at 0.
            /// </summary>
            public DefaultOptions(bool bEnabled, bool bChecked)
            {
                _bEnabled = bEnabled;
                _bChecked = bChecked;
            }

            /// <summary>
            /// Used for combo-box options. _bChecked is left false.
            /// </summary>
            public DefaultOptions(bool bEnabled, int Index)
            {
                _bEnabled = bEnabled;
                _Index = Index;
            }

        }

        /// <summary>
        /// Keys of each rule type's inner dictionary. There is one value per option control.
        /// </summary>
        private enum OptionsEnum
        {
            RuleAction,
            Message,
            Admin,
            Recursive,
            BlockInheritance,
           DropDialogRights,
           ArgumentsExactMatch,
           DisableUNCTranslation
        }

        /// <summary>
        /// Last selected rule-action position, cast from the combo index. SetDefaultOptions sets it
        /// from the stored index, and RuleAction_SelectedIndexChanged sets it from the new
        /// selection.
        /// </summary>
        private RuleActionEnum _eRuleActionIndex;

        /// <summary>
        /// Maps rule type to option to state. The constructor fills it for eight rule types, each
        /// with all eight options. SetDefaultOptions can therefore use the dictionary indexer
        /// without a key check for those types.
        /// </summary>
        private Dictionary<RuleTypeEnum, Dictionary<OptionsEnum, DefaultOptions>>
            _typeDefaultValuesDict = new Dictionary<RuleTypeEnum, Dictionary<OptionsEnum, DefaultOptions>>();

        /// <summary>
        /// Localizes the captions, seeds the security text and builds the per-type option table. No
        /// wizard is known yet, so no option is applied to the controls here.
        /// </summary>
        public SecurityControl()
        {
            InitializeComponent();
            securityLabel.Text = Properties.Resources.SecurityLabel;
            MessagesLabel.Text = Properties.Resources.MessagesLabel;
            blockInheritanceCheckBox.Text = Properties.Resources.BlockInheritanceCheckBox;
            adminCheckBox.Text = Properties.Resources.AdminCheckBox;
            recursiveCheckBox.Text = Properties.Resources.RecursiveCheckBox;
            dropDialogRightsCheckBox.Text = Properties.Resources.DropDialogRightsCheckBox;
            argumentsExactMatchCheckBox.Text = Properties.Resources.ArgumentsExactMatchCheckBox;
            disableUNCTranslationCheckBox.Text = Properties.Resources.DisableUNCTranslationCheckBox;
            RuleActionLabel.Text = Properties.Resources.RuleActionLabel;

            // The security text is shared by all rule types. It is not stored in the per-type
            // table.
            securityTextBox.Text = Constants.ProcessSecurityDefaultConst;

            //Default Options

            //TypeRulePath
            Dictionary<OptionsEnum, DefaultOptions> typeRulePathDefaultValues = new Dictionary<OptionsEnum, DefaultOptions>();
            // Path rules: every option is enabled. Both lists start at index 0, and only Drop
            // Dialog Rights starts checked.
            typeRulePathDefaultValues.Add(OptionsEnum.RuleAction, new DefaultOptions
                (true, 0));
            typeRulePathDefaultValues.Add(OptionsEnum.Message, new DefaultOptions(true, 0));
            typeRulePathDefaultValues.Add(OptionsEnum.Admin, new DefaultOptions(true, false));
            typeRulePathDefaultValues.Add(OptionsEnum.Recursive, new DefaultOptions(true, false));
            typeRulePathDefaultValues.Add(OptionsEnum.BlockInheritance, new DefaultOptions(true, false));
            typeRulePathDefaultValues.Add(OptionsEnum.DropDialogRights, new DefaultOptions(true, true));
            typeRulePathDefaultValues.Add(OptionsEnum.ArgumentsExactMatch, new DefaultOptions(true, false));
            typeRulePathDefaultValues.Add(OptionsEnum.DisableUNCTranslation, new DefaultOptions(true, false));

            _typeDefaultValuesDict.Add(RuleTypeEnum.TypeRulePath, typeRulePathDefaultValues);

            //TypeRuleHash
            Dictionary<OptionsEnum, DefaultOptions> typeRuleHashDefaultValues = new Dictionary<OptionsEnum, DefaultOptions>();

            typeRuleHashDefaultValues.Add(OptionsEnum.RuleAction, new DefaultOptions
                (true, 0));
            typeRuleHashDefaultValues.Add(OptionsEnum.Message, new DefaultOptions(true, 0));
            // Hash rules disable Admin and Recursive. Those check boxes are greyed out and
            // unchecked, so Admin and Recursive return false.
            typeRuleHashDefaultValues.Add(OptionsEnum.Admin, new DefaultOptions(false, false));
            typeRuleHashDefaultValues.Add(OptionsEnum.Recursive, new DefaultOptions(false, false));
            typeRuleHashDefaultValues.Add(OptionsEnum.BlockInheritance, new DefaultOptions(true, false));
            typeRuleHashDefaultValues.Add(OptionsEnum.DropDialogRights, new DefaultOptions(true, true));
            typeRuleHashDefaultValues.Add(OptionsEnum.ArgumentsExactMatch, new DefaultOptions(true, false));
            typeRuleHashDefaultValues.Add(OptionsEnum.DisableUNCTranslation, new DefaultOptions(true, false));

            _typeDefaultValuesDict.Add(RuleTypeEnum.TypeRuleHash, typeRuleHashDefaultValues);

            //TypeRuleMSIPath
            Dictionary<OptionsEnum, DefaultOptions> typeRuleMSIPathDefaultValues = new Dictionary<OptionsEnum, DefaultOptions>();

            typeRuleMSIPathDefaultValues.Add(OptionsEnum.RuleAction, new DefaultOptions
                (true, 0));
            typeRuleMSIPathDefaultValues.Add(OptionsEnum.Message, new DefaultOptions(true, 0));
            // MSI path rules disable Admin but mark it checked. Admin therefore returns true even
            // though the user cannot change it.
            typeRuleMSIPathDefaultValues.Add(OptionsEnum.Admin, new DefaultOptions(false, true));
            typeRuleMSIPathDefaultValues.Add(OptionsEnum.Recursive, new DefaultOptions(true, false));
            typeRuleMSIPathDefaultValues.Add(OptionsEnum.BlockInheritance, new DefaultOptions(true, false));
            typeRuleMSIPathDefaultValues.Add(OptionsEnum.DropDialogRights, new DefaultOptions(true, true));
            typeRuleMSIPathDefaultValues.Add(OptionsEnum.ArgumentsExactMatch, new DefaultOptions(false, false));
            typeRuleMSIPathDefaultValues.Add(OptionsEnum.DisableUNCTranslation, new DefaultOptions(true, false));

            _typeDefaultValuesDict.Add(RuleTypeEnum.TypeRuleMSIPath, typeRuleMSIPathDefaultValues);

            //TypeRulePublisher
            Dictionary<OptionsEnum, DefaultOptions> typeRulePublisherDefaultValues = new Dictionary<OptionsEnum, DefaultOptions>();

            typeRulePublisherDefaultValues.Add(OptionsEnum.RuleAction, new DefaultOptions
                (true, 0));
            typeRulePublisherDefaultValues.Add(OptionsEnum.Message, new DefaultOptions(true, 0));
            typeRulePublisherDefaultValues.Add(OptionsEnum.Admin, new DefaultOptions(true, false));
            typeRulePublisherDefaultValues.Add(OptionsEnum.Recursive, new DefaultOptions(false, false));
            typeRulePublisherDefaultValues.Add(OptionsEnum.BlockInheritance, new DefaultOptions(true, false));
            typeRulePublisherDefaultValues.Add(OptionsEnum.DropDialogRights, new DefaultOptions(true, true));
            typeRulePublisherDefaultValues.Add(OptionsEnum.ArgumentsExactMatch, new DefaultOptions(false, false));
            typeRulePublisherDefaultValues.Add(OptionsEnum.DisableUNCTranslation, new DefaultOptions(false, false));

            _typeDefaultValuesDict.Add(RuleTypeEnum.TypeRulePublisher, typeRulePublisherDefaultValues);

            //TypeRuleShell
            Dictionary<OptionsEnum, DefaultOptions> typeRuleShellDefaultValues = new Dictionary<OptionsEnum, DefaultOptions>();

            // Shell rules disable the rule-action list. Its stored index stays 0 unless the list
            // raises a selection change.
            typeRuleShellDefaultValues.Add(OptionsEnum.RuleAction, new DefaultOptions
                (false, 0));
            typeRuleShellDefaultValues.Add(OptionsEnum.Message, new DefaultOptions(true, 0));
            typeRuleShellDefaultValues.Add(OptionsEnum.Admin, new DefaultOptions(false, false));
            typeRuleShellDefaultValues.Add(OptionsEnum.Recursive, new DefaultOptions(true, false));
            // Shell rules lock Block Inheritance on: the box is disabled and checked.
            typeRuleShellDefaultValues.Add(OptionsEnum.BlockInheritance, new DefaultOptions(false, true));
            typeRuleShellDefaultValues.Add(OptionsEnum.DropDialogRights, new DefaultOptions(true, true));
            typeRuleShellDefaultValues.Add(OptionsEnum.ArgumentsExactMatch, new DefaultOptions(false, false));
            typeRuleShellDefaultValues.Add(OptionsEnum.DisableUNCTranslation, new DefaultOptions(true, false));

            _typeDefaultValuesDict.Add(RuleTypeEnum.TypeRuleShell, typeRuleShellDefaultValues);

            //TypeRuleCDROM
            Dictionary<OptionsEnum, DefaultOptions> typeRuleCDROMDefaultValues = new Dictionary<OptionsEnum, DefaultOptions>();

            typeRuleCDROMDefaultValues.Add(OptionsEnum.RuleAction, new DefaultOptions
                (true, 0));
            typeRuleCDROMDefaultValues.Add(OptionsEnum.Message, new DefaultOptions(true, 0));
            typeRuleCDROMDefaultValues.Add(OptionsEnum.Admin, new DefaultOptions(false, false));
            typeRuleCDROMDefaultValues.Add(OptionsEnum.Recursive, new DefaultOptions(false, false));
            typeRuleCDROMDefaultValues.Add(OptionsEnum.BlockInheritance, new DefaultOptions(true, false));
            typeRuleCDROMDefaultValues.Add(OptionsEnum.DropDialogRights, new DefaultOptions(true, true));
            typeRuleCDROMDefaultValues.Add(OptionsEnum.ArgumentsExactMatch, new DefaultOptions(false, false));
            typeRuleCDROMDefaultValues.Add(OptionsEnum.DisableUNCTranslation, new DefaultOptions(true, false));

            _typeDefaultValuesDict.Add(RuleTypeEnum.TypeRuleCDROM, typeRuleCDROMDefaultValues);

            //TypeRuleUAC
            Dictionary<OptionsEnum, DefaultOptions> typeRuleUACDefaultValues = new Dictionary<OptionsEnum, DefaultOptions>();

            typeRuleUACDefaultValues.Add(OptionsEnum.RuleAction, new DefaultOptions
                (false, 0));
            typeRuleUACDefaultValues.Add(OptionsEnum.Message, new DefaultOptions(true, 0));
            typeRuleUACDefaultValues.Add(OptionsEnum.Admin, new DefaultOptions(true, false));
            // UAC rules start with Recursive checked, and unlike the other types they disable the
            // rule-action list.
            typeRuleUACDefaultValues.Add(OptionsEnum.Recursive, new DefaultOptions(true, true));
            typeRuleUACDefaultValues.Add(OptionsEnum.BlockInheritance, new DefaultOptions(true, false));
            typeRuleUACDefaultValues.Add(OptionsEnum.DropDialogRights, new DefaultOptions(true, true));
            typeRuleUACDefaultValues.Add(OptionsEnum.ArgumentsExactMatch, new DefaultOptions(false, false));
            typeRuleUACDefaultValues.Add(OptionsEnum.DisableUNCTranslation, new DefaultOptions(true, false));

            _typeDefaultValuesDict.Add(RuleTypeEnum.TypeRuleUAC, typeRuleUACDefaultValues);

            //TypeRuleActiveX
            Dictionary<OptionsEnum, DefaultOptions> typeRuleActiveXDefaultValues = new Dictionary<OptionsEnum, DefaultOptions>();

            typeRuleActiveXDefaultValues.Add(OptionsEnum.RuleAction, new DefaultOptions
                (true, 0));
            // ActiveX rules disable the messages list and lock Admin on. SetDefaultOptions also
            // hides the rule-action list for this type.
            typeRuleActiveXDefaultValues.Add(OptionsEnum.Message, new DefaultOptions(false, 0));
            typeRuleActiveXDefaultValues.Add(OptionsEnum.Admin, new DefaultOptions
                (false, true));
            typeRuleActiveXDefaultValues.Add(OptionsEnum.Recursive, new DefaultOptions(false, false));
            typeRuleActiveXDefaultValues.Add(OptionsEnum.BlockInheritance, new DefaultOptions(true, false));
            typeRuleActiveXDefaultValues.Add(OptionsEnum.DropDialogRights, new DefaultOptions(true, true));
            typeRuleActiveXDefaultValues.Add(OptionsEnum.ArgumentsExactMatch, new DefaultOptions(false, false));
            typeRuleActiveXDefaultValues.Add(OptionsEnum.DisableUNCTranslation, new DefaultOptions(true, false));

            _typeDefaultValuesDict.Add(RuleTypeEnum.TypeRuleActiveX, typeRuleActiveXDefaultValues);
            OnRuleControlChanged(new RuleControlChangedEventArgs(true));
        }

        /// <summary>
        /// The setter only changes the stored value. It does not change the combo box selection.
        /// </summary>
        public RuleActionEnum eRuleActionIndex
        {
            get { return _eRuleActionIndex; }
            set { _eRuleActionIndex = value; }
        }

        /// <summary>
        /// Returns the text shown in the read-only box. That text is a "0x" prefix plus hex digits
        /// when set by SelectBtn_Click.
        /// </summary>
        public string Security
        {
            get { return securityTextBox.Text; }
        }

        /// <summary>
        /// Returns the key of the message at the stored index for the current rule type. It returns
        /// an empty string when the list is empty or the key is "None". For example, with items
        /// ("None","(None)") and ("abc","Welcome"), index 1 gives "abc" and index 0 gives "".
        /// </summary>
        public string MessageGuid
        {
            get
            {
                string strMsgId = "";
                // The index comes from the stored option, not from comboBoxMessages.SelectedIndex.
                // It falls back to 0 when no wizard or entry exists.
                int index = GetRuleTypeIntOption(OptionsEnum.Message);
                if (comboBoxMessages.Items.Count > 0 &&
                    comboBoxMessages.Items[index] is KeyValuePair<string, string>)
                {
                    KeyValuePair<string, string> item =
                        (KeyValuePair<string, string>)comboBoxMessages.Items[index];

                    if (!string.IsNullOrEmpty(item.Key))
                    {
                        // The comparison ignores case, so "None", "NONE" and "none" all yield the
                        // empty string.
                        if (item.Key.ToLower() != "none")
                        {
                            strMsgId = item.Key;
                        }
                    }
                }

                return strMsgId;
            }
        }

        /// <summary>
        /// Returns the key of the rule-action item at the stored index. Unlike MessageGuid, no key
        /// is filtered out. Returns "" when the list has no items.
        /// </summary>
        public string RuleAction
        {
            get
            {
                string strRuleAction = "";
                int index = GetRuleTypeIntOption(OptionsEnum.RuleAction);
                if (cbRuleAction.Items.Count > 0 &&
                    cbRuleAction.Items[index] is KeyValuePair<string, string>)
                {
                    KeyValuePair<string, string> item =
                        (KeyValuePair<string, string>)cbRuleAction.Items[index];

                    strRuleAction = item.Key;
                }

                return strRuleAction;
            }
        }

        /// <summary>
        /// This and the following check-box getters read the stored _bChecked for the current rule
        /// type. They return false when no wizard is set or the type has no table.
        /// </summary>
        public bool Admin
        {
            get { return GetRuleTypeBoolOption(OptionsEnum.Admin); }
        }

        public bool Recursive
        {
            get { return GetRuleTypeBoolOption(OptionsEnum.Recursive); }
        }

        public bool BlockInheritance
        {
            get { return GetRuleTypeBoolOption(OptionsEnum.BlockInheritance); }
        }

        public bool DropDialogRights
        {
            get { return GetRuleTypeBoolOption(OptionsEnum.DropDialogRights); }
        }

        public bool DisableUNCTranslation
        {
            get { return GetRuleTypeBoolOption(OptionsEnum.DisableUNCTranslation); }
        }

        public bool ArgumentsExactMatch
        {
            get { return GetRuleTypeBoolOption(OptionsEnum.ArgumentsExactMatch); }
        }

        /// <summary>
        /// Always reports the page as valid; no input is checked.
        /// </summary>
        public bool Validates
        {
            get { return true; }
        }

        /// <summary>
        /// Write-only. It must be set before SetDefaultOptions or any getter gives a real result.
        /// </summary>
        public RuleWizard RuleWizard
        {
            set
            {
                _ruleWizard = value;
            }
        }

        /// <summary>
        /// Applies the current rule type's stored options to the controls, then shows or hides
        /// controls by type. Assigning SelectedIndex or Checked raises the matching change
        /// handlers, which write the same values back into the table. The rule-action handler also
        /// updates wizard navigation.
        /// </summary>
        public void SetDefaultOptions()
        {
            if ((_ruleWizard == null) ||
                (_typeDefaultValuesDict == null))
            {
                return;
            }

            // Both list builders return at once after their first run, so the lists are filled
            // once per control instance.
            InitMessageList();

            InitRuleActionList();

            RuleTypeEnum eRuleType = _ruleWizard.RuleTypePage.RuleType;
            if (_typeDefaultValuesDict.ContainsKey(eRuleType))
            {
                Dictionary<OptionsEnum, DefaultOptions> current_option_choices =
                    _typeDefaultValuesDict[eRuleType];
                if (current_option_choices != null)
                {
                    // The indexer is used without ContainsKey because every table built in the
                    // constructor holds all eight options.
                    DefaultOptions message_option = current_option_choices[OptionsEnum.Message];
                    if (message_option != null)
                    {
                        comboBoxMessages.Enabled = message_option._bEnabled;
                        if (comboBoxMessages.Items.Count > 0)
                        {
                            // Only applied when the list has items, so an empty list never
                            // receives an index it cannot hold.
                            comboBoxMessages.SelectedIndex = message_option._Index;
                        }
                    }
                    DefaultOptions ruleAction_option = current_option_choices[OptionsEnum.RuleAction];
                    if (ruleAction_option != null)
                    {
                        cbRuleAction.Enabled = ruleAction_option._bEnabled;
                        if (cbRuleAction.Items.Count > 0)
                        {
                            cbRuleAction.SelectedIndex = ruleAction_option._Index;
                            // Kept in step here as well, because the handler may not run when the
                            // index is already the selected one.
                            _eRuleActionIndex = (RuleActionEnum)ruleAction_option._Index;
                        }
                    }
                    DefaultOptions admin_option = current_option_choices[OptionsEnum.Admin];
                    if (admin_option != null)
                    {
                        adminCheckBox.Enabled = admin_option._bEnabled;
                        adminCheckBox.Checked = admin_option._bChecked;
                    }
                    DefaultOptions recursive_option = current_option_choices[OptionsEnum.Recursive];
                    if (recursive_option != null)
                    {
                        recursiveCheckBox.Enabled = recursive_option._bEnabled;
                        recursiveCheckBox.Checked = recursive_option._bChecked;
                    }
                    DefaultOptions blockInheritance_option = current_option_choices[OptionsEnum.BlockInheritance];
                    if (blockInheritance_option != null)
                    {
                        blockInheritanceCheckBox.Enabled = blockInheritance_option._bEnabled;
                        blockInheritanceCheckBox.Checked = blockInheritance_option._bChecked;
                    }
                    DefaultOptions dropDialogRights_opton = current_option_choices[OptionsEnum.DropDialogRights];
                    if (dropDialogRights_opton != null)
                    {
                        dropDialogRightsCheckBox.Enabled = dropDialogRights_opton._bEnabled;
                        dropDialogRightsCheckBox.Checked = dropDialogRights_opton._bChecked;
                    }
                    DefaultOptions argumts_option = current_option_choices[OptionsEnum.ArgumentsExactMatch];
                    if (argumts_option != null)
                    {
                        argumentsExactMatchCheckBox.Enabled = argumts_option._bEnabled;
                        argumentsExactMatchCheckBox.Checked = argumts_option._bChecked;
                    }
                    DefaultOptions disable_option = current_option_choices[OptionsEnum.DisableUNCTranslation];
                    if (disable_option != null)
                    {
                        disableUNCTranslationCheckBox.Enabled = disable_option._bEnabled;
                        disableUNCTranslationCheckBox.Checked = disable_option._bChecked;
                    }
                }
            }
            // Resets the caption first, so a caption changed for MSI or ActiveX does not stay when
            // the user switches to another rule type.
            recursiveCheckBox.Text = Properties.Resources.RecursiveCheckBox;
            // MSI path and ActiveX rules have no security value, so the security label, box and
            // button are hidden for both.
            if ((eRuleType == RuleTypeEnum.TypeRuleMSIPath)
               || (eRuleType == RuleTypeEnum.TypeRuleActiveX))
            {
                securityLabel.Visible = false;
                securityTextBox.Visible = false;
                selectBtn.Visible = false;
                if (eRuleType == RuleTypeEnum.TypeRuleActiveX)
                {
                    cbRuleAction.Hide();
                    RuleActionLabel.Hide();
                    recursiveCheckBox.Text = Properties.Resources.RecursiveActiveXCheckBox;
                    // An ActiveX rule without a source URL is forced unchecked. With a URL, the
                    // box is enabled even though the ActiveX table marks it disabled.
                    if (string.IsNullOrEmpty(this._ruleWizard.ActiveXRulePage.SourceURL))
                    {
                        recursiveCheckBox.CheckState = CheckState.Unchecked;
                    }
                    else
                    {
                        recursiveCheckBox.Enabled = true;
                    }
                }
                if (eRuleType == RuleTypeEnum.TypeRuleMSIPath)
                {
                    recursiveCheckBox.Text = Properties.Resources.RecursiveMSICheckBox;
                    cbRuleAction.Show();
                    RuleActionLabel.Show();
                }
            }
            else
            {
                securityLabel.Visible = true;
                securityTextBox.Visible = true;
                selectBtn.Visible = true;
                // Restores the rule-action controls that an earlier ActiveX selection may have
                // hidden.
                cbRuleAction.Show();
                RuleActionLabel.Show();
            }
        }

        /// <summary>
        /// Calls subscribers only when there are any, since invoking a null delegate would throw.
        /// </summary>
        protected virtual void OnRuleControlChanged(RuleControlChangedEventArgs e)
        {
            if (RuleControlChanged != null)
                RuleControlChanged(this, e);
        }

        /// <summary>
        /// Builds the message list once. It starts with a "None" entry shown as "(None)", then adds
        /// messages read from the wizard's XML file. A missing file leaves only "None".
        /// </summary>
        private void InitMessageList()
        {
            // A non-null DataSource means the list was already built. The file is not read again,
            // so later edits to it are not picked up by this control.
            if (comboBoxMessages.DataSource == null)
            {
                Dictionary<string, string> messagesDict = new Dictionary<string, string>();
                messagesDict.Add("None", "(None)");

                string strMessagesXMLPath = _ruleWizard.MessagesXMLPath;

                if (File.Exists(strMessagesXMLPath))
                {
                    MessagesXMLReader xmlReader = new MessagesXMLReader(strMessagesXMLPath);
                    List<GPOMessage> messages = xmlReader.Messages;
                    foreach (GPOMessage message in messages)
                    {
                        // Only the launch messages (allow, and the UAC-style prompt) are
                        // offered. For a duplicate Uid, the first message wins.
                        if (message.MsgTypeEnum == MessageTypeEnum.ApplicationLaunch ||
                            message.MsgTypeEnum == MessageTypeEnum.UACApplicationLaunch)
                        {
                            // A message whose Uid is exactly "None" is also skipped, because that
                            // key is already taken by the first entry.
                            if (!messagesDict.ContainsKey(message.Uid))
                            {
                                messagesDict.Add(message.Uid, message.Name);
                            }
                        }
                    }

                }

                // Binds the dictionary's key/value pairs. This is why MessageGuid and RuleAction
                // cast items to KeyValuePair<string, string>.
                comboBoxMessages.DataSource = new BindingSource(messagesDict, null);
                comboBoxMessages.DisplayMember = "value";
                comboBoxMessages.ValueMember = "key";
            }
        }

        /// <summary>
        /// Builds the three-entry rule-action list once, using resource strings as keys and display
        /// text.
        /// </summary>
        private void InitRuleActionList()
        {
            if (cbRuleAction.DataSource == null)
            {
                Dictionary<string, string> ruleActionDict = new Dictionary<string, string>();
                RuleTypeEnum eRuleType = _ruleWizard.RuleTypePage.RuleType;

                // The handler below relies on this order: position 0 leads to the permissions
                // page, and positions 1 and 2 skip to the execution options page.
                ruleActionDict.Add(Properties.Resources.CustomToken,
                    Properties.Resources.CustomTokenStr);
                ruleActionDict.Add(Properties.Resources.Deny,
                                    Properties.Resources.DenyStr);
                ruleActionDict.Add(Properties.Resources.NoChange,
                    Properties.Resources.NoChangeStr);

                cbRuleAction.DataSource = new BindingSource(ruleActionDict, null);
                cbRuleAction.DisplayMember = "value";
                cbRuleAction.ValueMember = "key";
            }
        }

        /// <summary>
        /// Opens the process security form with the current value parsed from the box, and writes
        /// the result back in lower-case hex. If the text does not parse, nothing happens.
        /// </summary>
        private void SelectBtn_Click(object sender, EventArgs e)
        {
            uint security;
            // Drops the first two characters (the "0x" prefix) because the HexNumber style does
            // not accept a prefix. For example, "0x1f" parses "1f" to 31.
            bool bConverted = uint.TryParse(this.securityTextBox.Text.Substring(2),
                NumberStyles.HexNumber,
                CultureInfo.CurrentCulture, out security);
            if (bConverted)
            {
                ProcessSecurityForm frm = new ProcessSecurityForm(security);
                DialogResult result = frm.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // Formats as "0x" plus upper-case hex digits, then lowers the whole string.
                    // For example, 255 becomes "0xFF" and then "0xff", which the parse above reads
                    // back as 255.
                    string strSecurity = string.Format("0x{0:X}", frm.SecurityFlags);
                    strSecurity = strSecurity.ToLower();
					this.securityTextBox.Text = strSecurity;
                }
            }
        }

        /// <summary>
        /// Stores the new index for the current rule type, then chooses the next wizard page from
        /// it. ManageNextPages is called last so it sees the updated SkipToWizardPage.
        /// </summary>
        private void RuleAction_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetRuleTypeOptions(OptionsEnum.RuleAction, cbRuleAction);
            _eRuleActionIndex = (RuleActionEnum)cbRuleAction.SelectedIndex;
            // Positions 1 and 2 skip to the execution options page. Position 0, or any other
            // index, goes to the permissions page.
            if ((cbRuleAction.SelectedIndex == 1)
                || (cbRuleAction.SelectedIndex == 2))
            {
                _ruleWizard.SkipToWizardPage = _ruleWizard.ExecutionOptionsPage;
            }
            else
            {
                _ruleWizard.SkipToWizardPage = _ruleWizard.PermissionsPage;
            }
            _ruleWizard.ManageNextPages();
        }

        /// <summary>
        /// This and the handlers below forward the control's new state into the current rule type's
        /// entry.
        /// </summary>
        private void ComboBoxMessages_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetRuleTypeOptions(OptionsEnum.Message, comboBoxMessages);
        }

        private void AdminCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            SetRuleTypeOptions(OptionsEnum.Admin, adminCheckBox);
        }

        private void RecursiveCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            SetRuleTypeOptions(OptionsEnum.Recursive, recursiveCheckBox);
        }

        private void BlockInheritanceCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            SetRuleTypeOptions(OptionsEnum.BlockInheritance, blockInheritanceCheckBox);
        }

        private void DropDialogRightsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            SetRuleTypeOptions(OptionsEnum.DropDialogRights, dropDialogRightsCheckBox);
        }

        private void ArgumentsExactMatchCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            SetRuleTypeOptions(OptionsEnum.ArgumentsExactMatch, argumentsExactMatchCheckBox);
        }

        private void DisableUNCTranslationCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            SetRuleTypeOptions(OptionsEnum.DisableUNCTranslation, disableUNCTranslationCheckBox);
        }

        /// <summary>
        /// Writes a control's current state into the entry for the given option and the current
        /// rule type. Check boxes update _bChecked. Combo boxes update _Index, but only for Message
        /// and RuleAction. It does nothing if no wizard is set, the type has no table or the option
        /// is missing.
        /// </summary>
        private void SetRuleTypeOptions(OptionsEnum optionsEnum, Control control)
        {
            if ((_ruleWizard == null) ||
                (_typeDefaultValuesDict == null))
            {
                return;
            }

            RuleTypeEnum eRuleType = _ruleWizard.RuleTypePage.RuleType;
            if (_typeDefaultValuesDict.ContainsKey(eRuleType))
            {
                Dictionary<OptionsEnum, DefaultOptions> current_option_choices =
                    _typeDefaultValuesDict[eRuleType];
                if (current_option_choices != null)
                {
                    if (current_option_choices.ContainsKey(optionsEnum))
                    {
                        DefaultOptions curValues = current_option_choices[optionsEnum];
                        if (curValues != null)
                        {
                            // Enabled is never written back, so the enabled state always comes
                            // from the constructor's table.
                            if (control is CheckBox)
                            {
                                curValues._bChecked = ((CheckBox)control).Checked;
                            }
                            else if (control is ComboBox)
                            {
                                if ((optionsEnum == OptionsEnum.Message) ||
                                    (optionsEnum == OptionsEnum.RuleAction))
                                {
                                    curValues._Index = ((ComboBox)control).SelectedIndex;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the stored checked state, or false when GetRuleTypeOptions finds no entry.
        /// </summary>
        private bool GetRuleTypeBoolOption(OptionsEnum optionsEnum)
        {
            bool bChecked = false;

            DefaultOptions curValues = GetRuleTypeOptions(optionsEnum);
            if (curValues != null)
            {
                bChecked = curValues._bChecked;
            }

            return bChecked;
        }

        /// <summary>
        /// Returns the stored list index, or 0 when GetRuleTypeOptions finds no entry.
        /// </summary>
        private int GetRuleTypeIntOption(OptionsEnum optionsEnum)
        {
            int index = 0;

            DefaultOptions curValues = GetRuleTypeOptions(optionsEnum);
            if (curValues != null)
            {
                index = curValues._Index;
            }

            return index;
        }

        /// <summary>
        /// Looks up the entry for an option under the wizard's current rule type. It returns null
        /// when no wizard is set, the type is not in the table or the option is missing, so callers
        /// must handle null.
        /// </summary>
        private DefaultOptions GetRuleTypeOptions(OptionsEnum optionsEnum)
        {
            DefaultOptions defaultOptions = null;

            if ((_ruleWizard == null) ||
                (_typeDefaultValuesDict == null))
            {
                return defaultOptions;
            }

            RuleTypeEnum eRuleType = _ruleWizard.RuleTypePage.RuleType;
            if (_typeDefaultValuesDict.ContainsKey(eRuleType))
            {
                Dictionary<OptionsEnum, DefaultOptions> current_option_choices =
                    _typeDefaultValuesDict[eRuleType];
                if (current_option_choices != null)
                {
                    if (current_option_choices.ContainsKey(optionsEnum))
                    {
                        defaultOptions = current_option_choices[optionsEnum];
                    }
                }
            }

            return defaultOptions;
        }

    }
}
