/*
 * A WinForms user control that collects a program path and optional arguments for one path rule
 * inside the rule wizard. The path box can be filled by typing, by a file or folder dialog, by
 * picking a running process or by picking a template. A template can also push permission and
 * privilege settings into the RuleWizard given through the RuleWizard property. Each edit of the
 * path box uppercases a leading macro and raises RuleControlChanged with whether the box is
 * non-empty. When focus leaves the control, a path with no extension that does not end in "*"
 * becomes a folder wildcard. Callers then read FilePath, Args and Validates.
 */
using System;
using System.Collections.Generic;
using System.Security.Principal;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.Security.AccessControl;
using CymeTec.GPO.Policy.CommandLine;

namespace CymeTec.Wizard.RuleWizard
{
    public class PathRuleControl : UserControl
    {
        #region Declarations.

        /// <summary>
        /// Macro tokens that stand for well-known folders or drive kinds; NormalizePath writes them
        /// as prefixes in place of a concrete folder or drive letter.
        /// </summary>
        const string hotPlug = "%HOT%";
        const string osDrive = "%OSDRIVE%";
        const string programFiles = "%PROGRAMFILES%";
        const string removableDrive = "%REMOVABLE%";
        const string system32Files = "%SYSTEM32%";
        const string windir = "%WINDIR%";
        /// <summary>
        /// Filled by the constructor; UppercaseMacros and ValidateMacros scan it in index order and
        /// stop at the first match.
        /// </summary>
        string[] macros = new string[6];

        /// <summary>
        /// _previousFile is the raw file name last picked in the file dialog, and
        /// _previousDirectory the raw folder last picked in the folder dialog; each is the fallback
        /// start location when the text box path does not exist.
        /// </summary>
        string _previousFile = "";
        string _previousDirectory = "";

        /// <summary>
        /// Filter string for the file dialog; while null the dialog keeps its default filter.
        /// </summary>
        string _filter;

        /// <summary>
        /// Template settings are only applied while this is non-null.
        /// </summary>
        RuleWizard _ruleWizard;

        #endregion

        #region Events.

        /// <summary>
        /// Raised on every change of the path text, carrying true when the box is non-empty.
        /// </summary>
        public event RuleControlChangedEventHandler RuleControlChanged;

        #endregion

        #region Constructors.

        /// <summary>
        /// InitializeComponent must run first because it creates the labels and buttons whose
        /// placeholder Text is then replaced by resource strings.
        /// </summary>
        public PathRuleControl()
        {
            this.InitializeComponent();
            this.macros[0] = PathRuleControl.programFiles;
            this.macros[1] = PathRuleControl.system32Files;
            this.macros[2] = PathRuleControl.windir;
            this.macros[3] = PathRuleControl.osDrive;
            this.macros[4] = PathRuleControl.removableDrive;
            this.macros[5] = "%SYSTEMROOT%";
            this.pathInfo1Label.Text = Properties.Resources.PathInfo1Label;
            this.PathRulePathLabel.Text = Properties.Resources.PathRulePathLabel;
            this.PathRuleArgsLabel.Text = Properties.Resources.PathRuleArgsLabel;
            this.PathRuleBrowseButton.Text = Properties.Resources.PathRuleBrowseButton;
            this.PathRuleBrowseFolderButton.Text = Properties.Resources.PathRuleBrowseFolderButton;
        }

        #endregion

        #region Properties.

        public RuleWizard RuleWizard
        {
            set
            {
                this._ruleWizard = value;
            }
        }

        /// <summary>
        /// The getter trims spaces and writes the trimmed text back into the box, so reading it can
        /// change the visible text; for example "  C:\app.exe " becomes "C:\app.exe", and "   "
        /// yields null. The setter ignores null and keeps the current text.
        /// </summary>
        public string FilePath
        {
            get
            {
                PathRuleTextBox.Text = TrimPath(PathRuleTextBox.Text);

                if (String.IsNullOrEmpty(PathRuleTextBox.Text))
                {
                    return null;
                }
                else
                {
                    try
                    {
                        return PathRuleTextBox.Text;
                    }
                    catch (Exception)
                    {
                        return null;
                    }
                }
            }
            set
            {
                if (value != null)
                {
                    PathRuleTextBox.Text = value;
                }
            }
        }

        /// <summary>
        /// Returned as typed, untrimmed and possibly empty.
        /// </summary>
        public string Args
        {
            get
            {
                return ArgsTextBox.Text;
            }
        }

