using System;
using System.Windows.Forms;

namespace CymeTec.Wizard.RuleWizard
{
    /// <summary>
    /// User control for selecting a CD ROM rule
    /// </summary>
    public partial class CDROMRuleControl : UserControl
    {
        #region Constuctor

        /// <summary>
        /// Default Constructor
        /// </summary>
        public CDROMRuleControl()
        {
            InitializeComponent();
            // The order of this list matters. UppercaseMacros and ValidateMacros walk it from the
            // start, and UppercaseMacros stops at the first entry that matches. %HOT% is not in
            // the list, so it is never uppercased or accepted by ValidateMacros.
            _macros[0] = programFiles;
            _macros[1] = system32Files;
            _macros[2] = windir;
            _macros[3] = osDrive;
            _macros[4] = removableDrive;
            _macros[5] = "%SYSTEMROOT%";

            cdROMInfo1Label.Text = Properties.Resources.CDROMInfo1Label;
            cdRomRulePathLabel.Text = Properties.Resources.CDROMRulePathLabel;
            cdRomRuleBrowseCDROMButton.Text = Properties.Resources.CDROMRuleBrowseCDROMButton;
        }
        #endregion

        #region Property

        /// <summary>
        /// RuleWizard
        /// </summary>
        public RuleWizard RuleWizard
        {
            set { _ruleWizard = value; }
        }

        /// <summary>
        /// File path
        /// </summary>
        public string FilePath
        {
            get
            {
                // Reading this property writes the trimmed text back into the box. That raises
                // TextChanged, and through it RuleControlChanged, whenever trimming changes the
                // text.
                cdRomRuleTextBox.Text = TrimPath(cdRomRuleTextBox.Text);
                // A box holding only spaces trims to empty, so it returns null here.
                if (string.IsNullOrEmpty(cdRomRuleTextBox.Text))
                    return null;
                try
                {
                    return cdRomRuleTextBox.Text;
                }
                catch (Exception)
                {
                    return null;
                }
            }
            set
            {
                // A null value is ignored and the current text stays. Any other value raises
                // TextChanged.
                if (null != value)
                {
                    cdRomRuleTextBox.Text = value;

                }
            }
        }

        /// <summary>
        /// File name filter
        /// </summary>
        public string Filter
        {
            set { _filter = value; }
        }

        // ********** Interface methods ********** //

        /// <summary>
        /// Gets whether the current values are acceptable
        /// </summary>
        public bool Validates
        {
            get
            {
                bool bValidates = false;

                // Only emptiness is checked here. A string of spaces still counts as valid until
                // FilePath trims it.
                if (!string.IsNullOrEmpty(cdRomRuleTextBox.Text))
                {
                    bValidates = true;
                }
                return bValidates;
            }
        }

        #endregion Property

        #region Event handling

        /// <summary>
        /// Declare our event
        /// </summary>
        public event RuleControlChangedEventHandler RuleControlChanged;

        /// <summary>
        /// Raises the RuleControlChanged event
        /// </summary>
        protected virtual void OnRuleControlChanged(RuleControlChangedEventArgs e)
        {
            if (RuleControlChanged != null)
            {
                RuleControlChanged(this, e);
            }
        }

        #endregion Event Handling

        #region Control's Event Handling

        /// <summary>
        /// Browse folder click event handler.
        /// Call our FileBrowser that follows MS guidelines.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CDROMRuleBrowseFolderButton_Click(object sender, EventArgs e)
        {
            BrowserDialog BrowserDialog = new BrowserDialog();

            // if they press OK then set the directory in the text box and save it away
            if (BrowserDialog.Browse(this.Handle) == DialogResult.OK)
            {
                _previousDirectory = BrowserDialog.Result;
                cdRomRuleTextBox.Text = BrowserDialog.Result;
            }
        }

        /// <summary>
        /// handle the key press and don't pass certain characters
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CDROMRuleTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // This only filters typed keys. Text from the browse dialog or the FilePath setter is
            // not checked against these characters.
            const string unacceptableCharacters = "\"/><|";

