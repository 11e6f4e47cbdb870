/*
 * Shows permission rows (security group name, action, SID) in a details list view and lets the
 * user add, change or remove them through SecurityGroupForm dialogs. Each row maps to a
 * three-string array in column order: name, action text, SID. The Permissions property converts
 * between the list view items and a List<string[]>, while the button handlers edit items in place
 * and then raise RuleControlChanged carrying the Validates result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace CymeTec.Wizard.RuleWizard
{
    /// <summary>
    /// User control for managing permissions.
    /// </summary>
    public partial class PermissionsControl : UserControl
    {
        /// <summary>
        /// Create permissions control.
        /// </summary>
        public PermissionsControl()
            : base()
        {
            // InitializeComponent must run first, because it creates the labels and buttons whose
            // designer text is replaced here by resource strings.
            InitializeComponent();

            PermCntrInfo1Label.Text = Properties.Resources.PermCntrInfo1Label;
            PermCntrInfo2Label.Text = Properties.Resources.PermCntrInfo2Label;
            TrusteeAddButton.Text = Properties.Resources.TrusteeAddButton;
            TrusteeRemoveButton.Text = Properties.Resources.TrusteeRemoveButton;
            TrusteeChangeButton.Text = Properties.Resources.TrusteeChangeButton;
        }

        /// <summary>
        /// Set or get the permissions.
        /// </summary>
        public List<string[]> Permissions
        {
            get
            {
                // A new list and new arrays are built on every read, so changing the returned data
                // does not alter the list view.
                List<string[]> permissions = new List<string[]>();
                foreach ( ListViewItem listViewItem in securityGroupListView.Items )
                {
                    string[] permission = new string[3];
                    // Each item must have at least three sub-items, as items built from
                    // three-element arrays do, or these indexes fail.
                    permission[ 0 ] = listViewItem.SubItems[ 0 ].Text;
                    permission[ 1 ] = listViewItem.SubItems[ 1 ].Text;
                    permission[ 2 ] = listViewItem.SubItems[ 2 ].Text;
                    permissions.Add( permission );
                }

                return permissions;
            }

            set
            {
                // Null is ignored and leaves the current rows; any other list replaces all rows,
                // and an empty list clears them. Setting rows raises no RuleControlChanged event.
                if ( value != null )
                {
                    securityGroupListView.Items.Clear();
                    List<string[]> permissions = value;
                    foreach ( string[] permission in permissions )
                    {
                        // This constructor uses element 0 as the item text and the rest as
                        // sub-items, so each array must be in name, action, SID order.
                        ListViewItem listViewItem = new ListViewItem( permission );
                        securityGroupListView.Items.Add( listViewItem );
                    }
                }
            }
        }

        /// <summary>
        /// Get if the data is valid.
        /// </summary>
        public bool Validates
        {
            // Every change notification therefore reports the data as valid.
            get { return true; }
        }

        /// <summary>
        /// Add default permission rule.
        /// </summary>
        public void AddDefaultPermission()
        {
            // The form is only used for its starting values and is not shown, so the added row
            // holds whatever name, action and SID a new form begins with; no change event is
            // raised.
            SecurityGroupForm frm = new SecurityGroupForm();
            string[] permission = new string[3];
            permission[ 0 ] = frm.SecurityGroupName;
            permission[ 1 ] = frm.SecurityGroupActionEnum.ToString();
            permission[ 2 ] = frm.SecurityGroupSid;

            ListViewItem listViewItem = new ListViewItem( permission );

            securityGroupListView.Items.Add( listViewItem );
        }

        /// <summary>
        /// Remove all the permission rules.
        /// </summary>
        public void RemovePermissions()
        {
            securityGroupListView.Items.Clear();
        }

        /// <summary>
        /// Event that gets proc when the permissions gets changed.
        /// </summary>
        public event RuleControlChangedEventHandler RuleControlChanged;

        protected virtual void OnRuleControlChanged( RuleControlChangedEventArgs e )
        {
            if ( RuleControlChanged != null )
            {
                RuleControlChanged( this, e );
            }
        }

        /// <summary>
        /// Event handler the adds permissions.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TrusteeAddButton_Click( object sender, EventArgs e )
        {
            SecurityGroupForm frm = new SecurityGroupForm();
            // Any result other than OK leaves the list unchanged and raises no event.
            DialogResult dialogResult = frm.ShowDialog();

            if ( dialogResult == DialogResult.OK )
            {
                string[] permission = new string[3];

                permission[ 0 ] = frm.SecurityGroupName;
                permission[ 1 ] = frm.SecurityGroupActionEnum.ToString();
                permission[ 2 ] = frm.SecurityGroupSid;

                ListViewItem listViewItem = new ListViewItem( permission );

                securityGroupListView.Items.Add( listViewItem );

                OnRuleControlChanged( new RuleControlChangedEventArgs( Validates ) );
            }
        }

        /// <summary>
        /// Event handler that remove rules.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TrusteeRemoveButton_Click( object sender, EventArgs e )
        {
            // The flag makes the event fire only when at least one selected row was removed; with
            // nothing selected, no event is raised.
            bool changed = false;
            foreach ( ListViewItem listViewItem in securityGroupListView.SelectedItems )
            {
                securityGroupListView.Items.Remove( listViewItem );
                changed = true;
            }

            if ( changed )
            {
                OnRuleControlChanged( new RuleControlChangedEventArgs( Validates ) );
            }
        }

        /// <summary>
        /// Event handler that changes rules. Currently it only works if selected permission is by itself.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TrusteeChangeButton_Click( object sender, EventArgs e )
        {
            // With several rows selected, only the first selected row is edited.
            if ( securityGroupListView.SelectedItems.Count > 0 )
            {
                ListViewItem listViewItem = securityGroupListView.SelectedItems[ 0 ];
                SecurityGroupForm frm = new SecurityGroupForm();

                frm.SecurityGroupName = listViewItem.Text;
                ListViewItem.ListViewSubItem subSidItem = listViewItem.SubItems[ 2 ];
                frm.SecurityGroupSid = subSidItem.Text;
                ListViewItem.ListViewSubItem subActionItem = listViewItem.SubItems[ 1 ];
                // Any action text other than the Add name, including empty text, is loaded into
                // the dialog as Remove.
                if ( subActionItem.Text == SecurityGroupActionEnum.Add.ToString() )
                {
                    frm.SecurityGroupActionEnum = SecurityGroupActionEnum.Add;
                }
                else
                {
                    frm.SecurityGroupActionEnum = SecurityGroupActionEnum.Remove;
                }

                DialogResult dialogResult = frm.ShowDialog();

                if ( dialogResult == DialogResult.OK )
                {
                    // The existing item and sub-items are updated in place, so the row keeps its
                    // position in the list.
                    listViewItem.Text = frm.SecurityGroupName;
                    subActionItem.Text = frm.SecurityGroupActionEnum.ToString();
                    subSidItem.Text = frm.SecurityGroupSid;

                    OnRuleControlChanged( new RuleControlChangedEventArgs( Validates ) );
                }
            }
        }

    }
}