        /// <summary>
        /// Read each time the file dialog opens.
        /// </summary>
        public string Filter
        {
            set
            {
                this._filter = value;
            }
        }

        /// <summary>
        /// Checks the raw text without trimming, so a box of only spaces validates true while
        /// FilePath returns null for it.
        /// </summary>
        public Boolean Validates
        {
            get
            {
                Boolean validates = false;

                if (!String.IsNullOrEmpty(this.PathRuleTextBox.Text))
                {
                    validates = true;
                }

                return validates;
            }
        }

        #endregion

        #region Protected methods.

        /// <summary>
        /// With no subscribers the event is skipped.
        /// </summary>
        protected virtual void OnRuleControlChanged(RuleControlChangedEventArgs e)
        {
            if (RuleControlChanged != null)
                RuleControlChanged(this, e);
        }

        #endregion

        #region Private methods.

        /// <summary>
        /// Picks the dialog's start location through a fallback chain: the text box path with a
        /// trailing "*" removed, then _previousFile, then Program Files. For example "C:\Tools\*"
        /// is tried as "C:\Tools\".
        /// </summary>
        private void PathRuleBrowseButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog OpenFileDialog1 = new OpenFileDialog();
            OpenFileDialog1.CheckFileExists = true;
            OpenFileDialog1.DereferenceLinks = true;  // Resolve shortcuts
            OpenFileDialog1.Multiselect = false;
            OpenFileDialog1.RestoreDirectory = true;

            if (this.PathRuleTextBox.Text.Length != 0)
            {
                if (this.PathRuleTextBox.Text[this.PathRuleTextBox.Text.Length - 1].Equals('*'))
                {
                    OpenFileDialog1.InitialDirectory = this.PathRuleTextBox.Text.Substring(0, this.PathRuleTextBox.Text.Length - 1);
                }
                else
                {
                    OpenFileDialog1.InitialDirectory = this.PathRuleTextBox.Text;
                }
                // A candidate is kept if it names either an existing file or an existing
                // directory.
                if(!File.Exists(OpenFileDialog1.InitialDirectory) & !Directory.Exists(OpenFileDialog1.InitialDirectory))
                {
                    OpenFileDialog1.InitialDirectory = _previousFile;
                    if (!File.Exists(OpenFileDialog1.InitialDirectory) & !Directory.Exists(OpenFileDialog1.InitialDirectory))
                    {
                        OpenFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                    }
                }
            }
            else
            {
                OpenFileDialog1.InitialDirectory = _previousFile;
                if (!File.Exists(OpenFileDialog1.InitialDirectory) & !Directory.Exists(OpenFileDialog1.InitialDirectory))
                {
                    OpenFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                }
            }

            if (this._filter != null)
            {
                OpenFileDialog1.Filter = this._filter;
            }