            //Suppress characters that are not allowed
            if (-1 != unacceptableCharacters.IndexOf(e.KeyChar))//\"/><|
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Handle this event to validate if the User Control should be updated
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CDROMRuleTextBox_TextChanged(object sender, EventArgs e)
        {
            //Validate the changes so far...
            bool bValidates = Validates;

            if (bValidates)
            {
                if (bValidates)
                {
                    // Assigning Text moves the caret to the start, so the caret position is saved
                    // and then restored. The nested TextChanged this raises sees the macro already
                    // uppercased, so that pass returns the text unchanged.
                    int currentStart = cdRomRuleTextBox.SelectionStart;
                    cdRomRuleTextBox.Text = UppercaseMacros(cdRomRuleTextBox.Text);
                    cdRomRuleTextBox.SelectionStart = currentStart;
                }
            }

            // This is raised on every change, valid or not, so the wizard can enable or disable
            // its navigation.
            OnRuleControlChanged(new RuleControlChangedEventArgs(bValidates));
        }
        #endregion Control's Event Handling

        #region Private members

        /// <summary>
        /// Macros for CD-ROM rule.
        /// </summary>
        private const string hotPlug = "%HOT%";
        private const string osDrive = "%OSDRIVE%";
        private const string programFiles = "%PROGRAMFILES%";
        private const string removableDrive = "%REMOVABLE%";
        private const string system32Files = "%SYSTEM32%";
        private const string windir = "%WINDIR%";

        /// <summary>
        /// Remove any leading and trailing spaces
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private static string TrimPath(string path)
        {
            // Only spaces are removed. Tabs and other whitespace stay.
            return path.TrimEnd(new char[] { ' ' }).TrimStart(new char[] { ' ' });
        }

        /// <summary>
        /// Updates the path if it is mapped drive.
        /// </summary>
        /// <param name="fileNameOrPath"></param>
        private string UpdateIfMappedDrive(string fileNameOrPath)
        {
            return SrpUxMappedDriveInformation.GetRemoteNameInfo(fileNameOrPath).universalName;
        }

        /// <summary>
        /// UppercaseMacros
        /// </summary>
        /// <param name="mixedPath"></param>
        /// <returns></returns>
        private string UppercaseMacros(string mixedPath)
        {
            string upperPath = mixedPath;
            // Only a path that starts with '%' and is longer than two characters is considered.
            // For example, "%programfiles%\App" becomes "%PROGRAMFILES%\App". Only the macro
            // prefix is uppercased, and the rest of the path keeps its case.
            if (mixedPath.Length > 2 && ('%' == mixedPath[0]))
            {
                for (int i = 0; i < _macros.Length; i++)
                {
                    // The length check keeps Substring in range for inputs shorter than the macro.
                    if (mixedPath.Length >= _macros[i].Length && mixedPath.Substring(0, _macros[i].Length).ToUpper().Contains(_macros[i]))
                    {
                        string tempMacroPath = mixedPath.Substring(_macros[i].Length, (mixedPath.Length - _macros[i].Length)); //not include previously desired path
                        return _macros[i] + tempMacroPath;
                    }
                }
            }
            return upperPath;
        }

        /// <summary>
        /// Validates that a driver path does not contain a macro or only contains one allowable macro.
        /// </summary>
        /// <param name="path">The path to be validated.</param>
        /// <returns>True if the path is valid, false if the path should not be used.</returns>
        private bool ValidateMacros(string path)
        {
            int countMacro = 0, posMacro = 0;
            // The path must start with '%' and must not start with "%%".
            if (path.Length > 2 && ('%' == path[0]) && ('%' != path[1]))
            {
                // The scan stops after the second '%'. posMacro is then one past it, so
                // "%WINDIR%\x" gives posMacro 8 and the prefix "%WINDIR%". A path with no closing
                // '%' takes the else branch and is accepted.
                while (-1 != posMacro && 2 != countMacro)
                {
                    posMacro = path.IndexOf('%', posMacro);
                    if (-1 != posMacro)
                    {
                        countMacro += 1;
                        ++posMacro;
                    }
                }
                if (2 == countMacro)
                {
                    for (int i = 0; i < _macros.Length; i++)
                    {
                        if (path.Substring(0, posMacro).ToUpper().Contains(_macros[i]))
                            return true;
                    }
                    return false;
                }
                else
                {
                    return true;
                }
            }
            return true;
        }

