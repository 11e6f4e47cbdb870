/*
 * Lets the user edit a process access mask as a list of checkable rights, each item carrying one
 * ProcessSecurityEnum value in its Tag. The constructor fills the list and then turns the incoming
 * mask into check marks, and SecurityFlags turns the checked items back into a mask. Between
 * these, the ItemCheck handler stops three read-type rights from being unchecked once they are
 * checked. The OK and Cancel buttons set DialogResult, so ShowDialog returns whichever one the
 * user pressed.
 */
using System;
using System.Windows.Forms;
using CymeTec.GPO.Policy;

namespace CymeTec.Wizard.RuleWizard
{
    public partial class ProcessSecurityForm : Form
    {
        #region Constructors
        /////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Constructor for the process security form
        /// </summary>
        public ProcessSecurityForm(uint inFlags) : base()
        {
            // Creates the list view and buttons that every following line uses.
            InitializeComponent();
            // Resource strings replace the designer's placeholder captions.
            this.Text = Properties.Resources.ProcessSecurityFormTitle;
            processSecurityGrpBx.Text = Properties.Resources.SecurityGroupGrpBx;
            processSecurityGrpBx.Text = Properties.Resources.ProcessSecurityGrpBx;
            okButton.Text = Properties.Resources.OKButton;
            cancelButton.Text = Properties.Resources.CancelButton;
            InitProcessSecurityListView();  // Fill the regular, standard and special rights

            // Check the listed item if one the flags is set to the value of inFlags
            foreach (ListViewItem item in processSecurityListView.Items)
            {
                // Tag holds a boxed enum, so it is unboxed to ProcessSecurityEnum before the
                // conversion to uint; a Tag of any other type would throw InvalidCastException.
                uint flag = (uint)((ProcessSecurityEnum)item.Tag);
                uint result = flag & inFlags;
                // An item is checked if any bit of its flag appears in inFlags. With a flag of
                // 0x10, inFlags 0x30 gives 0x10, so the item is checked, while inFlags 0x20 gives
                // 0, so it stays unchecked. Setting Checked raises ItemCheck, but going from
                // unchecked to checked never triggers the lock in the handler.
                item.Checked = result != 0;
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Calculate the flag security
        /// </summary>
        public uint SecurityFlags
        {
            get
            {
                // Starting at zero means an empty selection yields 0, and any bits of the
                // constructor's inFlags that match no list item are not carried over.
                uint flagResult = 0;
                // Loop through the listview items and calculate a flag if
                // any of items have been checked.
                foreach (ListViewItem item in processSecurityListView.Items)
                {
                    if (item.Checked == true)
                    {
                        // OR-ing each checked flag builds the mask, so the result does not depend
                        // on item order and shared bits merge.
                        flagResult |= (uint)((ProcessSecurityEnum)item.Tag);
                    }
                }
                return flagResult;
            }
        }

        #endregion

        #region Private Methods
        private void ProcessSecurityListView_ItemCheck(object sender, ItemCheckEventArgs e)
        {
        	// ItemCheck fires before the check state changes, so e.CurrentValue holds the old
        	// state and e.NewValue the state about to be applied.
        	ListViewItem i = processSecurityListView.Items[e.Index];
            ProcessSecurityEnum flag = (ProcessSecurityEnum)i.Tag;

            // Only these three rights are handled; every other flag falls through the switch and
            // toggles freely.
            switch (flag)
            {
                case ProcessSecurityEnum.SYNCHRONIZE:
                case ProcessSecurityEnum.READ_CONTROL:
                case ProcessSecurityEnum.GENERIC_READ:
                    {
                        // Only an attempt to clear a checked item is blocked. Checking an
                        // unchecked item passes through, so once checked these rights stay checked
                        // for as long as the dialog is open.
                        if (e.CurrentValue == CheckState.Checked)
                        {
                            MessageBox.Show(this, Properties.Resources.ProcessSecurityInfo1Msg,
                                Properties.Resources.ProcessSecurityFormTitle);
                            // Overwriting NewValue cancels the uncheck after the user has seen the
                            // message.
                            e.NewValue = CheckState.Checked;
                        }
                    } break;
            }            
        }

        /// <summary>
        /// Adds thirteen items in a fixed order, which sets their display order and the indexes
        /// that e.Index refers to. Each item shows its enum name and a resource tooltip.
        /// </summary>
        private void InitProcessSecurityListView()
        {
            ListViewItem item = new ListViewItem();
            item.Tag = ProcessSecurityEnum.READ_CONTROL;
            // Enum ToString gives the member name, for example READ_CONTROL, as the visible label.
            item.Text = ((ProcessSecurityEnum)(item.Tag)).ToString();
            item.ToolTipText = Properties.Resources.READ_CONTROL_Tip;
            processSecurityListView.Items.Add(item);

            item = new ListViewItem();
            item.Tag = ProcessSecurityEnum.SYNCHRONIZE;
            item.Text = ((ProcessSecurityEnum)(item.Tag)).ToString();
            item.ToolTipText = Properties.Resources.SYNCHRONIZE_Tip;
            processSecurityListView.Items.Add(item);

            item = new ListViewItem();
            item.Tag = ProcessSecurityEnum.GENERIC_READ;
            item.Text = ((ProcessSecurityEnum)(item.Tag)).ToString();
            item.ToolTipText = Properties.Resources.GENERIC_READ_Tip;
            processSecurityListView.Items.Add(item);

            item = new ListViewItem();
            item.Tag = ProcessSecurityEnum.PROCESS_CREATE_PROCESS;
            item.Text = ((ProcessSecurityEnum)(item.Tag)).ToString();
            item.ToolTipText = Properties.Resources.PROCESS_CREATE_PROCESS_Tip;
            processSecurityListView.Items.Add(item);

            item = new ListViewItem();
            item.Tag = ProcessSecurityEnum.PROCESS_CREATE_THREAD;
            item.Text = ((ProcessSecurityEnum)(item.Tag)).ToString();
            item.ToolTipText = Properties.Resources.PROCESS_CREATE_THREAD_Tip;
            processSecurityListView.Items.Add(item);

            item = new ListViewItem();
            item.Tag = ProcessSecurityEnum.PROCESS_DUP_HANDLE;
            item.Text = ((ProcessSecurityEnum)(item.Tag)).ToString();
            item.ToolTipText = Properties.Resources.PROCESS_DUP_HANDLE_Tip;
            processSecurityListView.Items.Add(item);

            item = new ListViewItem();
            item.Tag = ProcessSecurityEnum.PROCESS_QUERY_INFORMATION;
            item.Text = ((ProcessSecurityEnum)(item.Tag)).ToString();
            item.ToolTipText = Properties.Resources.PROCESS_QUERY_INFORMATION_Tip;
            processSecurityListView.Items.Add(item);

            item = new ListViewItem();
            item.Tag = ProcessSecurityEnum.PROCESS_SET_QUOTA;
            item.Text = ((ProcessSecurityEnum)(item.Tag)).ToString();
            item.ToolTipText = Properties.Resources.PROCESS_SET_QUOTA_Tip;
            processSecurityListView.Items.Add(item);

            item = new ListViewItem();
            item.Tag = ProcessSecurityEnum.PROCESS_SET_INFORMATION;
            item.Text = ((ProcessSecurityEnum)(item.Tag)).ToString();
            item.ToolTipText = Properties.Resources.PROCESS_SET_INFORMATION_Tip;
            processSecurityListView.Items.Add(item);

            item = new ListViewItem();
            item.Tag = ProcessSecurityEnum.PROCESS_TERMINATE;
            item.Text = ((ProcessSecurityEnum)(item.Tag)).ToString();
            item.ToolTipText = Properties.Resources.PROCESS_TERMINATE_Tip;
            processSecurityListView.Items.Add(item);

            item = new ListViewItem();
            item.Tag = ProcessSecurityEnum.PROCESS_VM_OPERATION;
            item.Text = ((ProcessSecurityEnum)(item.Tag)).ToString();
            item.ToolTipText = Properties.Resources.PROCESS_VM_OPERATION_Tip;
            processSecurityListView.Items.Add(item);

            item = new ListViewItem();
            item.Tag = ProcessSecurityEnum.PROCESS_VM_READ;
            item.Text = ((ProcessSecurityEnum)(item.Tag)).ToString();
            item.ToolTipText = Properties.Resources.PROCESS_VM_READ_Tip;
            processSecurityListView.Items.Add(item);

            item = new ListViewItem();
            item.Tag = ProcessSecurityEnum.PROCESS_VM_WRITE;
            item.Text = ((ProcessSecurityEnum)(item.Tag)).ToString();
            item.ToolTipText = Properties.Resources.PROCESS_VM_WRITE_Tip;
            processSecurityListView.Items.Add(item);
        }
        #endregion       
    }
}
