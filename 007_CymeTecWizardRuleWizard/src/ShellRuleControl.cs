/*
 * A WinForms user control that collects a shell rule's fixed program path and an editable argument
 * or target path, then reports each edit to listeners through RuleControlChanged. The argument box
 * can be filled by typing, by a file dialog (the result is converted through
 * SrpUxMappedDriveInformation), by a process picker, or by a template picker that can also push
 * permissions and privileges into the owning RuleWizard. Typing in that box triggers TextChanged,
 * which uppercases a recognised leading %MACRO% and then raises the event. The RuleWizard property
 * must be assigned before template selection has any effect.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using CymeTec.Wizard.RuleWizard.Properties;
using System.Security.Principal;
using System.ComponentModel;
using CymeTec.GPO.Policy;
using CymeTec.GPO.Policy.CommandLine;

namespace CymeTec.Wizard.RuleWizard {
	public class ShellRuleControl : UserControl {

		public ShellRuleControl() {
			InitializeComponent();

			// Known macros in uppercase. UppercaseMacros and ValidateMacros compare against them,
			// and %HOT% is not among them.
			this.macros[0] = ShellRuleControl.programFiles;
			this.macros[1] = ShellRuleControl.system32Files;
			this.macros[2] = ShellRuleControl.windir;
			this.macros[3] = ShellRuleControl.osDrive;
			this.macros[4] = ShellRuleControl.removableDrive;
			this.macros[5] = @"%SYSTEMROOT%";

			this.shellInfo1Label.Text = Resources.ShellInfo1Label;
			this.shellRulePathLabel.Text = Resources.ShellRulePathLabel;
			this.shellRuleArgsLabel.Text = Resources.ShellRuleArgsLabel;

			this.shellRuleBrowseButton.Text = Resources.PathRuleBrowseButton;

			this.FilePath = @"%SystemRoot%\System32\btes.exe";
		}

		#region RuleControlInterface

		public RuleWizard RuleWizard {
			set {
				this._ruleWizard = value;
			}
		}

		/// <summary>
		/// Reading this trims spaces from the box and writes the trimmed text back, so a read
		/// changes the control's text. Empty text yields null. The private setter ignores null.
		/// </summary>
		public string FilePath {
			get {
				this.shellRuleTextBox.Text = TrimPath(this.shellRuleTextBox.Text);
				if (string.IsNullOrEmpty(this.shellRuleTextBox.Text))
					return null;

				try {
					return this.shellRuleTextBox.Text;
				}
				catch (Exception) {
					return null;
				}
			}
			private set {
				if (value != null) {
					this.shellRuleTextBox.Text = value;
				}
			}
		}

		/// <summary>
		/// Same trim-and-write-back read as FilePath, but for the editable argument box. Empty text
		/// yields null.
		/// </summary>
		public string FileArgs {
			get {
				this.shellRuleArgsTextBox.Text = TrimPath(this.shellRuleArgsTextBox.Text);
				if (String.IsNullOrEmpty(this.shellRuleArgsTextBox.Text))
					return null;

				try {
					return this.shellRuleArgsTextBox.Text;
				}
				catch (Exception) {
					return null;
				}
			}
			private set {
				if (value != null) {
					this.shellRuleArgsTextBox.Text = value;
				}
			}
		}

		public string Filter {
			set {
				_filter = value;
			}
		}

		/// <summary>
		/// Reports true for any content. TextChanged uses it to decide whether to uppercase macros
		/// and passes it on in RuleControlChanged.
		/// </summary>
		public bool Validates {
			get {
				bool validates = true;

				return validates;
			}
		}
		#endregion RuleControlInterface

		protected virtual void OnRuleControlChanged(RuleControlChangedEventArgs e) {
			if (RuleControlChanged != null) {
				RuleControlChanged(this, e);
			}
		}

		/// <summary>
		/// Initial directory fallback: the argument text with one trailing '*' removed, then the
		/// last picked file, then Program Files. Because _previousFile starts empty, the first
		/// fallback fails until a file has been chosen once.
		/// </summary>
		private void ShellRuleBrowseButton_Click(object sender, EventArgs e) {
			OpenFileDialog openFileDialog = new OpenFileDialog();

			openFileDialog.CheckFileExists = true;
			openFileDialog.DereferenceLinks = true;
			openFileDialog.Multiselect = false;
			openFileDialog.RestoreDirectory = true;

			if (this.shellRuleArgsTextBox.Text.Length != 0) {
				// if trailing asterick, remove so initialdirectory is to valid directory
				if (this.shellRuleArgsTextBox.Text[this.shellRuleArgsTextBox.Text.Length - 1].Equals('*')) {
					openFileDialog.InitialDirectory = this.shellRuleArgsTextBox.Text.Substring(0, this.shellRuleArgsTextBox.Text.Length - 1);
				}
				else {
					openFileDialog.InitialDirectory = this.shellRuleArgsTextBox.Text;
				}

				// If invalid directory, then try again and finally only specify program files directory for initialdirectory
				if (!File.Exists(openFileDialog.InitialDirectory) &
					!Directory.Exists(openFileDialog.InitialDirectory)) {
					openFileDialog.InitialDirectory = this._previousFile;
					if (!File.Exists(openFileDialog.InitialDirectory) &
						!Directory.Exists(openFileDialog.InitialDirectory)) {
						openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
					}
				}
			}
			else {
				openFileDialog.InitialDirectory = this._previousFile;
				if (!File.Exists(openFileDialog.InitialDirectory) &
					!Directory.Exists(openFileDialog.InitialDirectory)) {
					openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
				}
			}

			if (this._filter != null) {
				openFileDialog.Filter = this._filter;
			}

			if (DialogResult.OK == openFileDialog.ShowDialog(this)) {
				// The box receives the converted name from UpdateIfMappedDrive, while
				// _previousFile keeps the dialog's own path so the next dialog opens there.
				string mappedDriveFile = UpdateIfMappedDrive(openFileDialog.FileName);
				this.shellRuleArgsTextBox.Text = mappedDriveFile;
				this._previousFile = openFileDialog.FileName;
			}
		}
		private void ShellRuleSlctPrcButton_Click(object sender, EventArgs e) {
			var selectProcessForm = new SelectProcessForm();

			var result = selectProcessForm.ShowDialog(this);
			if (result == DialogResult.OK) {
				var selectedProcess = selectProcessForm.SelectedProcess;

				if (!string.IsNullOrEmpty(selectedProcess)) {
					this.shellRuleArgsTextBox.Text = selectedProcess;
				}
			}

		}
		private void ShellRuleSlctTmpltButton_Click(object sender, EventArgs e) {
			var selectTemplateForm = new SelectTemplateForm();

			DialogResult result = selectTemplateForm.ShowDialog(this);
			// Without an assigned RuleWizard nothing is applied, even if the user pressed OK.
			if (result == DialogResult.OK && this._ruleWizard != null) {
				CommandLine commandLine = selectTemplateForm.SelectedCommandLine;
				if (commandLine != null) {
					string path = commandLine.Path;
					string args = commandLine.Args;
					var permissionSids = commandLine.PermissionSids;
					var privilegeNames = commandLine.PrivilegeNames;

					if (!string.IsNullOrEmpty(path)) {
						this.shellRuleArgsTextBox.Text = path;
					}
					if (selectTemplateForm.OverwriteSettings) {

						// Set permissions
						var access = new List<string[]>();
						// Each permission row is [account name, "Add", SID]. The name is empty
						// when the SID cannot be translated.
						foreach(var permissionSid in permissionSids) 
						{
							var subAccess = new string[3];
							subAccess[0] = GetNameFromSidStr(permissionSid);
							subAccess[1] = SecurityGroupActionEnum.Add.ToString();
							subAccess[2] = permissionSid;
							access.Add(subAccess);
						}
						this._ruleWizard.SetPermissions(access);

						// Set privileges
						var privileges = new Dictionary<PrivilegesEnum, bool>();
						foreach (var privilegeName in privilegeNames) {
							// Enum.Parse throws on a name that is not a PrivilegesEnum member, and
							// Dictionary.Add throws if a name repeats. Every privilege is entered
							// with the value false.
							var privilege = (PrivilegesEnum)Enum.Parse(typeof(PrivilegesEnum), privilegeName);
							privileges.Add(privilege, false);
						}
						this._ruleWizard.SetPrivileges(privileges);
					}
				}
			}

		}
		private void ShellRuleArgsTextBox_KeyPress(object sender, KeyPressEventArgs e) {
			// Typed double quotes, forward slashes, angle brackets and pipes are swallowed by
			// marking the key handled.
			if ("\"/><|".IndexOf(e.KeyChar) != -1) {
				e.Handled = true;
			}
		}
		private void ShellRuleArgsTextBox_TextChanged(object sender, EventArgs e) {
			bool validates = this.Validates;
			if (validates) {
				if (validates) {
					// Assigning Text moves the caret to the start. Uppercasing keeps the length,
					// so the saved index is restored to keep the caret where the user was typing.
					int cursor = this.shellRuleArgsTextBox.SelectionStart;
					this.shellRuleArgsTextBox.Text = UppercaseMacros(this.shellRuleArgsTextBox.Text);
					this.shellRuleArgsTextBox.SelectionStart = cursor;
				}
			}

			OnRuleControlChanged(new RuleControlChangedEventArgs(validates));
		}
		private void ShellRuleArgsTextBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e) {
			if (e.KeyCode == Keys.F3) {
				Utilities.DisplaySelectVariableForm(this.shellRuleArgsTextBox);
			}
		}

		/// <summary>
		/// Removes only leading and trailing space characters, not tabs or other whitespace.
		/// </summary>
		private static string TrimPath(string path) {
			char[] removeBadChars = new char[] { ' ' };
			return path.TrimEnd(removeBadChars).TrimStart(removeBadChars);
		}
		private string UpdateIfMappedDrive(string fileNameOrPath) {
			string input;
			input = SrpUxMappedDriveInformation.GetRemoteNameInfo(fileNameOrPath).universalName;
			return input;
		}
		/// <summary>
		/// Only text longer than two characters that begins with '%' is considered. The first macro
		/// whose length-sized prefix equals it case-insensitively replaces that prefix, e.g.
		/// "%programfiles%\app.exe" becomes "%PROGRAMFILES%\app.exe". Anything else is returned
		/// unchanged.
		/// </summary>
		private string UppercaseMacros(string mixedPath) {
			string lowerPath = mixedPath;
			if (2 < mixedPath.Length && '%' == mixedPath[0]) {
				for (int i = 0; i < this.macros.Length; i++) {
					if (this.macros[i].Length <= mixedPath.Length && mixedPath.Substring(0, this.macros[i].Length).ToUpper().Contains(this.macros[i])) {
						string afterMacro = mixedPath.Substring(this.macros[i].Length, (mixedPath.Length - this.macros[i].Length));
						return this.macros[i] + afterMacro;
					}
				}
			}
			return lowerPath;
		}
		/// <summary>
		/// Scans for the first two '%' characters, leaving checkMacroLoc just past the second. With
		/// two found, the prefix up to there must contain a known macro: "%windir%\x" gives prefix
		/// "%windir%", matching %WINDIR% and returning true, while "%foo%\x" returns false. Text
		/// with fewer than two '%', or not starting with a single '%', returns true.
		/// </summary>
		private bool ValidateMacros(string path) {
			bool valid = false;
			int macroCount = 0;
			int checkMacroLoc = 0;
			if (2 < path.Length && '%' == path[0] & '%' != path[1]) {
				while (-1 != checkMacroLoc & 2 != macroCount) {
					checkMacroLoc = path.IndexOf('%', checkMacroLoc);
					if (-1 != checkMacroLoc) {
						macroCount++;
						checkMacroLoc++;
					}
				}
				if (2 == macroCount) {
					for (int i = 0; i < this.macros.Length; i++) {
						string beforeMacro = path.Substring(0, checkMacroLoc);
						if (beforeMacro.ToUpper().Contains(this.macros[i])) {
							return true;
						}
					}
					return valid;
				}
				else {
					return true;
				}
			}
			return true;
		}

		/// <summary>
		/// Any failure, such as a malformed SID string or one that does not map to an account,
		/// leaves the name as the empty string.
		/// </summary>
		private string GetNameFromSidStr(string sidStr) {
			var name = string.Empty;

			try {
				var sid = new SecurityIdentifier(sidStr);
				name = sid.Translate(typeof(NTAccount)).ToString();
			}
			catch (Exception) { }

			return name;
		}

		/// <summary>
		/// Entries are (folder, macro) pairs matched segment by segment, ignoring case. More
		/// specific folders come first because a prefix match on C:\Windows or C:\ would otherwise
		/// swallow System32 paths, e.g. "C:\Windows\System32\cmd.exe" becomes "%SYSTEM32%\cmd.exe".
		/// </summary>
		private static string NormalizePath(string path) {
			string[] paths = new string[] {
				Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + " (x86)", @"%PROGRAMFILES%",
				Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), @"%PROGRAMFILES%",
				Environment.SystemDirectory, @"%SYSTEM32%",
				Environment.SystemDirectory.Replace(@"\system32", @"\SysWOW64"), @"%SYSTEM32%",
				Environment.SystemDirectory.Replace(@"\system32", ""), @"%WINDIR%",
				Environment.SystemDirectory.Substring(0,2), @"%OSDRIVE%"
			};
			string[] path_lines = path.Split('\\');
			for (int i = 0; i < paths.Length; i = i + 2) {
				string[] check_lines = paths[i].Split('\\');
				// A folder with more segments than the path cannot be its prefix.
				if (check_lines.Length <= path_lines.Length) {
					bool equal = true;
					int grp = 0;
					foreach (string s in check_lines) {
						string in_lin = check_lines[grp];
						string rt_lin = path_lines[grp];
						if (!in_lin.Equals(rt_lin, StringComparison.CurrentCultureIgnoreCase)) {
							equal = false;
							break;
						}
						grp++;
					}
					if (equal) {
						// Segments matched case-insensitively have the same length, so cutting
						// paths[i].Length characters removes exactly the matched folder.
						return paths[i + 1] + path.Substring(paths[i].Length);
					}
				}

			}

			// Reached only for drives other than the OS drive, which the %OSDRIVE% entry already
			// matched. For example, "E:\tools\a.exe" on removable media becomes
			// "%REMOVABLE%\tools\a.exe". Fixed drives are kept, and any other device type throws.
			if (path.Length >= 2 && path[1] == ':') {
				switch (SrpUxDeviceInformation.GetDeviceType(path.Substring(0, 1))) {
					case SrpUxDeviceInformation.DeviceType.NonRemoveable:
						return path;
					case SrpUxDeviceInformation.DeviceType.MediaRemoveable:
						path = removableDrive + path.Substring(2);
						return path;
					case SrpUxDeviceInformation.DeviceType.HotPlug:
						path = hotPlug + path.Substring(2);
						return path;
					default:
						throw new System.ArgumentOutOfRangeException("Unexpected device type detected");
				}
			}

			return path;
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (this.components != null)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Stacks the info label, the read-only path box, the argument box with its key and text
		/// handlers, and a right-to-left button row where the template button starts hidden. Both
		/// boxes cap input at 260 characters.
		/// </summary>
		private void InitializeComponent() {
			this.flowLayoutPanel1 = new FlowLayoutPanel();
			this.flowLayoutPanel3 = new FlowLayoutPanel();
			this.shellInfo1Label = new Label();
			this.flowLayoutPanel5 = new FlowLayoutPanel();
			this.shellRulePathLabel = new Label();
			this.shellRuleTextBox = new TextBox();
			this.flowLayoutPanel4 = new FlowLayoutPanel();
			this.shellRuleArgsLabel = new Label();
			this.shellRuleArgsTextBox = new TextBox();
			this.flowLayoutPanel2 = new FlowLayoutPanel();
			this.shellRuleSlctTmpltButton = new Button();
			this.shellRuleSlctPrcButton = new Button();
			this.shellRuleBrowseButton = new Button();
			this.flowLayoutPanel8 = new System.Windows.Forms.FlowLayoutPanel();
			this.flowLayoutPanel1.SuspendLayout();
			this.flowLayoutPanel3.SuspendLayout();
			this.flowLayoutPanel5.SuspendLayout();
			this.flowLayoutPanel4.SuspendLayout();
			this.flowLayoutPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel3);
			this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel5);
			this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel4);
			this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel2);
			this.flowLayoutPanel1.Controls.Add(this.flowLayoutPanel8);
			this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel1.Location = new System.Drawing.Point(8, 8);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(5);
			this.flowLayoutPanel1.Size = new System.Drawing.Size(425, 283);
			this.flowLayoutPanel1.TabIndex = 0;
			// 
			// flowLayoutPanel3
			// 
			this.flowLayoutPanel3.Controls.Add(this.shellInfo1Label);
			this.flowLayoutPanel3.Location = new System.Drawing.Point(8, 8);
			this.flowLayoutPanel3.Name = "flowLayoutPanel3";
			this.flowLayoutPanel3.Size = new System.Drawing.Size(414, 70);
			this.flowLayoutPanel3.TabIndex = 11;
			// 
			// shellInfo1Label
			// 
			this.shellInfo1Label.AutoSize = true;
			this.shellInfo1Label.Location = new System.Drawing.Point(3, 0);
			this.shellInfo1Label.Name = "shellInfo1Label";
			this.shellInfo1Label.Size = new System.Drawing.Size(86, 13);
			this.shellInfo1Label.TabIndex = 12;
			this.shellInfo1Label.Text = "Shell Info1 Label";
			// 
			// flowLayoutPanel5
			// 
			this.flowLayoutPanel5.Controls.Add(this.shellRulePathLabel);
			this.flowLayoutPanel5.Controls.Add(this.shellRuleTextBox);
			this.flowLayoutPanel5.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel5.Location = new System.Drawing.Point(8, 84);
			this.flowLayoutPanel5.Name = "flowLayoutPanel5";
			this.flowLayoutPanel5.Size = new System.Drawing.Size(417, 45);
			this.flowLayoutPanel5.TabIndex = 7;
			// 
			// shellRulePathLabel
			// 
			this.shellRulePathLabel.AutoSize = true;
			this.shellRulePathLabel.Location = new System.Drawing.Point(3, 0);
			this.shellRulePathLabel.Name = "shellRulePathLabel";
			this.shellRulePathLabel.Size = new System.Drawing.Size(109, 13);
			this.shellRulePathLabel.TabIndex = 10;
			this.shellRulePathLabel.Text = "Shell Rule Path Label";
			// 
			// shellRuleTextBox
			// 
			this.shellRuleTextBox.Location = new System.Drawing.Point(3, 16);
			this.shellRuleTextBox.MaxLength = 260;
			this.shellRuleTextBox.Name = "shellRuleTextBox";
			this.shellRuleTextBox.ReadOnly = true;
			this.shellRuleTextBox.Size = new System.Drawing.Size(407, 20);
			this.shellRuleTextBox.TabIndex = 8;
			// 
			// flowLayoutPanel4
			// 
			this.flowLayoutPanel4.Controls.Add(this.shellRuleArgsLabel);
			this.flowLayoutPanel4.Controls.Add(this.shellRuleArgsTextBox);
			this.flowLayoutPanel4.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel4.Location = new System.Drawing.Point(8, 135);
			this.flowLayoutPanel4.Name = "flowLayoutPanel4";
			this.flowLayoutPanel4.Size = new System.Drawing.Size(417, 45);
			this.flowLayoutPanel4.TabIndex = 5;
			// 
			// shellRuleArgsLabel
			// 
			this.shellRuleArgsLabel.AutoSize = true;
			this.shellRuleArgsLabel.Location = new System.Drawing.Point(3, 0);
			this.shellRuleArgsLabel.Name = "shellRuleArgsLabel";
			this.shellRuleArgsLabel.Size = new System.Drawing.Size(108, 13);
			this.shellRuleArgsLabel.TabIndex = 9;
			this.shellRuleArgsLabel.Text = "Shell Rule Args Label";
			// 
			// shellRuleArgsTextBox
			// 
			this.shellRuleArgsTextBox.Location = new System.Drawing.Point(3, 16);
			this.shellRuleArgsTextBox.MaxLength = 260;
			this.shellRuleArgsTextBox.Name = "shellRuleArgsTextBox";
			this.shellRuleArgsTextBox.Size = new System.Drawing.Size(407, 20);
			this.shellRuleArgsTextBox.TabIndex = 6;
			this.shellRuleArgsTextBox.TextChanged += new EventHandler(this.ShellRuleArgsTextBox_TextChanged);
			this.shellRuleArgsTextBox.PreviewKeyDown += new PreviewKeyDownEventHandler(this.ShellRuleArgsTextBox_PreviewKeyDown);
			this.shellRuleArgsTextBox.KeyPress += new KeyPressEventHandler(this.ShellRuleArgsTextBox_KeyPress);
			// 
			// flowLayoutPanel2
			// 
			this.flowLayoutPanel2.Controls.Add(this.shellRuleSlctTmpltButton);
			this.flowLayoutPanel2.Controls.Add(this.shellRuleSlctPrcButton);
			this.flowLayoutPanel2.Controls.Add(this.shellRuleBrowseButton);
			this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.flowLayoutPanel2.Location = new System.Drawing.Point(7, 186);
			this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(2, 3, 3, 3);
			this.flowLayoutPanel2.Name = "flowLayoutPanel2";
			this.flowLayoutPanel2.Size = new System.Drawing.Size(417, 26);
			this.flowLayoutPanel2.TabIndex = 1;
			// 
			// shellRuleSlctTmpltButton
			// 
			this.shellRuleSlctTmpltButton.AutoSize = true;
			this.shellRuleSlctTmpltButton.Location = new System.Drawing.Point(319, 3);
			this.shellRuleSlctTmpltButton.Name = "shellRuleSlctTmpltButton";
			this.shellRuleSlctTmpltButton.Size = new System.Drawing.Size(95, 23);
			this.shellRuleSlctTmpltButton.TabIndex = 4;
			this.shellRuleSlctTmpltButton.Text = "Select Template";
			this.shellRuleSlctTmpltButton.UseVisualStyleBackColor = true;
			this.shellRuleSlctTmpltButton.Visible = false;
			this.shellRuleSlctTmpltButton.Click += new System.EventHandler(this.ShellRuleSlctTmpltButton_Click);
			// 
			// shellRuleSlctPrcButton
			// 
			this.shellRuleSlctPrcButton.AutoSize = true;
			this.shellRuleSlctPrcButton.Location = new System.Drawing.Point(218, 3);
			this.shellRuleSlctPrcButton.Name = "shellRuleSlctPrcButton";
			this.shellRuleSlctPrcButton.Size = new System.Drawing.Size(95, 23);
			this.shellRuleSlctPrcButton.TabIndex = 3;
			this.shellRuleSlctPrcButton.Text = "Select Process";
			this.shellRuleSlctPrcButton.UseVisualStyleBackColor = true;
			this.shellRuleSlctPrcButton.Click += new System.EventHandler(this.ShellRuleSlctPrcButton_Click);
			// 
			// shellRuleBrowseButton
			// 
			this.shellRuleBrowseButton.AutoSize = true;
			this.shellRuleBrowseButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.shellRuleBrowseButton.Location = new System.Drawing.Point(117, 3);
			this.shellRuleBrowseButton.Name = "shellRuleBrowseButton";
			this.shellRuleBrowseButton.Size = new System.Drawing.Size(95, 23);
			this.shellRuleBrowseButton.TabIndex = 2;
			this.shellRuleBrowseButton.Text = "Browse Files";
			this.shellRuleBrowseButton.UseVisualStyleBackColor = true;
			this.shellRuleBrowseButton.Click += new System.EventHandler(this.ShellRuleBrowseButton_Click);
			// 
			// flowLayoutPanel8
			// 
			this.flowLayoutPanel8.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.flowLayoutPanel8.Location = new System.Drawing.Point(8, 218);
			this.flowLayoutPanel8.Name = "flowLayoutPanel8";
			this.flowLayoutPanel8.Size = new System.Drawing.Size(414, 56);
			this.flowLayoutPanel8.TabIndex = 13;
			// 
			// ShellRuleControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.flowLayoutPanel1);
			this.Name = "ShellRuleControl";
			this.Size = new System.Drawing.Size(440, 294);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.flowLayoutPanel3.ResumeLayout(false);
			this.flowLayoutPanel3.PerformLayout();
			this.flowLayoutPanel5.ResumeLayout(false);
			this.flowLayoutPanel5.PerformLayout();
			this.flowLayoutPanel4.ResumeLayout(false);
			this.flowLayoutPanel4.PerformLayout();
			this.flowLayoutPanel2.ResumeLayout(false);
			this.flowLayoutPanel2.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Macro tokens placed in front of paths in place of known folders or drive classes.
		/// </summary>
		private const string hotPlug = @"%HOT%";
		private const string osDrive = @"%OSDRIVE%";
		private const string programFiles = @"%PROGRAMFILES%";
		private const string removableDrive = @"%REMOVABLE%";
		private const string system32Files = @"%SYSTEM32%";
		private const string windir = @"%WINDIR%";

		#region Private Fields
		public event CymeTec.Wizard.RuleWizard.RuleControlChangedEventHandler RuleControlChanged;

		private string _filter;
		private RuleWizard _ruleWizard;
		#endregion Private Fields

		private IContainer components;
		private FlowLayoutPanel flowLayoutPanel1;
		private Label shellRulePathLabel;
		private TextBox shellRuleTextBox;
		private Button shellRuleBrowseButton;
		private FlowLayoutPanel flowLayoutPanel2;
		private FlowLayoutPanel flowLayoutPanel3;
		private FlowLayoutPanel flowLayoutPanel5;
		private FlowLayoutPanel flowLayoutPanel8;
		private Label shellInfo1Label;
		private Button shellRuleSlctTmpltButton;
		private Button shellRuleSlctPrcButton;
		private FlowLayoutPanel flowLayoutPanel4;
		private Label shellRuleArgsLabel;
		private TextBox shellRuleArgsTextBox;

		/// <summary>
		/// Filled in the constructor. The order is the order UppercaseMacros and ValidateMacros
		/// test entries.
		/// </summary>
		private string[] macros = new string[6];
		private string _previousFile = "";
	}
}
