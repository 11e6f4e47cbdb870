namespace CymeTec.Wizard.RuleWizard
{
    using System;
    using System.Windows.Forms;
    using CymeTec.GPO.Policy;

    /// <summary>
    /// Hash rule control
    /// </summary>
    public partial class HashRuleControl : UserControl
    {
        #region Private Fields

        private const string hotPlug = "%HOT%";
        private const string osDrive = "%OSDRIVE%";
        private const string programFiles = "%PROGRAMFILES%";
        private const string removableDrive = "%REMOVABLE%";
        private const string system32Files = "%SYSTEM32%";
        private const string windir = "%WINDIR%";

        private string _filter;
        private RuleWizard _ruleWizard;
        /// <summary>
        /// The order here is the order in which UppercaseMacros and ValidateMacros try the macros.
        /// The constructor fills all six slots, and both methods expect none of them to be null.
        /// </summary>
        private string[] macros = new string[6];
        private string _previousFile = "";
        /// <summary>
        /// This stays empty until a file or process has been chosen.
        /// </summary>
        private string _programTimeDateStamp = string.Empty;

        #endregion Private Fields

        #region Public Events

        /// <summary>
        /// RuleControlChanged event.
        /// </summary>
        public event RuleControlChangedEventHandler RuleControlChanged;

        #endregion Public Events

        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="HashRuleControl"/> class.
        /// </summary>
        public HashRuleControl()
        {
            this.InitializeComponent();
            this.macros[0] = HashRuleControl.programFiles;
            this.macros[1] = HashRuleControl.system32Files;
            this.macros[2] = HashRuleControl.windir;
            this.macros[3] = HashRuleControl.osDrive;
            this.macros[4] = HashRuleControl.removableDrive;
            this.macros[5] = HashRuleControl.hotPlug;

            this.HashRuleHashLabel.Text = CymeTec.Wizard.RuleWizard.Properties.Resources.HashRuleHashLabel;
            this.hashInfo1Label.Text = CymeTec.Wizard.RuleWizard.Properties.Resources.HashInfo1Label;
            this.HashRuleFilenameLabel.Text = CymeTec.Wizard.RuleWizard.Properties.Resources.HashRuleFilenameLabel;
            this.HashRuleHashLabel.Text = CymeTec.Wizard.RuleWizard.Properties.Resources.HashRuleHashLabel;
            this.HashRuleArgsLabel.Text = CymeTec.Wizard.RuleWizard.Properties.Resources.PathRuleArgsLabel;
            this.HashRuleBrowseButton.Text = CymeTec.Wizard.RuleWizard.Properties.Resources.PathRuleBrowseButton;
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// Gets or sets the file path. Use when rule type is 'Hash'.
        /// </summary>
        public string FilePath
        {
            get { return this.HashRuleTextBox.Text; }
            set
            {
                // A null value is ignored and the current text is kept. An empty string does clear
                // the box.
                if (value != null)
                {
                    this.HashRuleTextBox.Text = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the Hash filename.
        /// </summary>
        public string HashFilename
        {
            get { return this.HashRuleFilenameTextBox.Text; }
            set
            {
                // A null value is ignored and the current name is kept.
                if (value != null)
                {
                    this.HashRuleFilenameTextBox.Text = value;
                }
            }
        }

        /// <summary>
        /// Gets the Args string.
        /// </summary>
        public string Args
        {
            get { return this.ArgsTextBox.Text; }
        }

        /// <summary>
        /// Sets a single filter string. Use when rule type is 'Hash'. Allows filtering for which files are displayed. Only files that
        /// match the file filter can be selected by the user. For example, the filter
        /// "Dynamically Linked Libraries (*.dll)|*.dll" would allow only files with the .dll file extension.
        /// </summary>
        public string Filter
        {
            set { this._filter = value; }
        }

        /// <summary>
        /// Gets the time date stamp of the selected application.
        /// </summary>
        public string ProgramTimeDateStamp { get { return this._programTimeDateStamp; } }

        /// <summary>
        /// Sets a reference to a RuleWizard instance. Use to allow the control to validate during wizard operations.
        /// </summary>
        public RuleWizard RuleWizard { set { this._ruleWizard = value; } }

        /// <summary>
        /// Gets a value indicating whether this control's data validates.
        /// </summary>
        public bool Validates
        {
            get
            {
                bool valid = false;

                // Only emptiness is checked. Any non-empty text counts as valid, whether or not it
                // looks like a hash.
                if (!string.IsNullOrEmpty(this.HashRuleTextBox.Text))
                {
                    valid = true;
                }

                return valid;
            }
        }

        #endregion Public Properties

        #region Protected Methods

        /// <summary>
        /// Raises the RuleControlChanged event.
        /// </summary>
        /// <param name="e">A <see cref="RuleControlChangedEventArgs"/> that contains the event data.</param>
        protected virtual void OnRuleControlChanged(RuleControlChangedEventArgs e)
        {
            if (RuleControlChanged != null)
            {
                RuleControlChanged(this, e);
            }
        }

        #endregion

        #region Private Methods

        private void HashRuleBrowseButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.CheckFileExists = true;
            openFileDialog.DereferenceLinks = true;
            openFileDialog.Multiselect = false;
            openFileDialog.RestoreDirectory = true;
            if (this.HashRuleTextBox.Text.Length > 0)
            {
                // A trailing '*' is dropped so that a wildcard entry such as "C:\Tools\*" opens
                // the dialog at "C:\Tools\".
                if (this.HashRuleTextBox.Text[this.HashRuleTextBox.Text.Length-1].Equals('*'))
                {
                    openFileDialog.InitialDirectory = this.HashRuleTextBox.Text.Substring(0, this.HashRuleTextBox.Text.Length - 1);
                }
                else
                {
                    openFileDialog.InitialDirectory = this.HashRuleTextBox.Text;
                }

                // After a file is picked, the text box holds a hash rather than a path, so neither
                // check passes. The dialog then reopens at the last chosen file, and falls back to
                // Program Files if that file is missing too.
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
                // _previousFile starts as "", which matches neither a file nor a directory, so the
                // first browse always opens in Program Files.
                openFileDialog.InitialDirectory = _previousFile;
                if (!System.IO.File.Exists(openFileDialog.InitialDirectory) & !System.IO.Directory.Exists(openFileDialog.InitialDirectory))
                {
                    openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                }
            }
            // With no filter set, the dialog keeps its default and shows all files.
            if (this._filter != null)
            {
                openFileDialog.Filter = this._filter;
            }

            // Cancelling the dialog leaves all current values as they were.
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                this.UpdateHashValues(openFileDialog.FileName);
            }
        }

        private void HashRuleTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled drops the keystroke. These characters are not allowed in Windows
            // file names.
            if ("\"/><|".IndexOf(e.KeyChar) != -1)
            {
                e.Handled = true;
            }
        }

        private void HashRuleTextBox_TextChanged(object sender, EventArgs e)
        {
            bool validated = !string.IsNullOrEmpty(HashRuleTextBox.Text);

            if (validated)
            {
                if (validated)
                {
                    int caretPosition = this.HashRuleTextBox.SelectionStart;
                    // Assigning Text re-enters this handler. On the second pass the macros are
                    // already uppercase, so the text comes back unchanged. Assigning Text also
                    // resets the caret, so the caret position is saved before and restored after.
                    this.HashRuleTextBox.Text = this.UppercaseMacros(this.HashRuleTextBox.Text);
                    this.HashRuleTextBox.SelectionStart = caretPosition;
                }
            }

            // This is raised on every change, including the re-entrant pass, so listeners can
            // receive it more than once for a single edit.
            this.OnRuleControlChanged(new RuleControlChangedEventArgs(validated));
        }

        /// <summary>
        /// Replaces mixed case macro values on the left side of a path string with the uppercase macro values.
        /// This method will leave paths unchanged if they contain invalid macro notation (e.g. "%ABC%").  The method
        /// will also leave a path unchanged if the path begins with a macro value for which there is no corresponding
        /// uppercase value in the macros array (e.g. "%RANDOM%").
        ///
        /// Before calling this method, make sure that the macro array is filled with uppercase macro values from removable
        /// to windir.
        /// </summary>
        /// <param name="mixedPath">A mixed case macro path string that you wish to have converted to uppercase macros</param>
        /// <returns>An uppercased macro path if such a path value exists in the macros array.  Otherwise, returns the original path</returns>
        private string UppercaseMacros(string mixedPath)
        {
            // Only a leading macro is recased, and the rest of the path keeps its case. For
            // example, "%windir%\Notepad.exe" becomes "%WINDIR%\Notepad.exe". Macros are tried in
            // array order and the first match wins.
            string returnString = mixedPath;
            // Only check the left side macro if the path is more than 2 characters (empty macros, %%) are valid.
            // Also only check the path if it begins with %
            if (mixedPath.Length > 2 && '%' == mixedPath[0])
            {
                for (int i = 0; i < this.macros.Length; i++)
                {
                    // Also, do not check the macros if the path is less than the macro length.  This would cause
                    // the substring operation to out of bounds.
                    if (mixedPath.Length >= this.macros[i].Length && mixedPath.Substring(0, this.macros[i].Length).ToUpper().Contains(this.macros[i]))
                    {
                        string pathPortion = mixedPath.Substring(this.macros[i].Length, mixedPath.Length - this.macros[i].Length);
                        return macros[i] + pathPortion;
                    }
                }
            }
            return returnString;
        }

        /// <summary>
        /// Must validate macros because users could enter something like: %wind/!r%x@$z% which is an illegal macro.
        /// </summary>
        private bool ValidateMacros(string path)
        {
            bool macroFound = false;
            int numPercents = 0;
            int index = 0;

            // Anything that does not start with '%' followed by another character counts as valid,
            // and so does a path with only one '%'.
            if (path.Length > 2 && '%' == path[0] && '%' != path[1])
            {
                while (index != -1 && numPercents != 2)
                {
                    index = path.IndexOf('%', index);
                    if (index != -1)
                    {
                        numPercents++;
                        index++;
                    }
                }

                // index now points just past the second '%'. For "%wind/!r%x" the text checked is
                // "%wind/!r%", which holds no known macro, so the result is false.
                if (numPercents == 2)
                {
                    for (int i = 0; i < this.macros.Length; i++)
                    {
                        if (path.Substring(0, index).ToUpper().Contains(this.macros[i]))
                        {
                            return true;
                        }
                    }
                    return macroFound;
                }
                else
                {
                    return true;
                }
            }

            return true;
        }

        private void HashRuleSlctPrcButton_Click(object sender, EventArgs e)
        {
            SelectProcessForm selectProcessDialog = new SelectProcessForm();
            DialogResult result = selectProcessDialog.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                string path = selectProcessDialog.SelectedProcess;
                // A null or empty selection leaves the current file name, hash and stamp
                // untouched.
                if (!string.IsNullOrEmpty(path))
                {
                    this.UpdateHashValues(path);
                    // Arguments are cleared only when a process is picked. Browsing for a file
                    // keeps whatever arguments were already typed.
                    this.ArgsTextBox.Text = string.Empty;
                }
            }
        }

        private void ArgsTextBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.F3)
            {
                Utilities.DisplaySelectVariableForm(ArgsTextBox);
            }
        }

        private void UpdateHashValues(string path)
        {
            string fileName = System.IO.Path.GetFileName(path);
            this.HashRuleFilenameTextBox.Text = fileName;
            // Setting the text raises TextChanged, and so RuleControlChanged, before the stamp and
            // _previousFile below are updated. A listener reading ProgramTimeDateStamp during that
            // event still sees the previous file's stamp.
            this.HashRuleTextBox.Text = CymeTec.GPO.Policy.Utilities.CalculateSHA1(path);
            this._programTimeDateStamp = PeHeaderReader.GetDateTimeStamp(path);
            // This is assigned last, so it changes only if hashing and reading the stamp both
            // complete.
            this._previousFile = path;
        }
        #endregion Private Methods
    }
}