            if (OpenFileDialog1.ShowDialog(this) == DialogResult.OK)
            {
                // The shown path goes through mapped-drive conversion, but _previousFile keeps the
                // dialog's own name so the next dialog opens where the user was.
                String fileNameOrPath = this.UpdateIfMappedDrive(OpenFileDialog1.FileName);
                this.PathRuleTextBox.Text = fileNameOrPath;
                this._previousFile = OpenFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Uses the same start-location chain as the file dialog, with _previousDirectory as the
        /// middle fallback. On OK the chosen folder is turned into a wildcard rule, for example
        /// "D:\Data" becomes "D:\Data\*" and "C:\" becomes "C:\*".
        /// </summary>
        private void PathRuleBrowseFolderButton_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.Description = Properties.Resources.FolderBrowserDialogDescription;
            fbd.ShowNewFolderButton = true;
            fbd.RootFolder = Environment.SpecialFolder.MyComputer;

            //
            // Set the default path if the text box has a previous path.
            //
            if (this.PathRuleTextBox.Text.Length != 0)
            {
                if (this.PathRuleTextBox.Text[this.PathRuleTextBox.Text.Length - 1].Equals('*'))
                {
                    fbd.SelectedPath = this.PathRuleTextBox.Text.Substring(0, this.PathRuleTextBox.Text.Length - 1);
                }
                else
                {
                    fbd.SelectedPath = this.PathRuleTextBox.Text;
                }
                if (!File.Exists(fbd.SelectedPath) & !Directory.Exists(fbd.SelectedPath))
                {
                    fbd.SelectedPath = _previousDirectory;
                    if (!File.Exists(fbd.SelectedPath) & !Directory.Exists(fbd.SelectedPath))
                    {
                        fbd.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                    }
                }
                
            }
            else
            {
                fbd.SelectedPath = _previousDirectory;
                if (!File.Exists(fbd.SelectedPath) & !Directory.Exists(fbd.SelectedPath))
                {
                    fbd.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                }
            }

            if (fbd.ShowDialog() == DialogResult.OK)
            {
                // Reparse points are resolved before the mapped-drive conversion, so the
                // conversion sees the translated path.
                String path = ReparsePoint.TranslateReparsePoint(fbd.SelectedPath);

                path = this.UpdateIfMappedDrive(path);

                this._previousDirectory = fbd.SelectedPath;

                // Capacity leaves room for the backslash and the "*" that may be appended.
                StringBuilder sb = new StringBuilder(path, path.Length + 2);
                if (!sb.ToString().EndsWith(@"\"))
                {
                    sb.Append(@"\");
                }
                sb.Append("*");
                this.PathRuleTextBox.Text = sb.ToString();
            }
        }

        /// <summary>
        /// Drops the typed characters " / &gt; &lt; |; this only affects keystrokes, not text set
        /// by code or the dialogs.
        /// </summary>
        private void PathRuleTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            string invalidChars = "\"/><|";
            if (invalidChars.IndexOf(e.KeyChar) != -1)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Uppercases a leading macro as the user types, then reports validity; the event is raised
        /// with false when the box is emptied.
        /// </summary>
        private void PathRuleTextBox_TextChanged(object sender, EventArgs e)
        {

            Boolean valid = !String.IsNullOrEmpty(
                this.PathRuleTextBox.Text);

            if (valid)
            {
                if (valid)
                {
                    // Replacing Text moves the caret, so its position is saved and restored to
                    // keep typing in place.
                    int selectionStart = PathRuleTextBox.SelectionStart;
                    this.PathRuleTextBox.Text = UppercaseMacros(this.PathRuleTextBox.Text);
                    PathRuleTextBox.SelectionStart = selectionStart;
                }
            }

            this.OnRuleControlChanged(new RuleControlChangedEventArgs(valid));
        }

        /// <summary>
        /// A non-empty process choice replaces the path and clears the arguments; cancel or an
        /// empty choice changes nothing.
        /// </summary>
        private void PathRuleSlctPrcButton_Click(object sender, EventArgs e)
        {
            SelectProcessForm selectProcForm = new SelectProcessForm();
            DialogResult result = selectProcForm.ShowDialog(this);

            if (result == DialogResult.OK)
            {
                string value = selectProcForm.SelectedProcess;
                if (!string.IsNullOrEmpty(value))
                {
                    this.PathRuleTextBox.Text = value;
                    this.ArgsTextBox.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// The path is replaced only by a non-empty template path, and the arguments by any
        /// non-null template value, so an empty string clears them. With OverwriteSettings, each
        /// permission SID becomes a row of account name, "Add" and the SID, and each privilege name
        /// is added with the value false.
        /// </summary>
        private void PathRuleSlctTmpltButton_Click(object sender, EventArgs e)
        {
            SelectTemplateForm selectTmpltForm = new SelectTemplateForm();
            DialogResult result = selectTmpltForm.ShowDialog(this);

            if (result == DialogResult.OK && _ruleWizard != null)
            {
                CommandLine cmdLine = selectTmpltForm.SelectedCommandLine;
                if (cmdLine != null)
                {
                    string cmdPath = cmdLine.Path;
                    string args = cmdLine.Args;
                    List<string> permSids = cmdLine.PermissionSids;
                    List<string> permPrivs = cmdLine.PrivilegeNames;

                    if (!string.IsNullOrEmpty(cmdPath))
                    {
                        this.PathRuleTextBox.Text = cmdPath;
                    }
                    if (args != null)
                    {
                        this.ArgsTextBox.Text = args;
                    }
                    if (selectTmpltForm.OverwriteSettings)
                    {
                        List<string[]> permissions = new List<string[]>();
                        foreach (string sid in permSids)
                        {
                            string[] sidinfo = new string[3];

                            // An empty name is used when the SID cannot be parsed or translated.
                            sidinfo[0] = GetNameFromSidStr(sid);
                            sidinfo[1] = SecurityGroupActionEnum.Add.ToString();
                            sidinfo[2] = sid;

                            permissions.Add(sidinfo);
                        }

                        // Update the security filter settings for the rule
                        _ruleWizard.SetPermissions(permissions);

                        // Update the privilege settings for the rule
                        {
                            Dictionary<CymeTec.GPO.Policy.PrivilegesEnum, bool> privs = new Dictionary<CymeTec.GPO.Policy.PrivilegesEnum, bool>();
                            foreach (string priv in permPrivs)
                            {
                                // Each name must match a PrivilegesEnum member exactly, or
                                // Enum.Parse throws; a repeated name makes Dictionary.Add throw.
                                CymeTec.GPO.Policy.PrivilegesEnum value = (CymeTec.GPO.Policy.PrivilegesEnum)Enum.Parse(typeof(CymeTec.GPO.Policy.PrivilegesEnum), priv);
                                privs.Add(value, false);
                            }

                            _ruleWizard.SetPrivileges(privs);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// F3 opens the variable picker for the path box.
        /// </summary>
        private void PathRuleTextBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (((Keys)e.KeyCode) == Keys.F3)  // Select Variable
            {
                Utilities.DisplaySelectVariableForm(this.PathRuleTextBox);
            }
        }

        /// <summary>
        /// F3 opens the variable picker for the arguments box.
        /// </summary>
        private void ArgsTextBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (((Keys)e.KeyCode) == Keys.F3) // Select Variable
            {
                Utilities.DisplaySelectVariableForm(this.ArgsTextBox);
            }
        }

        /// <summary>
        /// A path with no extension is treated as a folder, for example "C:\Tools" and "C:\Tools\"
        /// both become "C:\Tools\*", while "C:\app.exe" and wildcard paths are left as they are.
        /// </summary>
        private void PathRuleControl_Leave(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(this.PathRuleTextBox.Text)
                && !this.PathRuleTextBox.Text.EndsWith(@"*"))
            {
                string ext = Path.GetExtension(this.PathRuleTextBox.Text);
                if(String.IsNullOrEmpty(ext))
                    this.PathRuleTextBox.Text = Path.Combine(this.PathRuleTextBox.Text, "*");
            }

        }

        /// <summary>
        /// Only space characters are removed; tabs and other whitespace stay.
        /// </summary>
        private static string TrimPath(string path)
        {
            char[] delim = {' '};
            return path.TrimEnd(delim).TrimStart(delim);
        }

        /// <summary>
        /// The returned universalName replaces the path entirely, so whatever the mapped-drive
        /// lookup yields for this path is what the caller gets.
        /// </summary>
        private string UpdateIfMappedDrive(string fileNameOrPath)
        {
            SrpUxMappedDriveInformation.RemoteNameInfo rn = SrpUxMappedDriveInformation.GetRemoteNameInfo(fileNameOrPath);

            return rn.universalName;
        }

        /// <summary>
        /// Only a macro at the very start is fixed, and only when the text begins with "%" and has
        /// more than two characters. The prefix of each macro's length is uppercased and compared;
        /// on the first match that prefix is swapped for the canonical token, so
        /// "%programfiles%\app\*" becomes "%PROGRAMFILES%\app\*" and the rest keeps its case.
        /// </summary>
        private string UppercaseMacros(string mixedPath)
        {
            string newPath = mixedPath;
            if (mixedPath.Length > 2 && '%' == mixedPath[0])
            {
                for (int i = 0; i < this.macros.Length; i++)
                {
                    if((mixedPath.Length >= this.macros[i].Length) 
                        && mixedPath.Substring(0, this.macros[i].Length).ToUpper().Contains(this.macros[i]))
                    {
                        string rest = mixedPath.Substring(this.macros[i].Length, (mixedPath.Length - this.macros[i].Length));
                        string upper = this.macros[i] + rest;
                        return upper;
                    }
                }
            }

            return newPath;
        }

        /// <summary>
        /// Finds the first two "%" signs; when the path starts with a single "%" and has a closing
        /// one, it passes only if the text up to the closing "%" is a known macro. For "%WINDIR%\x"
        /// the loop stops at position 8 and "%WINDIR%" matches, giving true; "%FOO%\x" gives false.
        /// Paths with one "%", a leading "%%" or no leading "%" all return true.
        /// </summary>
        private bool ValidateMacros(string path)
        {
            Boolean validates = false;

            int macroCount = 0;
            int closePercentPos = 0;

            if (path.Length > 2 && '%' == path[0] && !('%' == path[1]))
            {
                while (-1 != closePercentPos && 2 != macroCount)
                {
                    closePercentPos = path.IndexOf('%', closePercentPos);
                    if (-1 != closePercentPos)
                    {
                        macroCount++;
                        closePercentPos++;
                    }
                }
                if (2 == macroCount)
                {
                    for (int i = 0; i < this.macros.Length; i++)
                    {
                        if (path.Substring(0, closePercentPos).ToUpper().Contains(this.macros[i]))
                        {
                            return true;
                        }
                    }

                    return validates;
                }
                return true;
            }

            return true;
        }

        private string GetNameFromSidStr(string sidStr)
        {
            string name = string.Empty;
            try
            {
                SecurityIdentifier sid = new SecurityIdentifier(sidStr);
                name = sid.Translate(typeof(NTAccount)).ToString();
            }
            catch (Exception)
            {
                // Just return empty string.
            }

            return name;
        }

        /// <summary>
        /// This is generic enough to go in the Wizard.Framework.
        /// </summary>
        private static string NormalizePath(string path)
        {
            // Pairs of folder prefix and macro token, tried in order so the "(x86)" and SysWOW64
            // variants are checked before the shorter paths they share a start with. Each prefix
            // is compared part by part between backslashes, ignoring case, and the first match
            // replaces that prefix with its token. With a system folder of "C:\Windows\system32",
            // "C:\Windows\notepad.exe" becomes "%WINDIR%\notepad.exe" and "C:\Data\x" falls
            // through to the drive entry as "%OSDRIVE%\Data\x".
            string[] normalizations =
      {
        Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + " (x86)", PathRuleControl.programFiles,
        Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), PathRuleControl.programFiles,
        Environment.SystemDirectory, PathRuleControl.system32Files,
        Environment.SystemDirectory.Replace(@"\system32", @"\SysWOW64"), PathRuleControl.system32Files,
        Environment.SystemDirectory.Replace(@"\system32", ""), PathRuleControl.windir,
        Environment.SystemDirectory.Substring(0, 2), PathRuleControl.osDrive,
      };

      string[] pathParts = path.Split(@"\".ToCharArray());
      for (int i = 0; i < normalizations.Length; i += 2)
      {
        string[] normalizationParts = normalizations[i].Split(@"\".ToCharArray());
        if (normalizationParts.Length <= pathParts.Length)
        {
          bool match = true;
          int j = 0;
          foreach (string normalizationPart in normalizationParts)
          {
            string left = normalizationParts[j];
            string right = pathParts[j];
            if (!left.Equals(right, StringComparison.CurrentCultureIgnoreCase))
            {
              match = false;
              break;
            }
            j++;
          }
          if (match)
          {
            return normalizations[i + 1] + path.Substring(normalizations[i].Length);
          }
        }
      }

      // Paths without a drive letter, such as share paths, are returned unchanged.
      if (path.Length < 2 || path[1] != ':')
      {
        return path;
      }

      // Only paths on drives other than the system drive reach here; a fixed drive keeps its
      // letter, while removable and hot-plug drives swap "X:" for their macro, so "E:\setup.exe"
      // on removable media becomes "%REMOVABLE%\setup.exe". Any other device type throws.
      switch (SrpUxDeviceInformation.GetDeviceType(path.Substring(0, 1)))
      {
        case SrpUxDeviceInformation.DeviceType.NonRemoveable:
          return path;
        case SrpUxDeviceInformation.DeviceType.MediaRemoveable:
          path = PathRuleControl.removableDrive + path.Substring(2);
          return path;
        case SrpUxDeviceInformation.DeviceType.HotPlug:
          path = PathRuleControl.hotPlug + path.Substring(2);
          return path;
        default:
          throw new ArgumentOutOfRangeException("Unexpected device type detected");
      }
    }

        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.pathInfo1Label = new System.Windows.Forms.Label();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.PathRulePathLabel = new System.Windows.Forms.Label();
            this.PathRuleTextBox = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.PathRuleSlctTmpltButton = new System.Windows.Forms.Button();
            this.PathRuleSlctPrcButton = new System.Windows.Forms.Button();
            this.PathRuleBrowseFolderButton = new System.Windows.Forms.Button();
            this.PathRuleBrowseButton = new System.Windows.Forms.Button();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.PathRuleArgsLabel = new System.Windows.Forms.Label();
            this.ArgsTextBox = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel8 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel4);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel5);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel2);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel3);
            this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel8);
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(12, 5);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(5);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(425, 252);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Controls.Add(this.pathInfo1Label);
            this.flowLayoutPanel4.Location = new System.Drawing.Point(8, 8);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(417, 45);
            this.flowLayoutPanel4.TabIndex = 12;
            // 
            // pathInfo1Label
            // 
            this.pathInfo1Label.AutoSize = true;
            this.pathInfo1Label.Location = new System.Drawing.Point(3, 0);
            this.pathInfo1Label.Name = "pathInfo1Label";
            this.pathInfo1Label.Size = new System.Drawing.Size(85, 13);
            this.pathInfo1Label.TabIndex = 12;
            this.pathInfo1Label.Text = "Path Info1 Label";
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.Controls.Add(this.PathRulePathLabel);
            this.flowLayoutPanel5.Controls.Add(this.PathRuleTextBox);
            this.flowLayoutPanel5.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel5.Location = new System.Drawing.Point(8, 59);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            this.flowLayoutPanel5.Size = new System.Drawing.Size(417, 45);
            this.flowLayoutPanel5.TabIndex = 1;
            // 
            // PathRulePathLabel
            // 
            this.PathRulePathLabel.AutoSize = true;
            this.PathRulePathLabel.Location = new System.Drawing.Point(3, 0);
            this.PathRulePathLabel.Name = "PathRulePathLabel";
            this.PathRulePathLabel.Size = new System.Drawing.Size(108, 13);
            this.PathRulePathLabel.TabIndex = 0;
            this.PathRulePathLabel.Text = "Path Rule Path Label";
            // 
            // PathRuleTextBox
            // 
            this.PathRuleTextBox.Location = new System.Drawing.Point(3, 16);
            this.PathRuleTextBox.MaxLength = 260;
            this.PathRuleTextBox.Name = "PathRuleTextBox";
            this.PathRuleTextBox.Size = new System.Drawing.Size(407, 20);
            this.PathRuleTextBox.TabIndex = 2;
            this.PathRuleTextBox.TextChanged += new System.EventHandler(this.PathRuleTextBox_TextChanged);
            this.PathRuleTextBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.PathRuleTextBox_PreviewKeyDown);
            this.PathRuleTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PathRuleTextBox_KeyPress);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.PathRuleSlctTmpltButton);
            this.flowLayoutPanel2.Controls.Add(this.PathRuleSlctPrcButton);
            this.flowLayoutPanel2.Controls.Add(this.PathRuleBrowseFolderButton);
            this.flowLayoutPanel2.Controls.Add(this.PathRuleBrowseButton);
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(7, 110);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(2, 3, 3, 3);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(417, 26);
            this.flowLayoutPanel2.TabIndex = 3;
            // 
            // PathRuleSlctTmpltButton
            // 
            this.PathRuleSlctTmpltButton.AutoSize = true;
            this.PathRuleSlctTmpltButton.Location = new System.Drawing.Point(319, 3);
            this.PathRuleSlctTmpltButton.Name = "PathRuleSlctTmpltButton";
            this.PathRuleSlctTmpltButton.Size = new System.Drawing.Size(95, 23);
            this.PathRuleSlctTmpltButton.TabIndex = 7;
            this.PathRuleSlctTmpltButton.Text = "Select Template";
            this.PathRuleSlctTmpltButton.UseVisualStyleBackColor = true;
            this.PathRuleSlctTmpltButton.Click += new System.EventHandler(this.PathRuleSlctTmpltButton_Click);
            // 
            // PathRuleSlctPrcButton
            // 
            this.PathRuleSlctPrcButton.AutoSize = true;
            this.PathRuleSlctPrcButton.Location = new System.Drawing.Point(218, 3);
            this.PathRuleSlctPrcButton.Name = "PathRuleSlctPrcButton";
            this.PathRuleSlctPrcButton.Size = new System.Drawing.Size(95, 23);
            this.PathRuleSlctPrcButton.TabIndex = 6;
            this.PathRuleSlctPrcButton.Text = "Select Process";
            this.PathRuleSlctPrcButton.UseVisualStyleBackColor = true;
            this.PathRuleSlctPrcButton.Click += new System.EventHandler(this.PathRuleSlctPrcButton_Click);
            // 
            // PathRuleBrowseFolderButton
            // 
            this.PathRuleBrowseFolderButton.AutoSize = true;
            this.PathRuleBrowseFolderButton.Location = new System.Drawing.Point(117, 3);
            this.PathRuleBrowseFolderButton.Name = "PathRuleBrowseFolderButton";
            this.PathRuleBrowseFolderButton.Size = new System.Drawing.Size(95, 23);
            this.PathRuleBrowseFolderButton.TabIndex = 5;
            this.PathRuleBrowseFolderButton.Text = "Browse Folders";
            this.PathRuleBrowseFolderButton.UseVisualStyleBackColor = true;
            this.PathRuleBrowseFolderButton.Click += new System.EventHandler(this.PathRuleBrowseFolderButton_Click);
            // 
            // PathRuleBrowseButton
            // 
            this.PathRuleBrowseButton.AutoSize = true;
            this.PathRuleBrowseButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PathRuleBrowseButton.Location = new System.Drawing.Point(16, 3);
            this.PathRuleBrowseButton.Name = "PathRuleBrowseButton";
            this.PathRuleBrowseButton.Size = new System.Drawing.Size(95, 23);
            this.PathRuleBrowseButton.TabIndex = 4;
            this.PathRuleBrowseButton.Text = "Browse Files";
            this.PathRuleBrowseButton.UseVisualStyleBackColor = true;
            this.PathRuleBrowseButton.Click += new System.EventHandler(this.PathRuleBrowseButton_Click);
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.PathRuleArgsLabel);
            this.flowLayoutPanel3.Controls.Add(this.ArgsTextBox);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(8, 142);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(414, 42);
            this.flowLayoutPanel3.TabIndex = 8;
            // 
            // PathRuleArgsLabel
            // 
            this.PathRuleArgsLabel.AutoSize = true;
            this.PathRuleArgsLabel.Location = new System.Drawing.Point(3, 0);
            this.PathRuleArgsLabel.Name = "PathRuleArgsLabel";
            this.PathRuleArgsLabel.Size = new System.Drawing.Size(107, 13);
            this.PathRuleArgsLabel.TabIndex = 1;
            this.PathRuleArgsLabel.Text = "Path Rule Args Label";
            // 
            // ArgsTextBox
            // 
            this.ArgsTextBox.Location = new System.Drawing.Point(3, 16);
            this.ArgsTextBox.Name = "ArgsTextBox";
            this.ArgsTextBox.Size = new System.Drawing.Size(407, 20);
            this.ArgsTextBox.TabIndex = 9;
            this.ArgsTextBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.ArgsTextBox_PreviewKeyDown);
            // 
            // flowLayoutPanel8
            // 
            this.flowLayoutPanel8.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel8.Location = new System.Drawing.Point(8, 190);
            this.flowLayoutPanel8.Name = "flowLayoutPanel8";
            this.flowLayoutPanel8.Size = new System.Drawing.Size(414, 54);
            this.flowLayoutPanel8.TabIndex = 14;
            // 
            // PathRuleControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "PathRuleControl";
            this.Size = new System.Drawing.Size(440, 263);
            this.Leave += new System.EventHandler(this.PathRuleControl_Leave);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.flowLayoutPanel5.ResumeLayout(false);
            this.flowLayoutPanel5.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private FlowLayoutPanel flowLayoutPanel1;
        private Label PathRulePathLabel;
        /// <summary>
        /// The designer caps typed input in this box at 260 characters.
        /// </summary>
        private TextBox PathRuleTextBox;
        private Button PathRuleBrowseButton;
        /// <summary>
        /// Lays its buttons out right to left, so the template button, added first, sits at the far
        /// right.
        /// </summary>
        private FlowLayoutPanel flowLayoutPanel2;
        private Button PathRuleSlctPrcButton;
        private FlowLayoutPanel flowLayoutPanel3;
        private TextBox ArgsTextBox;
        private Label PathRuleArgsLabel;
        private Button PathRuleSlctTmpltButton;
        private FlowLayoutPanel flowLayoutPanel5;
        private FlowLayoutPanel flowLayoutPanel8;
        private Button PathRuleBrowseFolderButton;
        private FlowLayoutPanel flowLayoutPanel4;
        private Label pathInfo1Label;
    }
}
