/*
 * Shows command-line templates grouped by operating system in a tree and lets the user pick one.
 * The constructor sets the captions and builds the tree from Command.xml, preferring the copy
 * under the common application-data folder. Each group node's Tag holds its index in
 * _commandLinesOSList, and each command node's Tag holds its index in that group's list.
 * SelectedCommandLine uses these two indexes to map the selected node back to a CommandLine. On OK
 * the choice is stored and a yes/no/cancel prompt follows, whose Yes answer sets
 * OverwriteSettings.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.IO;
using CymeTec.GPO.Policy.CommandLine;

namespace CymeTec.Wizard.RuleWizard
{
    public partial class SelectTemplateForm : Form
    {
        #region Fields
        /// <summary>
        /// Relative folder under the common application-data directory where InitializeTreeView
        /// first looks for CommandXmlFilename.
        /// </summary>
        public static readonly string CommandXmlPath = @"CymeTec\PowerBroker Desktops";
        public static readonly string CommandXmlFilename = @"Command.xml";
        private List<CommandLinesOS> _commandLinesOSList;
        private static char Space = ' ';
        /// <summary>
        /// Set only by a Yes answer in OkButton_Click and false otherwise.
        /// </summary>
        private bool _bOverwriteSettings;
        private CommandLine _selectedCommandLine;
        #endregion

        public SelectTemplateForm()
        {
            InitializeComponent();

            this.Text = Properties.Resources.SelectTemplateFormTitle;
            selectTemplateGrpBx.Text = Properties.Resources.SelectTemplateGrpBx;
            okButton.Text = Properties.Resources.SelectButton;
            cancelButton.Text = Properties.Resources.CancelButton;

            InitializeTreeView();
        }

        #region Properties
        public bool OverwriteSettings
        {
            get { return _bOverwriteSettings; }
        }

        public CommandLine SelectedCommandLine
        {
            get
            {
                CommandLine line = null;
                if (_commandLinesOSList != null)
                {
                    TreeNode node = selectTemplateTreeView.SelectedNode;
                    if (node != null)
                    {
                        // Only command nodes have a parent, so selecting a group node, or a node
                        // whose indexes fall outside the loaded lists, leaves line null.
                        if (node.Parent != null)
                        {
                            TreeNode root = node.Parent;
                            int index = (int)root.Tag;
                            if (index > -1 && index < _commandLinesOSList.Count)
                            {
                                CommandLinesOS cls = _commandLinesOSList[index];
                                if (cls != null)
                                {
                                    int cmdIndex = (int)node.Tag;
                                    if (cmdIndex > -1 && cmdIndex < cls.CommandLineList.Count)
                                    {
                                        line = cls.CommandLineList[cmdIndex];
                                    }
                                }
                            }
                        }
                    }
                }
                // Once closed, the choice kept by OK: Mono's tree view drops its selection.
                return line ?? _selectedCommandLine;
            }
        } 
        #endregion

        #region Methods
        private void InitializeTreeView()
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            path = Path.Combine(path, CommandXmlPath);
            path = Path.Combine(path, CommandXmlFilename);
            // Without the shared file the bare file name is used, which resolves against the
            // process's current directory.
            if (!File.Exists(path))
            {
                path = CommandXmlFilename;
            }

            CommandXmlReader reader = new CommandXmlReader(path);
            _commandLinesOSList = reader.CommandLinesOSList;

            // If the reader gives no list, the tree stays empty.
            if (_commandLinesOSList != null)
            {
                selectTemplateTreeView.BeginUpdate();
                foreach (CommandLinesOS cls in _commandLinesOSList)
                {
                    TreeNode root = selectTemplateTreeView.Nodes.Add(cls.Name);
                    root.Tag = _commandLinesOSList.IndexOf(cls);
                    foreach (CommandLine line in cls.CommandLineList)
                    {
                        TreeNode command = new TreeNode(line.Name);
                        // The tooltip is the command's path and arguments joined by a space,
                        // wrapped for display.
                        string tip = line.Path + SelectTemplateForm.Space + line.Args;
                        tip = WordWrapTip(tip, 28);

                        command.ToolTipText = tip;
                        command.Tag = cls.CommandLineList.IndexOf(line);
                        root.Nodes.Add(command);
                    }                    
                }
                selectTemplateTreeView.EndUpdate();
            }
        }

        /// <summary>
        /// Rebuilds the text word by word and appends a space after every word, including the last.
        /// A line break follows a word only when the running length of words, with spaces not
        /// counted, exceeds width and the next word is longer than 15 characters. With width 28, a
        /// 30-character path followed by a 20-character argument gives the path, a space, a
        /// newline, then the argument and a space. If the next word were short, it would stay on
        /// the same line.
        /// </summary>
        private string WordWrapTip(string tipStr, int width)
        {
            string sLine = string.Empty;
            char[] splitters = new char[] { Space };
            string[] sLineSplit = tipStr.Split(splitters);
            int len = 0;
            for (int i = 0; i < sLineSplit.Length; i++)
            {
                len += sLineSplit[i].Length;
                sLine = sLine + sLineSplit[i] + Space;
                if (len > width && (i + 1 < sLineSplit.Length && sLineSplit[i + 1].Length > 15))
                {
                    sLine = sLine + Environment.NewLine;
                    len = 0;
                }
            }
            return sLine;
        } 
        #endregion

        #region Event Handlers
        /// <summary>
        /// Stores the selection before prompting so the getter can still return it once the form is
        /// closed. With nothing selected no prompt appears and the OK button closes the dialog
        /// anyway, so callers must check SelectedCommandLine for null.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            _selectedCommandLine = SelectedCommandLine;
            if (_selectedCommandLine != null)
            {
                DialogResult result = MessageBox.Show(this, Properties.Resources.DefaultSecuritySettingsMsg, 
                                                            Properties.Resources.DefaultSecuritySettingsMsgTitle, 
                                                            MessageBoxButtons.YesNoCancel);
                switch (result)
                {
                    case DialogResult.Yes:
                        _bOverwriteSettings = true;
                        break;
                    case DialogResult.Cancel:
                        // Setting DialogResult back to None cancels the close the OK button would
                        // cause, so the user stays in the dialog to choose again.
                        this.DialogResult = DialogResult.None;
                        break;
                    // No leaves _bOverwriteSettings unchanged, and the dialog closes with OK.
                    default:
                        break;
                }
            }
        } 
        #endregion
    }
}