        /// <summary>
        /// Normalizes a path to determine if the path is protected.
        /// </summary>
        /// <param name="path">The path to be normalized.</param>
        /// <returns>A normalized path where special folders and removable drives are replaced with macros.</returns>
        private static string NormalizePath(string path)
        {
            // These are pairs of folder and macro: even indexes hold folders, odd indexes hold
            // macros. The first match wins, so the system folder must come before the Windows
            // folder, and the bare drive must come last.
            string[] normalizationPaths = new string[]
                {
                    Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + " (x86)", programFiles,
                    Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), programFiles,
                    Environment.SystemDirectory, system32Files,
                    Environment.SystemDirectory.Replace("\\system32", "\\SysWOW64"), system32Files,
                    Environment.SystemDirectory.Replace("\\system32", ""), windir,
                    Environment.SystemDirectory.Substring(0, 2), osDrive
                };

            string[] pathSplit = path.Split('\u005c');//'\\'

            //find the special folder
            for (int i = 0; i < normalizationPaths.Length; i += 2)
            {
                string[] layoutSplit = normalizationPaths[i].Split('\u005c');//'\\'
                // The folder can only match if it has no more components than the path.
                if (layoutSplit.Length <= pathSplit.Length)
                {
                    //Assume a match
                    bool match = true;
                    int index = 0;
                    foreach (string layout in layoutSplit)
                    {
                        //if any of the dirs don't match go to the next search
                        string s1 = layoutSplit[index];
                        string s2 = pathSplit[index];
                        // Matching compares whole components, ignoring case. This keeps
                        // "C:\Windows2" from matching "C:\Windows".
                        if (!s1.Equals(s2, StringComparison.CurrentCultureIgnoreCase))
                        {
                            match = false;
                            break;
                        }
                        index++;
                    }
                    // This cuts off the matched folder by its length. For example,
                    // "C:\Windows\System32\drivers" becomes "%SYSTEM32%\drivers".
                    if (match)
                    {
                        //Return the path after replacing the static part of the path with a replacement.
                        return normalizationPaths[i + 1] + path.Substring(normalizationPaths[i].Length);
                    }
                }
            }

            //not a special folder, see if the drive is a removable or hot plug drive
            //if so then replace the drive specification with the matching macro
            if (path.Length >= 2 && ':' == path[1])
            {
                // Only paths with a drive letter reach this switch. UNC and macro paths are
                // returned unchanged.
                switch (SrpUxDeviceInformation.GetDeviceType(path.Substring(0, 1)))
                {
                    case SrpUxDeviceInformation.DeviceType.NonRemoveable:
                        return path;
                    case SrpUxDeviceInformation.DeviceType.MediaRemoveable:
                        // For example, "E:\setup" becomes "%REMOVABLE%\setup".
                        path = removableDrive + path.Substring(2);//just the drive letter part of the path and discard it
                        return path;
                    case SrpUxDeviceInformation.DeviceType.HotPlug:
                        path = hotPlug + path.Substring(2);//just the drive letter part of the path and discard it
                        return path;
                    default:
                        // Device types that are not listed throw here, so callers must handle this
                        // exception.
                        throw new ArgumentOutOfRangeException("Unexpected device type detected");
                }
            }

            return path;
        }


        /// <summary>
        /// Macros recognized at the start of a path
        /// </summary>
        private string[] _macros = new string[6];

        /// <summary>
        /// A previous browse path.
        /// </summary>
        private string _previousDirectory = "";

        /// <summary>
        /// File name filter
        /// </summary>
        private string _filter;

        /// <summary>
        /// Owning rule wizard
        /// </summary>
        private RuleWizard _ruleWizard;
        #endregion


    }
}
