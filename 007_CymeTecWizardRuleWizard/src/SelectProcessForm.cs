/*
 * Lists running processes in a single-select dialog and returns the executable path of the one
 * picked. The constructor sets the localized captions, then fills the list view once from
 * GetRunningProcesses, and the list is not refreshed afterwards. Each row shows the file name in
 * its first column and the full path as its second sub-item. SelectedProcess reads that second
 * column back after the dialog closes.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;

namespace CymeTec.Wizard.RuleWizard
{
    public partial class SelectProcessForm : Form
    {
        public SelectProcessForm()
        {
            InitializeComponent();

            this.Text = Properties.Resources.SelectProcessFormTitle;
            selectProcessGrpBx.Text = Properties.Resources.SelectProcessGrpBx;
            okButton.Text = Properties.Resources.SelectButton;
            cancelButton.Text = Properties.Resources.CancelButton;

            InitSelectProcessListView();
        }

        #region Properties
        /// <summary>
        /// Returns the full path from the selected row's second column, or an empty string when
        /// nothing is selected, so callers test for empty rather than null.
        /// </summary>
        public string SelectedProcess
        {
            get
            {
                string filepath = string.Empty;
                if (selectProcessListView.SelectedItems.Count > 0)
                {
                    ListViewItem lvi = selectProcessListView.SelectedItems[0];
                    if (lvi != null)
                    {
                        if (lvi.SubItems.Count > 1)
                        {
                            ListViewItem.ListViewSubItem subitem = lvi.SubItems[1];
                            if (subitem != null)
                            {
                                filepath = subitem.Text;
                            }
                        }
                    }
                }
                return filepath;
            }
        }
        #endregion

        #region Methods
        private void InitSelectProcessListView()
        {
            Dictionary<string, string> processList = GetRunningProcesses();
            foreach (KeyValuePair<string, string> pair in processList)
            {
                ListViewItem lvi = new ListViewItem();
                lvi.Text = pair.Value;
                lvi.SubItems.Add(pair.Key);
                selectProcessListView.Items.Add(lvi);
            }
        }

        /// <summary>
        /// Builds a map from full executable path to file name; because the path is the key,
        /// several instances of one program give a single entry.
        /// </summary>
        private Dictionary<string, string> GetRunningProcesses()
        {
            Dictionary<string, string> list = new Dictionary<string, string>();
            Process[] processes = Process.GetProcesses();
            foreach (Process process in processes)
            {
                // Reading MainModule can throw for some processes, such as ones the current user
                // may not inspect or ones that exit during the scan; any exception leaves that
                // process out of the list.
                try
                {
                    string filepath = process.MainModule.FileName;
                    string fullpath = Path.GetFullPath(filepath);
                    string filename = Path.GetFileName(filepath);
                    if (!list.ContainsKey(fullpath))
                    {
                        list.Add(fullpath, filename);
                    }
                }
                catch (Exception)
                {
                }
            }
            return list;
        } 
        #endregion
    }
}
