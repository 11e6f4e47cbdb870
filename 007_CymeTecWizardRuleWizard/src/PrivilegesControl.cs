/*
 * Lets the user mark each privilege in a fixed list as granted or denied, and exposes the choices
 * as a dictionary. The constructor swaps the designer's placeholder texts for localized resources
 * and then fills the list, with one row per PrivilegesEnum value kept in that row's Tag. A row's
 * chosen action lives in its second sub-item: the sub-item's Tag holds GrantConst or DenyConst and
 * its Text holds the localized label. A row without that sub-item, or with an empty Tag, counts as
 * unset. The Grant, Deny and Deselect buttons change the selected rows and raise
 * RuleControlChanged, while the Privileges setter and GrantAll change rows without raising it.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CymeTec.Wizard.RuleWizard.Properties;
using CymeTec.GPO.Policy;

namespace CymeTec.Wizard.RuleWizard
{
    /// <summary>
    /// Control for specifing Privileges
    /// </summary>
    public partial class PrivilegesControl : UserControl
    {
        /// <summary>
        /// These are the Tag values of a row's action sub-item. The Privileges getter compares
        /// against these constants, not against the displayed text, so the localized labels from
        /// Resources can change without affecting the result.
        /// </summary>
        public static readonly string GrantConst = "Grant";
        public static readonly string DenyConst = "Deny";

        /// <summary>
        /// Raised only by the three button handlers, once per click, after at least one row was
        /// changed. The arguments carry the value of Validates.
        /// </summary>
        public event RuleControlChangedEventHandler RuleControlChanged;

        public PrivilegesControl()
        {
            // InitializeComponent must run first because it creates the label, checkboxes, buttons
            // and list that the following lines use. The designer texts are placeholders that are
            // overwritten here with localized strings.
            this.InitializeComponent();
            this.privilegesCntrInfo1Label.Text = Resources.PrivilegesCntrInfo1Label;
            this.removePrivilegesBeforeChkBx.Text = Resources.RemovePrivilegesBeforeChkBx;
            this.enableGrantedPrivilegesChkBx.Text = Resources.EnableGrantedPrivilegesChkBx;
            this.grantButton.Text = Resources.GrantButton;
            this.denyButton.Text = Resources.DenyButton;
            this.deselectButton.Text = Resources.DeselectButton;
            // The list holds no rows until this call, so the Privileges property and GrantAll have
            // nothing to work on before it.
            this.InitPrivilegesListView();
        }

        /// <summary>
        /// Both values are read live from the checkboxes. The designer wires no handler to either
        /// checkbox, so toggling one raises no RuleControlChanged.
        /// </summary>
        public bool Clear { get { return this.removePrivilegesBeforeChkBx.Checked; } }
        public bool EnablePrivileges { get { return this.enableGrantedPrivilegesChkBx.Checked; } }

        /// <summary>
        /// Browsable false keeps this dictionary out of the designer's property grid.
        /// </summary>
        [Browsable(false)]
        internal Dictionary<PrivilegesEnum, bool> Privileges
        {
            get
            {
                // Each value is true for Deny and false for Grant. For example, a SeDebugPrivilege
                // row whose action Tag is "Deny" becomes the entry SeDebugPrivilege → true, and a
                // SeBackupPrivilege row tagged "Grant" becomes SeBackupPrivilege → false.
                Dictionary<PrivilegesEnum, bool> rPrivileges = new Dictionary<PrivilegesEnum, bool>();
                foreach (ListViewItem item in this.privilegesListView.Items)
                {
                    // Rows that never got an action have only their name sub-item and are skipped.
                    // Rows cleared by Deselect or by the setter still have the sub-item, but its
                    // empty Tag matches neither constant, so those rows are left out too.
                    if (item.SubItems.Count > 1)
                    {
                        if (item.SubItems[1].Tag.ToString() == GrantConst)
                        {
                            // Dictionary.Add throws on a duplicate key. That cannot happen here
                            // because InitPrivilegesListView gives each enum value exactly one
                            // row.
                            rPrivileges.Add((PrivilegesEnum)item.Tag, false);
                        }
                        else if (item.SubItems[1].Tag.ToString() == DenyConst)
                        {
                            rPrivileges.Add((PrivilegesEnum)item.Tag, true);
                        }
                    }
                }
                return rPrivileges;
            }
            // A null value leaves the list untouched. Any other value replaces the whole state
            // instead of merging into it: every row is cleared first, so privileges missing from
            // value end up unset.
            set
            {
                // Is there something to do?
                if (value != null)
                {
                    // Clear
                    foreach (ListViewItem item in this.privilegesListView.Items)
                    {
                        if (item.SubItems.Count > 1)
                        {
                            ListViewItem.ListViewSubItem subItem = item.SubItems[1];
                            // The action is blanked rather than the sub-item being removed, so the
                            // row keeps its column. The getter then treats the row as unset.
                            subItem.Tag = string.Empty;
                            subItem.Text = string.Empty;
                        }
                    }
                    
                    // Grant / Deny
                    foreach (KeyValuePair<PrivilegesEnum, bool> privilege in value)
                    {
                        // For each pair, every row is scanned for one whose Tag equals the key,
                        // and keys with no matching row are ignored. For example,
                        // {SeDebugPrivilege: true, SeBackupPrivilege: false} leaves the Debug row
                        // showing the deny label with Tag "Deny", the Backup row showing the grant
                        // label with Tag "Grant", and every other row blank.
                        foreach (ListViewItem item in this.privilegesListView.Items)
                        {
                            if (privilege.Key == (PrivilegesEnum)item.Tag)
                            {
                                string privilegesAction = GrantConst;
                                string privilegesText = Resources.PrivilegesGrant;
                                if (privilege.Value)
                                {
                                    privilegesAction = DenyConst;
                                    privilegesText = Resources.PrivilegesDeny;
                                }

                                // A row may still lack its action sub-item because
                                // InitPrivilegesListView creates rows with only the name. In that
                                // case the sub-item is created and appended on this first
                                // assignment.
                                if (item.SubItems.Count > 1)
                                {
                                    ListViewItem.ListViewSubItem subItem = item.SubItems[1];
                                    subItem.Tag = privilegesAction;
                                    subItem.Text = privilegesText;
                                }
                                else
                                {
                                    ListViewItem.ListViewSubItem subItem = new ListViewItem.ListViewSubItem(item, privilegesText);
                                    subItem.Tag = privilegesAction;
                                    item.SubItems.Add(subItem);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The property has no condition: any combination is accepted, including one where no
        /// privilege is set. Its value is what the button handlers pass into
        /// RuleControlChangedEventArgs.
        /// </summary>
        public bool Validates
        {
            get
            {
                // Allways return true
                return true;
            }
        }

        /// <summary>
        /// Marks every row as granted, overwriting any existing denies and adding the action
        /// sub-item where it is missing. Unlike the button handlers, it does not raise
        /// RuleControlChanged.
        /// </summary>
        public void GrantAll()
        {
            foreach (ListViewItem item in this.privilegesListView.Items)
            {
                string privilegesAction = GrantConst;
                if (item.SubItems.Count > 1)
                {
                    ListViewItem.ListViewSubItem subItem = item.SubItems[1];
                    subItem.Tag = privilegesAction;
                    subItem.Text = Resources.PrivilegesGrant;
                }
                else
                {
                    ListViewItem.ListViewSubItem subItem = new ListViewItem.ListViewSubItem(item, Resources.PrivilegesGrant);
                    subItem.Tag = privilegesAction;
                    item.SubItems.Add(subItem);
                }
            }
        }

        /// <summary>
        /// Invokes the event only when at least one handler is attached, so raising it with no
        /// listeners is a no-op.
        /// </summary>
        protected virtual void OnRuleControlChanged(RuleControlChangedEventArgs e)
        {
            if (this.RuleControlChanged != null)
            {
                this.RuleControlChanged(this, e);
            }
        }

        /// <summary>
        /// Sets every selected row to Grant, adding the action sub-item if it is absent. isChanged
        /// becomes true as soon as any row is selected, even if that row was already granted, so
        /// re-granting still raises the event. With no selection, nothing happens.
        /// </summary>
        private void GrantButton_Click(object sender, System.EventArgs e)
        {
            bool isChanged = false;
            foreach (ListViewItem item in this.privilegesListView.SelectedItems)
            {
                if (item.SubItems.Count > 1)
                {
                    ListViewItem.ListViewSubItem subItem = item.SubItems[1];
                    subItem.Tag = GrantConst;
                    subItem.Text = Resources.PrivilegesGrant;
                }
                else
                {
                    ListViewItem.ListViewSubItem subItem = new ListViewItem.ListViewSubItem(item, Resources.PrivilegesGrant);
                    subItem.Tag = GrantConst;
                    item.SubItems.Add(subItem);
                }
                isChanged = true;
            }

            if (isChanged)
            {
                this.OnRuleControlChanged(new RuleControlChangedEventArgs(this.Validates));
            }
        }


        /// <summary>
        /// Mirrors GrantButton_Click but writes DenyConst and the deny label, with the same rule
        /// for raising the event on any selection.
        /// </summary>
        private void DenyButton_Click(object sender, System.EventArgs e)
        {
            bool isChanged = false;
            foreach (ListViewItem item in this.privilegesListView.SelectedItems)
            {
                if (item.SubItems.Count > 1)
                {
                    ListViewItem.ListViewSubItem subItem = item.SubItems[1];
                    subItem.Tag = DenyConst;
                    subItem.Text = Resources.PrivilegesDeny;
                }
                else
                {
                    ListViewItem.ListViewSubItem subItem = new ListViewItem.ListViewSubItem(item, Resources.PrivilegesDeny);
                    subItem.Tag = DenyConst;
                    item.SubItems.Add(subItem);
                }
                isChanged = true;
            }

            if (isChanged)
            {
                this.OnRuleControlChanged(new RuleControlChangedEventArgs(this.Validates));
            }
        }

        /// <summary>
        /// The outer check skips the work when nothing is selected. Unlike Grant and Deny, only
        /// rows that already have an action sub-item count as changed. Deselecting rows that were
        /// never assigned therefore raises no event, while rows that were already blank still do.
        /// </summary>
        private void DeselectButton_Click(object sender, System.EventArgs e)
        {
            if (this.privilegesListView.SelectedItems.Count > 0)
            {
                bool isChanged = false;
                foreach (ListViewItem item in this.privilegesListView.SelectedItems)
                {
                    if (item.SubItems.Count > 1)
                    {
                        ListViewItem.ListViewSubItem subItem = item.SubItems[1];
                        subItem.Tag = string.Empty;
                        subItem.Text = string.Empty;

                        isChanged = true;
                    }
                }

                if (isChanged)
                {
                    this.OnRuleControlChanged(new RuleControlChangedEventArgs(this.Validates));
                }
            }
        }

        /// <summary>
        /// Initializes the <see cref="privilegesListView"/> control
        /// </summary>
        private void InitPrivilegesListView()
        {
            // Every row takes its Tag from a PrivilegesEnum value, which the Privileges property
            // casts back, and its Text and ToolTipText from resources. The tooltips are shown
            // because the designer sets ShowItemToolTips. Rows start with a single sub-item, and
            // the order of the calls below is the order in which the rows are displayed.
            ListViewItem item;

            item = new ListViewItem();
            item.Tag = PrivilegesEnum.SeTrustedCredManAccessPrivilege;
            item.Text = Resources.SeTrustedCredmanAccessPrivilegeText;
            item.ToolTipText = Resources.SeTrustedCredmanAccessPrivilegeTip;
            this.privilegesListView.Items.Add(item);

            item = new ListViewItem();
            item.Tag = PrivilegesEnum.SeTcbPrivilege;
            item.Text = Resources.SeTcbPrivilegeText;
            item.ToolTipText = Resources.SeTcbPrivilegeTip;
            this.privilegesListView.Items.Add(item);

            item = new ListViewItem();
            item.Tag = PrivilegesEnum.SeMachineAccountPrivilege;
            item.Text = Resources.SeMachineAccountPrivilegeText;
            item.ToolTipText = Resources.SeMachineAccountPrivilegeTip;
            this.privilegesListView.Items.Add(item);

            item = new ListViewItem();
            item.Tag = PrivilegesEnum.SeBackupPrivilege;
            item.Text = Resources.SeBackupPrivilegeText;
            item.ToolTipText = Resources.SeBackupPrivilegeTip;
            this.privilegesListView.Items.Add(item);

            item = new ListViewItem();
            item.Tag = PrivilegesEnum.SeChangeNotifyPrivilege;
            item.Text = Resources.SeChangeNotifyPrivilegeText;
            item.ToolTipText = Resources.SeChangeNotifyPrivilegeTip;
            this.privilegesListView.Items.Add(item);

            item = new ListViewItem();
            item.Tag = PrivilegesEnum.SeSystemtimePrivilege;
            item.Text = Resources.SeSystemtimePrivilegeText;
            item.ToolTipText = Resources.SeSystemtimePrivilegeTip;
            this.privilegesListView.Items.Add(item);

            item = new ListViewItem();
            item.Tag = PrivilegesEnum.SeTimeZonePrivilege;
            item.Text = Resources.SeTimeZonePrivilegeText;
            item.ToolTipText = Resources.SeTimeZonePrivilegeTip;
            this.privilegesListView.Items.Add(item);

            item = new ListViewItem();
            item.Tag = PrivilegesEnum.SeCreatePagefilePrivilege;
            item.Text = Resources.SeCreatePagefilePrivilegeText;
            item.ToolTipText = Resources.SeCreatePagefilePrivilegeTip;
            this.privilegesListView.Items.Add(item);

            item = new ListViewItem();
            item.Tag = PrivilegesEnum.SeCreateTokenPrivilege;
            item.Text = Resources.SeCreateTokenPrivilegeText;
            item.ToolTipText = Resources.SeCreateTokenPrivilegeTip;
            this.privilegesListView.Items.Add(item);

            item = new ListViewItem();
            item.Tag = PrivilegesEnum.SeCreateGlobalPrivilege;
            item.Text = Resources.SeCreateGlobalPrivilegeText;
            item.ToolTipText = Resources.SeCreateGlobalPrivilegeTip;
            this.privilegesListView.Items.Add(item);

            item = new ListViewItem();
            item.Tag = PrivilegesEnum.SeCreatePermanentPrivilege;
            item.Text = Resources.SeCreatePermanentPrivilegeText;
            item.ToolTipText = Resources.SeCreatePermanentPrivilegeTip;
            this.privilegesListView.Items.Add(item);

            item = new ListViewItem();
            item.Tag = PrivilegesEnum.SeCreateSymbolicLinkPrivilege;
            item.Text = Resources.SeCreateSymbolicLinkPrivilegeText;
            item.ToolTipText = Resources.SeCreateSymbolicLinkPrivilegeTip;
            this.privilegesListView.Items.Add(item);

            item = new ListViewItem();
            item.Tag = PrivilegesEnum.SeDebugPrivilege;
            item.Text = Resources.SeDebugPrivilegeText;
            item.ToolTipText = Resources.SeDebugPrivilegeTip;
            this.privilegesListView.Items.Add(item);

            item = new ListViewItem();
            item.Tag = PrivilegesEnum.SeEnableDelegationPrivilege;
            item.Text = Resources.SeEnableDelegationPrivilegeText;
            item.ToolTipText = Resources.SeEnableDelegationPrivilegeTip;
            this.privilegesListView.Items.Add(item);

            item = new ListViewItem();
            item.Tag = PrivilegesEnum.SeRemoteShutdownPrivilege;
            item.Text = Resources.SeRemoteShutdownPrivilegeText;
            item.ToolTipText = Resources.SeRemoteShutdownPrivilegeTip;
            this.privilegesListView.Items.Add(item);

            item = new ListViewItem();
            item.Tag = PrivilegesEnum.SeAuditPrivilege;
            item.Text = Resources.SeAuditPrivilegeText;
            item.ToolTipText = Resources.SeAuditPrivilegeTip;
            this.privilegesListView.Items.Add(item);

            item = new ListViewItem();
            item.Tag = PrivilegesEnum.SeImpersonatePrivilege;
            item.Text = Resources.SeImpersonatePrivilegeText;
            item.ToolTipText = Resources.SeImpersonatePrivilegeTip;
            this.privilegesListView.Items.Add(item);

            item = new ListViewItem();
            item.Tag = PrivilegesEnum.SeIncreaseWorkingSetPrivilege;
            item.Text = Resources.SeIncreaseWorkingSetPrivilegeText;
            item.ToolTipText = Resources.SeIncreaseWorkingSetPrivilegeTip;
            this.privilegesListView.Items.Add(item);

            item = new ListViewItem();
            item.Tag = PrivilegesEnum.SeIncreaseQuotaPrivilege;
            item.Text = Resources.SeIncreaseQuotaPrivilegeText;
            item.ToolTipText = Resources.SeIncreaseQuotaPrivilegeTip;
            this.privilegesListView.Items.Add(item);

            item = new ListViewItem();
            item.Tag = PrivilegesEnum.SeIncreaseBasePriorityPrivilege;
            item.Text = Resources.SeIncreaseBasePriorityPrivilegeText;
            item.ToolTipText = Resources.SeIncreaseBasePriorityPrivilegeTip;
            this.privilegesListView.Items.Add(item);

            item = new ListViewItem();
            item.Tag = PrivilegesEnum.SeLoadDriverPrivilege;
            item.Text = Resources.SeLoadDriverPrivilegeText;
            item.ToolTipText = Resources.SeLoadDriverPrivilegeTip;
            this.privilegesListView.Items.Add(item);

            item = new ListViewItem();
            item.Tag = PrivilegesEnum.SeLockMemoryPrivilege;
            item.Text = Resources.SeLockMemoryPrivilegeText;
            item.ToolTipText = Resources.SeLockMemoryPrivilegeTip;
            this.privilegesListView.Items.Add(item);

            item = new ListViewItem();
            item.Tag = PrivilegesEnum.SeSecurityPrivilege;
            item.Text = Resources.SeSecurityPrivilegeText;
            item.ToolTipText = Resources.SeSecurityPrivilegeTip;
            this.privilegesListView.Items.Add(item);

            item = new ListViewItem();
            item.Tag = PrivilegesEnum.SeRelabelPrivilege;
            item.Text = Resources.SeRelabelPrivilegeText;
            item.ToolTipText = Resources.SeRelabelPrivilegeTip;
            this.privilegesListView.Items.Add(item);

            item = new ListViewItem();
            item.Tag = PrivilegesEnum.SeSystemEnvironmentPrivilege;
            item.Text = Resources.SeSystemEnvironmentPrivilegeText;
            item.ToolTipText = Resources.SeSystemEnvironmentPrivilegeTip;
            this.privilegesListView.Items.Add(item);

            item = new ListViewItem();
            item.Tag = PrivilegesEnum.SeProfileSingleProcessPrivilege;
            item.Text = Resources.SeProfileSingleProcessPrivilegeText;
            item.ToolTipText = Resources.SeProfileSingleProcessPrivilegeTip;
            this.privilegesListView.Items.Add(item);

            item = new ListViewItem();
            item.Tag = PrivilegesEnum.SeSystemProfilePrivilege;
            item.Text = Resources.SeSystemProfilePrivilegeText;
            item.ToolTipText = Resources.SeSystemProfilePrivilegeTip;
            this.privilegesListView.Items.Add(item);

            item = new ListViewItem();
            item.Tag = PrivilegesEnum.SeUndockPrivilege;
            item.Text = Resources.SeUndockPrivilegeText;
            item.ToolTipText = Resources.SeUndockPrivilegeTip;
            this.privilegesListView.Items.Add(item);

            item = new ListViewItem();
            item.Tag = PrivilegesEnum.SeAssignPrimaryTokenPrivilege;
            item.Text = Resources.SeAssignPrimaryTokenPrivilegeText;
            item.ToolTipText = Resources.SeAssignPrimaryTokenPrivilegeTip;
            this.privilegesListView.Items.Add(item);

            item = new ListViewItem();
            item.Tag = PrivilegesEnum.SeManageVolumePrivilege;
            item.Text = Resources.SeManageVolumePrivilegeText;
            item.ToolTipText = Resources.SeManageVolumePrivilegeTip;
            this.privilegesListView.Items.Add(item);

            item = new ListViewItem();
            item.Tag = PrivilegesEnum.SeRestorePrivilege;
            item.Text = Resources.SeRestorePrivilegeText;
            item.ToolTipText = Resources.SeRestorePrivilegeTip;
            this.privilegesListView.Items.Add(item);

            item = new ListViewItem();
            item.Tag = PrivilegesEnum.SeShutdownPrivilege;
            item.Text = Resources.SeShutdownPrivilegeText;
            item.ToolTipText = Resources.SeShutdownPrivilegeTip;
            this.privilegesListView.Items.Add(item);

            item = new ListViewItem();
            item.Tag = PrivilegesEnum.SeSyncAgentPrivilege;
            item.Text = Resources.SeSyncAgentPrivilegeText;
            item.ToolTipText = Resources.SeSyncAgentPrivilegeTip;
            this.privilegesListView.Items.Add(item);

            item = new ListViewItem();
            item.Tag = PrivilegesEnum.SeTakeOwnershipPrivilege;
            item.Text = Resources.SeTakeOwnershipPrivilegeText;
            item.ToolTipText = Resources.SeTakeOwnershipPrivilegeTip;
            this.privilegesListView.Items.Add(item);
        }
    }
}
