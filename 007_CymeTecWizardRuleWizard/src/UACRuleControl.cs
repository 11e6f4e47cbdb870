/*
 * Implements a WinForms user control that collects the file path for a rule and reports whether it
 * is usable. The path can be typed, picked with a file dialog, taken from a process picker, or
 * taken from a template picker. On every text change, a leading known macro such as %windir% is
 * uppercased, and RuleControlChanged is raised with the control's validity. A template pick can
 * also replace the permissions and privileges held by the RuleWizard passed in through the
 * RuleWizard property. That property must be set first, or the template path is skipped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CymeTec.GPO.Policy;
using CymeTec.GPO.Policy.CommandLine;
using CymeTec.Wizard.RuleWizard.Properties;
using System.Linq;
using System.Security.Principal;

namespace CymeTec.Wizard.RuleWizard
{
    public class UACRuleControl : UserControl
    {
        #region Public Class Members

        /// <summary>
        /// InitializeComponent has to run first, because every line after it uses the
        /// designer-created controls.
        /// </summary>
        public UACRuleControl()
        {
            InitializeComponent();

            // The order matters: UppercaseMacros and ValidateMacros scan this array from index 0
            // and stop at the first match. %HOT% is not included, so a path starting with %hot% is
            // never uppercased.
            this.macros[0] = UACRuleControl.programFiles;
            this.macros[1] = UACRuleControl.system32Files;
            this.macros[2] = UACRuleControl.windir;
            this.macros[3] = UACRuleControl.osDrive;
            this.macros[4] = UACRuleControl.removableDrive;
            this.macros[5] = "%SYSTEMROOT%";

            // The resource strings replace the designer's placeholder texts.
            this.uacInfo1Label.Text = Resources.UACInfo1Label;
            this.uacRulePathLabel.Text = Resources.UACRulePathLabel;
            this.uacRuleBrowseButton.Text = Resources.PathRuleBrowseButton;

            // Setting the text raises TextChanged and so RuleControlChanged. Inside the
            // constructor no outside handler can be attached yet, so the starting value of "*" is
            // reported to no one.
            FilePath = "*";
        }

        /// <summary>
        /// The property is write-only. While it is null, UACRuleControl_Click on the template
        /// button does nothing, even after the user confirms the dialog.
        /// </summary>
        public RuleWizard RuleWizard
        {
            set
            {
                _ruleWizard = value;
            }
        }

        public string FilePath
        {
            get
            {
                // The trimmed text is written back into the box. When trimming changes it, this
                // getter raises TextChanged and therefore RuleControlChanged as a side effect.
                this.uacRuleTextBox.Text = TrimPath(this.uacRuleTextBox.Text);
                // Empty or spaces-only input gives null, not an empty string.
                if (string.IsNullOrEmpty(this.uacRuleTextBox.Text))
                {
                    return null;
                }
                try
                {
                    string filePath = this.uacRuleTextBox.Text;
                    return filePath;
                }
                catch (Exception)
                {
                    return null;
                }
            }
            // Null is ignored, so this setter cannot blank the text box.
            private set
            {
                if (value != null)
                {
                    this.uacRuleTextBox.Text = value;
                }
            }
        }

        /// <summary>
        /// The value is copied unchanged into OpenFileDialog.Filter in the browse handler, so it
        /// must use that property's "Description|pattern" format. Null leaves the dialog's default
        /// filter.
        /// </summary>
        public string Filter
        {
            set
            {
                _filter = value;
            }
        }

        /// <summary>
        /// This only checks for non-empty text, with no trimming. For example, "   " counts as
        /// valid here, while FilePath returns null for it.
        /// </summary>
        public bool Validates
        {
            get
            {
                bool valid = false;

                if (!string.IsNullOrEmpty(this.uacRuleTextBox.Text))
                {
                    valid = true;
                }

                return valid;
            }
        }

        #endregion

        #region Private Class Members

        private string _filter;
        private RuleWizard _ruleWizard;
        string[] macros = new string[6];
        /// <summary>
        /// Holds the last file name returned by the dialog, before any mapped-drive conversion. It
        /// is the second choice for the dialog's starting location. Its initial empty value fails
        /// both existence checks, which sends the dialog to Program Files.
        /// </summary>
        private string _previousFile = "";

        #endregion

        #region Protected Methods

        protected virtual void OnRuleControlChanged(RuleControlChangedEventArgs e)
        {

            if (RuleControlChanged != null)
            {
                RuleControlChanged(this, e);
            }
        }

        public event RuleControlChangedEventHandler RuleControlChanged;

        #endregion

        #region Private Methods
        /// <summary>
        /// The starting location is chosen in order: the current text (minus a trailing '*'), then
        /// _previousFile, then the Program Files folder. A candidate is used when it exists as
        /// either a file or a directory. For example, "C:\Tools\*" becomes "C:\Tools\", while a
        /// macro path like "%WINDIR%\x" does not exist on disk and so falls through.
        /// </summary>
        private void UACRuleBrowseButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.CheckFileExists = true;
            // With DereferenceLinks on, picking a shortcut returns the shortcut's target rather
            // than the .lnk file.
            openFileDialog.DereferenceLinks = true;
            openFileDialog.Multiselect = false;
            openFileDialog.RestoreDirectory = true;
            if (this.uacRuleTextBox.Text.Length != 0)
            {
                if (this.uacRuleTextBox.Text[this.uacRuleTextBox.Text.Length - 1].Equals('*'))
                {
                    openFileDialog.InitialDirectory = this.uacRuleTextBox.Text.Substring(0, this.uacRuleTextBox.Text.Length - 1);
                }
                else
                {
                    openFileDialog.InitialDirectory = this.uacRuleTextBox.Text;
                }
                if (!System.IO.File.Exists(openFileDialog.InitialDirectory) & !System.IO.Directory.Exists(openFileDialog.InitialDirectory))
                {
                    openFileDialog.InitialDirectory = _previousFile;
                    if (!System.IO.File.Exists(openFileDialog.InitialDirectory) & !System.IO.Directory.Exists(openFileDialog.InitialDirectory))
                    {
                        openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);

                    }
                }
            }
            else
            {
                openFileDialog.InitialDirectory = _previousFile;
                if (!System.IO.File.Exists(openFileDialog.InitialDirectory) & !System.IO.Directory.Exists(openFileDialog.InitialDirectory))
                {
                    openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);

                }
            }

            if (_filter != null)
            {
                openFileDialog.Filter = _filter;
            }

            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                //Bug 69036 : Selecting mapped network drives gets converted to UNC path
                string fileName = UpdateIfMappedDrive(openFileDialog.FileName);
                // The box shows the universalName produced by the mapped-drive helper, while
                // _previousFile keeps the dialog's raw name for the next browse.
                this.uacRuleTextBox.Text = fileName;
                _previousFile = openFileDialog.FileName;
            }
        }

        /// <summary>
        /// The text is replaced only when the dialog returns OK with a non-empty process.
        /// </summary>
        private void UACRuleSlctPrcButton_Click(object sender, EventArgs e)
        {
            SelectProcessForm slctPrcFrm = new SelectProcessForm();
            DialogResult dlgRslt = slctPrcFrm.ShowDialog(this);
            if (dlgRslt == DialogResult.OK)
            {
                string slctProcess = slctPrcFrm.SelectedProcess;
                if (!string.IsNullOrEmpty(slctProcess))
                {
                    this.uacRuleTextBox.Text = slctProcess;
                }
            }
        }

        /// <summary>
        /// On OK, a non-empty template path replaces the text. If the form's OverwriteSettings is
        /// set, the wizard's permission list and privilege map are replaced wholesale by the
        /// template's values. The designer creates this button hidden.
        /// </summary>
        private void UACRuleSlctTmpltButton_Click(object sender, EventArgs e)
        {
            SelectTemplateForm slctTmpltFrm = new SelectTemplateForm();
            DialogResult dlgRslt = slctTmpltFrm.ShowDialog(this);
            if (dlgRslt == DialogResult.OK && _ruleWizard != null)
            {
                CommandLine slctCmdLn = slctTmpltFrm.SelectedCommandLine;
                if (slctCmdLn != null)
                {
                    string file = slctCmdLn.Path;
                    string args = slctCmdLn.Args;
                    List<string> permissions = slctCmdLn.PermissionSids;
                    List<string> privileges = slctCmdLn.PrivilegeNames;
                    if (!string.IsNullOrEmpty(file))
                    {
                        this.uacRuleTextBox.Text = file;
                    }

                    if (slctTmpltFrm.OverwriteSettings && (_ruleWizard != null))
                    {
                        //Save the permissions
                        var newPermissions = new List<string[]>();
                        foreach (var permission in permissions)
                        {
                            // Each row has three entries: the account name (empty if the SID
                            // cannot be translated), the Add action name, and the raw SID string.
                            string[] perArray = new string[3];
                            perArray[0] = GetNameFromSidStr(permission);
                            perArray[1] = SecurityGroupActionEnum.Add.ToString();
                            perArray[2] = permission;
                            newPermissions.Add(perArray);
                        }
                        _ruleWizard.SetPermissions(newPermissions);

                        //Save the priveleges
                        var newPrivileges = new Dictionary<PrivilegesEnum, bool>();
                        foreach (var privilege in privileges)
                        {
                            // Enum.Parse is case-sensitive and throws ArgumentException for a name
                            // that is not a PrivilegesEnum member. Dictionary.Add also throws if a
                            // name repeats, so a bad template aborts before SetPrivileges runs.
                            PrivilegesEnum privilegeEnum = (PrivilegesEnum)Enum.Parse(typeof(PrivilegesEnum), privilege);
                            // Every privilege from the template is stored with the value false.
                            newPrivileges.Add(privilegeEnum, false);
                        }
                        _ruleWizard.SetPrivileges(newPrivileges);
                    }
                }
            }
        }

        /// <summary>
        /// Only typed keystrokes pass through here. Text set by code or returned by the pickers is
        /// not filtered.
        /// </summary>
        private void UACRuleTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Stops characters that could be mistaken for delimiters from being entered by the user.
            string invalidChars = "\"/><|";
            if (invalidChars.IndexOf(e.KeyChar) != -1)
            {
                e.Handled = true;
            }
        }

        private void UACRuleTextBox_TextChanged(object sender, EventArgs e)
        {
            bool validates = Validates;

            if (validates)
            {
                if (validates)
                {
                    // Assigning Text moves the caret to the start, so its position is saved and
                    // restored. Assigning changed text re-enters this handler once. The second
                    // pass produces the same string, which raises no further TextChanged, so
                    // RuleControlChanged fires twice for an edit that uppercases a macro.
                    int cursorPos = this.uacRuleTextBox.SelectionStart;
                    this.uacRuleTextBox.Text = UppercaseMacros(this.uacRuleTextBox.Text);
                    this.uacRuleTextBox.SelectionStart = cursorPos;
                }
            }

            OnRuleControlChanged(new RuleControlChangedEventArgs(validates));
        }

        private void UacRuleTextBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // F3 opens the shared variable picker, which works on this text box.
            if (e.KeyCode == Keys.F3)
            {
                Utilities.DisplaySelectVariableForm(this.uacRuleTextBox);
            }
        }

        /// <summary>
        /// Only space characters are removed, so tabs and other whitespace stay.
        /// </summary>
        private static string TrimPath(string path)
        {
            char[] trim = { ' ' };
            return path.TrimEnd(trim).TrimStart(trim);
        }

        /// <summary>
        /// The dialog's file name is looked up through the mapped-drive helper, and the
        /// universalName field of its result is returned as is.
        /// </summary>
        private string UpdateIfMappedDrive(string fileNameOrPath)
        {
            SrpUxMappedDriveInformation.RemoteNameInfo mappedDrive = SrpUxMappedDriveInformation.GetRemoteNameInfo(fileNameOrPath);
            return mappedDrive.universalName;
        }

        /// <summary>
        /// This acts only on text that starts with '%' and is longer than two characters. It
        /// compares the uppercased prefix, taken at each macro's length, with that macro, and
        /// replaces only that prefix. For example, "%windir%\notepad.exe" matches index 2 and
        /// becomes "%WINDIR%\notepad.exe". Text after the prefix keeps its case.
        /// </summary>
        private string UppercaseMacros(string mixedPath)
        {
            string formattedName = mixedPath;
            if (mixedPath.Length > 2 && '%' == mixedPath[0]) // can be shorter, but why bother
            {
                for (int m = 0; m < macros.Length; m++)
                {
                    if (mixedPath.Length >= macros[m].Length &&
                        mixedPath.Substring(0, macros[m].Length).ToUpper().Contains(macros[m]))
                    {
                        string subPath = mixedPath.Substring(macros[m].Length, mixedPath.Length - (macros[m].Length));
                        formattedName = macros[m] + subPath;
                        return formattedName;
                    }

                }
            }
            return formattedName;
        }

        /// <summary>
        /// For text starting with a single '%', index ends just past the second '%'. The span up to
        /// there must contain a known macro. For example, "%windir%\a" gives "%windir%" and returns
        /// true, while "%temp%\a" gives "%temp%" and returns false. Text with fewer than two '%',
        /// or not starting with exactly one '%', returns true.
        /// </summary>
        private bool ValidateMacros(string path)
        {
            bool valid = false;
            int percentCount = 0;
            int index = 0;
            if (path.Length > 2 && '%' == path[0] && '%' != path[1]) // can be shorter, but why bother
            {
                while (-1 != index && 2 != percentCount)
                {
                    index = path.IndexOf('%', index);
                    if (-1 != index)
                    {
                        percentCount++;
                        index++;
                    }
                }
                if (2 == percentCount)
                {
                    for (int m = 0; m < macros.Length; m++)
                    {
                        if (path.Substring(0, index).ToUpper().Contains(macros[m]))
                        {
                            return true;
                        }
                    }
                    return valid;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
        }

        private string GetNameFromSidStr(string sidStr)
        {
            string result = String.Empty;
            try
            {
                SecurityIdentifier sid = new SecurityIdentifier(sidStr);
                result = sid.Translate(typeof(NTAccount)).ToString();
            }
            catch (Exception)
            {

            }
            return result;
        }

        /// <summary>
        /// The array holds pairs of a real directory and the macro that replaces it. The pairs are
        /// tried in order, and paths are compared component by component, ignoring case. System32
        /// and SysWOW64 are listed before the Windows folder, and the bare drive comes last, so the
        /// most specific prefix wins. For example, "C:\Windows\System32\cmd.exe" becomes
        /// "%SYSTEM32%\cmd.exe".
        /// </summary>
        private static string NormalizePath(string path)
        {
            string variablePath = null;

            string[] directoriesToCheck = new string[] {
                System.Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + " (x86)", programFiles,
                System.Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), programFiles,
                System.Environment.SystemDirectory, system32Files,
                System.Environment.SystemDirectory.Replace(@"\system32", @"\SysWOW64"), system32Files,
                System.Environment.SystemDirectory.Replace(@"\system32", @""), windir,
                Environment.SystemDirectory.Substring(0, 2), osDrive
                                        };

            string[] filePathComponents = path.Split('\\');
            for (int i = 0; i < directoriesToCheck.Length; i += 2)
            {
                string[] directoryComponents = directoriesToCheck[i].Split('\\');
                if (directoryComponents.Length <= filePathComponents.Length)
                {
                    bool foundMatch = true;
                    int j = 0;
                    foreach (string s in directoryComponents)
                    {
                        string directoryComponent = directoryComponents[j];
                        string filePathComponent = filePathComponents[j];
                        if (!(directoryComponent.Equals(filePathComponent, StringComparison.CurrentCultureIgnoreCase)))
                        {
                            foundMatch = false;
                            break;
                        }
                        j++;
                    }

                    if (foundMatch)
                    {
                        // The real directory's length is cut from the path. This works because a
                        // case-insensitive match of each component gives the same lengths.
                        variablePath = directoriesToCheck[i + 1] + path.Substring(directoriesToCheck[i].Length);
                        break;
                    }
                }
            }

            // Return if it contains the known directory locations
            if (variablePath != null)
            {
                return variablePath;
            }

            // Add the device detection for other drives
            if (path.Length < 2 || path[1] != ':') return path;

            // For an unmatched drive, the drive letter decides the result. A removable drive gives
            // "E:\setup.exe" → "%REMOVABLE%\setup.exe", a hot-plug drive gets %HOT%, a fixed drive
            // is kept, and any other type throws.
            var deviceType = SrpUxDeviceInformation.GetDeviceType(path.Substring(0, 1));
            switch (deviceType)
            {
                case SrpUxDeviceInformation.DeviceType.NonRemoveable:
                    return path;
                case SrpUxDeviceInformation.DeviceType.MediaRemoveable:
                    path = UACRuleControl.removableDrive + path.Substring(2);
                    return path;
                case SrpUxDeviceInformation.DeviceType.HotPlug:
                    path = UACRuleControl.hotPlug + path.Substring(2);
                    return path;
                default:
                    throw new ArgumentOutOfRangeException("Unexpected device type detected");
            }
        }

        /// <summary>
        /// hotPlug is used only by NormalizePath and is not in the macros array.
        /// </summary>
        private const string hotPlug = "%HOT%";
        private const string osDrive = "%OSDRIVE%";
        private const string programFiles = "%PROGRAMFILES%";
        private const string removableDrive = "%REMOVABLE%";
        private const string system32Files = "%SYSTEM32%";
        private const string windir = "%WINDIR%";

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
        /// </summary>
        private IContainer components;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label uacRulePathLabel;
        private System.Windows.Forms.TextBox uacRuleTextBox;
        private System.Windows.Forms.Button uacRuleBrowseButton;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel8;
        private System.Windows.Forms.Label uacInfo1Label;
        private System.Windows.Forms.Button uacRuleSlctTmpltButton;
        private System.Windows.Forms.Button uacRuleSlctPrcButton;

        /// <summary>
        /// Builds the nested flow-layout panels and wires the text box's TextChanged,
        /// PreviewKeyDown and KeyPress events and the three button Click events. It caps the path
        /// at 260 characters and creates the template button hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.uacInfo1Label = new System.Windows.Forms.Label();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.uacRulePathLabel = new System.Windows.Forms.Label();
            this.uacRuleTextBox = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.uacRuleSlctTmpltButton = new System.Windows.Forms.Button();
            this.uacRuleSlctPrcButton = new System.Windows.Forms.Button();
            this.uacRuleBrowseButton = new System.Windows.Forms.Button();
            this.flowLayoutPanel8 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel3);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel5);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel2);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel8);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(8, 8);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(5);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(425, 250);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.uacInfo1Label);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(8, 8);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(414, 72);
            this.flowLayoutPanel3.TabIndex = 11;
            // 
            // uacInfo1Label
            // 
            this.uacInfo1Label.AutoSize = true;
            this.uacInfo1Label.Location = new System.Drawing.Point(3, 0);
            this.uacInfo1Label.Name = "uacInfo1Label";
            this.uacInfo1Label.Size = new System.Drawing.Size(85, 13);
            this.uacInfo1Label.TabIndex = 12;
            this.uacInfo1Label.Text = "UAC Info1 Label";
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.Controls.Add(this.uacRulePathLabel);
            this.flowLayoutPanel5.Controls.Add(this.uacRuleTextBox);
            this.flowLayoutPanel5.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel5.Location = new System.Drawing.Point(8, 86);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            this.flowLayoutPanel5.Size = new System.Drawing.Size(417, 45);
            this.flowLayoutPanel5.TabIndex = 7;
            // 
            // uacRulePathLabel
            // 
            this.uacRulePathLabel.AutoSize = true;
            this.uacRulePathLabel.Location = new System.Drawing.Point(3, 0);
            this.uacRulePathLabel.Name = "uacRulePathLabel";
            this.uacRulePathLabel.Size = new System.Drawing.Size(108, 13);
            this.uacRulePathLabel.TabIndex = 10;
            this.uacRulePathLabel.Text = "UAC Rule Path Label";
            // 
            // uacRuleTextBox
            // 
            this.uacRuleTextBox.Location = new System.Drawing.Point(3, 16);
            this.uacRuleTextBox.MaxLength = 260;
            this.uacRuleTextBox.Name = "uacRuleTextBox";
            this.uacRuleTextBox.Size = new System.Drawing.Size(407, 20);
            this.uacRuleTextBox.TabIndex = 8;
            this.uacRuleTextBox.TextChanged += new System.EventHandler(this.UACRuleTextBox_TextChanged);
            this.uacRuleTextBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.UacRuleTextBox_PreviewKeyDown);
            this.uacRuleTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UACRuleTextBox_KeyPress);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.uacRuleSlctTmpltButton);
            this.flowLayoutPanel2.Controls.Add(this.uacRuleSlctPrcButton);
            this.flowLayoutPanel2.Controls.Add(this.uacRuleBrowseButton);
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(7, 137);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(2, 3, 3, 3);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(417, 26);
            this.flowLayoutPanel2.TabIndex = 1;
            // 
            // uacRuleSlctTmpltButton
            // 
            this.uacRuleSlctTmpltButton.AutoSize = true;
            this.uacRuleSlctTmpltButton.Location = new System.Drawing.Point(319, 3);
            this.uacRuleSlctTmpltButton.Name = "uacRuleSlctTmpltButton";
            this.uacRuleSlctTmpltButton.Size = new System.Drawing.Size(95, 23);
            this.uacRuleSlctTmpltButton.TabIndex = 4;
            this.uacRuleSlctTmpltButton.Text = "Select Template";
            this.uacRuleSlctTmpltButton.UseVisualStyleBackColor = true;
            this.uacRuleSlctTmpltButton.Visible = false;
            this.uacRuleSlctTmpltButton.Click += new System.EventHandler(this.UACRuleSlctTmpltButton_Click);
            // 
            // uacRuleSlctPrcButton
            // 
            this.uacRuleSlctPrcButton.AutoSize = true;
            this.uacRuleSlctPrcButton.Location = new System.Drawing.Point(218, 3);
            this.uacRuleSlctPrcButton.Name = "uacRuleSlctPrcButton";
            this.uacRuleSlctPrcButton.Size = new System.Drawing.Size(95, 23);
            this.uacRuleSlctPrcButton.TabIndex = 3;
            this.uacRuleSlctPrcButton.Text = "Select Process";
            this.uacRuleSlctPrcButton.UseVisualStyleBackColor = true;
            this.uacRuleSlctPrcButton.Click += new System.EventHandler(this.UACRuleSlctPrcButton_Click);
            // 
            // uacRuleBrowseButton
            // 
            this.uacRuleBrowseButton.AutoSize = true;
            this.uacRuleBrowseButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.uacRuleBrowseButton.Location = new System.Drawing.Point(117, 3);
            this.uacRuleBrowseButton.Name = "uacRuleBrowseButton";
            this.uacRuleBrowseButton.Size = new System.Drawing.Size(95, 23);
            this.uacRuleBrowseButton.TabIndex = 2;
            this.uacRuleBrowseButton.Text = "Browse Files";
            this.uacRuleBrowseButton.UseVisualStyleBackColor = true;
            this.uacRuleBrowseButton.Click += new System.EventHandler(this.UACRuleBrowseButton_Click);
            // 
            // flowLayoutPanel8
            // 
            this.flowLayoutPanel8.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel8.Location = new System.Drawing.Point(8, 169);
            this.flowLayoutPanel8.Name = "flowLayoutPanel8";
            this.flowLayoutPanel8.Size = new System.Drawing.Size(414, 66);
            this.flowLayoutPanel8.TabIndex = 13;
            // 
            // UACRuleControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "UACRuleControl";
            this.Size = new System.Drawing.Size(440, 259);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.flowLayoutPanel5.ResumeLayout(false);
            this.flowLayoutPanel5.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
