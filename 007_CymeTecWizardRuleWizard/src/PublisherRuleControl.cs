/*
 * Turns a signed reference file into an editable publisher rule and back. Browsing checks the
 * file's signature, reduces the signer's subject to a publisher string, and reads product, file
 * name and version either from version resources or from an installer package's Property table.
 * Each value is shown in a text box and kept in an "Initial" snapshot; the track bar swaps fields
 * for "*" from those snapshots, and the custom check box restores them and unlocks the boxes.
 * PublisherProperties packs the boxes into a keyed dictionary or loads one back. Text changes
 * raise RuleControlChanged.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Text;
using System.Security;
using System.Security.Permissions;
using System.Security.Principal;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Collections.Generic;

namespace CymeTec.Wizard.RuleWizard
{
    public partial class PublisherRuleControl : UserControl
    {
        /// <summary>
        /// Track bar position most recently applied; set to 4 here and rewritten on every slider
        /// change.
        /// </summary>
        private int _lastPrecision;
        /// <summary>
        /// Current file name; updated by the browse button, the property setter and the text box's
        /// Leave handler.
        /// </summary>
        private string _filename;
        /// <summary>
        /// Snapshot taken when a reference file is read or a saved rule is loaded. The slider and
        /// the custom check box rebuild the text boxes from these snapshots, not from the edited
        /// values, so edits are lost when either is used.
        /// </summary>
        private string _filenameInitial;
        /// <summary>
        /// File dialog filter; when null the dialog keeps its default filter.
        /// </summary>
        private string _filter;

        private string _product;
        private string _productInitial;

        private string _publisher;

        private string _publisherInitial;

        /// <summary>
        /// Starting folder for the browse dialog. It begins at Program Files and afterwards holds
        /// the full path of the last chosen file.
        /// </summary>
        private string _recentDirectory;
        private string _version;
        private string _versionInitial;
        /// <summary>
        /// Raised from the TextChanged handlers with a bool: true for product and file name
        /// changes, "version box non-empty" for version changes, and Validates for publisher
        /// changes.
        /// </summary>
        public event RuleControlChangedEventHandler RuleControlChanged;

        public PublisherRuleControl()
        {
            // Must run first, since every line below sets properties on controls it creates.
            InitializeComponent();

            // UI strings
            InstructionsLabel.Text = CymeTec.Wizard.RuleWizard.Properties.Resources.PublisherRuleInstructionsLabel;
            ReferenceFileLabel.Text = CymeTec.Wizard.RuleWizard.Properties.Resources.PublisherRuleReferenceFileLabel;
            PublisherRulePrefillButton.Text = CymeTec.Wizard.RuleWizard.Properties.Resources.PublisherRulePrefillButton;
            PublisherRulePrefillButton.AccessibleName = CymeTec.Wizard.RuleWizard.Properties.Resources.AccessibleBrowseButton;
            PublisherRulePrefillButton.AccessibleDescription = CymeTec.Wizard.RuleWizard.Properties.Resources.AccessibleBrowseButton;
            publisherNameLabel.Text = CymeTec.Wizard.RuleWizard.Properties.Resources.PublisherNameLabel;
            productNameLabel.Text = CymeTec.Wizard.RuleWizard.Properties.Resources.ProductNameLabel;
            fileNameLabel.Text = CymeTec.Wizard.RuleWizard.Properties.Resources.FileNameLabel;
            fileVersionLabel.Text = CymeTec.Wizard.RuleWizard.Properties.Resources.FileVersionLabel;
            // Items are added as above, below, exactly; PublisherProperties and its setter map
            // SelectedIndex 0, 1 and 2 to that order.
            fileVersionComboBox.Items.Add(CymeTec.Wizard.RuleWizard.Properties.Resources.FileVersionAbove);
            fileVersionComboBox.Items.Add(CymeTec.Wizard.RuleWizard.Properties.Resources.FileVersionBelow);
            fileVersionComboBox.Items.Add(CymeTec.Wizard.RuleWizard.Properties.Resources.FileVersionExactly);
            fileVersionComboBox.SelectedIndex = 0;
            CustomCheckBox.Text = CymeTec.Wizard.RuleWizard.Properties.Resources.PublisherRuleCustomCheckBox;
            // The box starts unchecked, so this assignment changes nothing and raises no
            // CheckedChanged. That handler copies the snapshot fields, which are still unset at
            // this point.
            CustomCheckBox.Checked = false;
            CustomCheckBox.AccessibleName = CymeTec.Wizard.RuleWizard.Properties.Resources.AccessibleUseCustomControls;
            CustomCheckBox.AccessibleDescription = CymeTec.Wizard.RuleWizard.Properties.Resources.AccessibleUseCustomControls;
            RuleScopeLabel.Text = CymeTec.Wizard.RuleWizard.Properties.Resources.PublisherRuleRuleScopeLabel;

            // Default settings for user controls
            _lastPrecision = 4;
            // 4 equals the designer value, so no ValueChanged is raised during construction.
            trackBar1.Value = _lastPrecision;
            trackBar1.Enabled = false;
            publisherNameTextBox.ReadOnly = true;
            productNameTextBox.ReadOnly = true;
            fileNameTextBox.ReadOnly = true;
            fileVersionTextBox.ReadOnly = true;
            fileVersionComboBox.Enabled = false;
            // The whole rule group stays disabled until a reference file is read or a saved rule
            // is loaded; both paths enable it again.
            groupBox1.Enabled = false;

            _recentDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
        }

        /// <summary>
        /// Write-only; read only when the browse dialog is built.
        /// </summary>
        public string Filter
        {
            set
            {
                _filter = value;
            }
        }

        #region Properties

        /// <summary>
        /// Getter serializes the four fields plus reference path, custom flag and version operator.
        /// Setter loads a saved rule, takes the snapshots and picks the slider position.
        /// </summary>
        public Dictionary<GPO.Policy.PublisherPropertyEnum, string> PublisherProperties
        {
            get
            {
                // A new dictionary is built on each read, so callers may change it without
                // affecting the control.
                Dictionary<GPO.Policy.PublisherPropertyEnum, string> publisherRuleProperties =
                    new Dictionary<GPO.Policy.PublisherPropertyEnum, string>();

                // Return null if the publisher is missing
                if (String.IsNullOrEmpty(publisherNameTextBox.Text))
                {
                    // No publisher means no rule at all; callers get null rather than a partial
                    // dictionary.
                    return null;
                }

                // Set the file version option, properly handling "Custom" scenarios
                if (!String.IsNullOrEmpty(fileVersionTextBox.Text) && fileVersionTextBox.Text != "*")
                {
                    // An operator is stored only for a concrete version. An empty box or "*"
                    // stores an empty option, which AutoGenName uses to pick the shorter name
                    // formats.
                    switch (fileVersionComboBox.SelectedIndex)
                    {
                        case 0:
                            publisherRuleProperties.Add(GPO.Policy.PublisherPropertyEnum.FileVersionOption, GPO.Policy.PublisherFileVersionOptionEnum.ABOVE.ToString());
                            break;
                        case 1:
                            publisherRuleProperties.Add(GPO.Policy.PublisherPropertyEnum.FileVersionOption, GPO.Policy.PublisherFileVersionOptionEnum.BELOW.ToString());
                            break;
                        case 2:
                            publisherRuleProperties.Add(GPO.Policy.PublisherPropertyEnum.FileVersionOption, GPO.Policy.PublisherFileVersionOptionEnum.EXACTLY.ToString());
                            break;
                        default:
                            // Reached when nothing is selected (SelectedIndex -1).
                            publisherRuleProperties.Add(GPO.Policy.PublisherPropertyEnum.FileVersionOption, String.Empty);
                            break;
                    }
                }
                else
                {
                    publisherRuleProperties.Add(GPO.Policy.PublisherPropertyEnum.FileVersionOption, String.Empty);
                }

                // The custom flag is stored as "0" or "1"; the setter treats only "1" as checked.
                string customBool = "0";
                if (CustomCheckBox.Checked)
                    customBool = "1";

                publisherRuleProperties.Add(GPO.Policy.PublisherPropertyEnum.ReferenceFile, ReferenceFileTextbox.Text);
                publisherRuleProperties.Add(GPO.Policy.PublisherPropertyEnum.Custom, customBool);
                // Cut to at most 260 characters by MinimizePublisherName.
                publisherRuleProperties.Add(GPO.Policy.PublisherPropertyEnum.Publisher, MinimizePublisherName(publisherNameTextBox.Text));
                publisherRuleProperties.Add(GPO.Policy.PublisherPropertyEnum.Product, productNameTextBox.Text);
                publisherRuleProperties.Add(GPO.Policy.PublisherPropertyEnum.File, fileNameTextBox.Text);
                // Stored exactly as shown, so "*" means any version.
                publisherRuleProperties.Add(GPO.Policy.PublisherPropertyEnum.FileVersion, fileVersionTextBox.Text);
                return publisherRuleProperties;
            }
            // A null value is ignored and the control keeps its state.
            set
            {
                if (value != null)
                {
                    Dictionary<GPO.Policy.PublisherPropertyEnum, string> publisherDictionary = (Dictionary<GPO.Policy.PublisherPropertyEnum, string>)value;

                    // Every key is read with the indexer. The dictionary must therefore hold all
                    // seven keys (ReferenceFile, Publisher, Product, File, FileVersion, Custom,
                    // FileVersionOption), or this throws KeyNotFoundException before anything is
                    // enabled.
                    string referenceFile = publisherDictionary[GPO.Policy.PublisherPropertyEnum.ReferenceFile];
                    ReferenceFileTextbox.Text = String.IsNullOrEmpty(referenceFile) ? String.Empty : referenceFile;
                    string publisher = publisherDictionary[GPO.Policy.PublisherPropertyEnum.Publisher];
                    // MinimizePublisherName reads Length, so the publisher value must be non-null.
                    // The other fields map null to empty.
                    _publisher = publisherNameTextBox.Text = MinimizePublisherName(publisher);
                    string product = publisherDictionary[GPO.Policy.PublisherPropertyEnum.Product];
                    _product = productNameTextBox.Text = String.IsNullOrEmpty(product) ? String.Empty : product;
                    string fileName = publisherDictionary[GPO.Policy.PublisherPropertyEnum.File];
                    _filename = fileNameTextBox.Text = String.IsNullOrEmpty(fileName) ? String.Empty : fileName;
                    string fileVersion = publisherDictionary[GPO.Policy.PublisherPropertyEnum.FileVersion];
                    string customStatus = publisherDictionary[GPO.Policy.PublisherPropertyEnum.Custom];

                    // For a non-custom rule an empty version becomes "*" (any version). For a
                    // custom rule it stays empty, so Validates is false until a version is typed.
                    if (String.IsNullOrEmpty(fileVersion) && customStatus != "1")
                    {
                        fileVersionComboBox.SelectedIndex = 0;
                        _version = fileVersionTextBox.Text = "*";
                    }
                    else
                    {
                        _version = fileVersionTextBox.Text = fileVersion;
                    }

                    // Enum.Parse throws for an empty, null or unknown option string. The catch
                    // keeps ABOVE, so an empty option selects index 0.
                    string fileVersionOption = publisherDictionary[GPO.Policy.PublisherPropertyEnum.FileVersionOption];
                    GPO.Policy.PublisherFileVersionOptionEnum option = GPO.Policy.PublisherFileVersionOptionEnum.ABOVE;
                    try
                    {
                        option = (GPO.Policy.PublisherFileVersionOptionEnum)Enum.Parse(typeof(GPO.Policy.PublisherFileVersionOptionEnum), fileVersionOption);
                    }
                    catch (Exception)
                    {
                    }

                    if (option == GPO.Policy.PublisherFileVersionOptionEnum.ABOVE)
                    {
                        fileVersionComboBox.SelectedIndex = 0;
                    }
                    else if (option == GPO.Policy.PublisherFileVersionOptionEnum.BELOW)
                    {
                        fileVersionComboBox.SelectedIndex = 1;
                    }
                    else if (option == GPO.Policy.PublisherFileVersionOptionEnum.EXACTLY)
                    {
                        fileVersionComboBox.SelectedIndex = 2;
                    }

                    // Snapshots are taken after the "*" substitution above, so the slider and the
                    // check box restore the values as loaded.
                    _publisherInitial = _publisher;
                    _productInitial = _product;
                    _filenameInitial = _filename;
                    _versionInitial = String.Copy(_version);

                    // The slider position comes from the first "*" field. Product "*" gives 4,
                    // else file "*" gives 3, else version "*" gives 2, else 1. Example: product
                    // "X", file "*", version "*" gives 3. A change of Value raises ValueChanged,
                    // which rebuilds the boxes from the snapshots.
                    trackBar1.Enabled = true;
                    if (_product.Equals("*"))
                    {
                        trackBar1.Value = (int)PublisherRulePrecision.PublisherOnly;
                    }
                    else if (_filename.Equals("*"))
                    {
                        trackBar1.Value = (int)PublisherRulePrecision.PublisherProduct;
                    }
                    else if (_version.Equals("*"))
                    {
                        trackBar1.Value = (int)PublisherRulePrecision.PublisherProductBinary;
                    }
                    else
                    {
                        trackBar1.Value = (int)PublisherRulePrecision.PublisherProductBinaryMajorMinor;
                    }

                    // Set after the slider. If the box becomes checked, its handler restores the
                    // snapshots, moves the slider to 1 and unlocks the boxes, so a custom rule
                    // shows its loaded values as editable.
                    CustomCheckBox.Checked = customStatus == "1" ? true : false;
                    CustomCheckBox.Enabled = true;
                    groupBox1.Enabled = true;
                }
            }
        }

        /// <summary>
        /// True only when both the publisher and version boxes are non-empty; "*" counts as
        /// non-empty.
        /// </summary>
        public bool Validates
        {
            get
            {
                return !String.IsNullOrEmpty(publisherNameTextBox.Text)
                        & !String.IsNullOrEmpty(fileVersionTextBox.Text);
            }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Builds a display name from the current PublisherProperties. It chooses one of the
        /// resource format strings by version operator and by which fields are set.
        /// </summary>
        public StringBuilder AutoGenName()
        {
            StringBuilder publisherRuleName = new StringBuilder();
            Dictionary<GPO.Policy.PublisherPropertyEnum, string> publisherDictionary = PublisherProperties;

            string fileName = String.Empty;
            string fileVersion = String.Empty;
            string publisherName = String.Empty;
            string productName = String.Empty;
            string fileVersionOption = String.Empty;

            // When PublisherProperties returned null, the first indexer throws
            // NullReferenceException and the catch leaves all five locals empty. The name is then
            // built from the missing-field placeholder.
            try
            {
                fileName = publisherDictionary[GPO.Policy.PublisherPropertyEnum.File];
                fileVersion = publisherDictionary[GPO.Policy.PublisherPropertyEnum.FileVersion];
                publisherName = publisherDictionary[GPO.Policy.PublisherPropertyEnum.Publisher];
                productName = publisherDictionary[GPO.Policy.PublisherPropertyEnum.Product];
                fileVersionOption = publisherDictionary[GPO.Policy.PublisherPropertyEnum.FileVersionOption];
            }
            catch (Exception)
            {
            }

            if (String.IsNullOrEmpty(publisherName))
            {
                publisherName = CymeTec.Wizard.RuleWizard.Properties.Resources.RuleNameMissingField;
            }

            if (String.IsNullOrEmpty(productName))
            {
                productName = CymeTec.Wizard.RuleWizard.Properties.Resources.RuleNameMissingField;
            }

            if (String.IsNullOrEmpty(fileName))
            {
                fileName = CymeTec.Wizard.RuleWizard.Properties.Resources.RuleNameMissingField;
            }

            // Only null is replaced; an empty option is kept and selects the three-or-fewer-part
            // branch below.
            if (fileVersionOption == null)
            {
                fileVersionOption = GPO.Policy.PublisherFileVersionOptionEnum.ABOVE.ToString();
            }

            // Placeholders were applied first, so a missing value shows the placeholder while "*"
            // becomes blank and drops out of the name.
            if (fileName.CompareTo("*") == 0)
            {
                fileName = String.Empty;
            }
            if (productName.CompareTo("*") == 0)
            {
                productName = String.Empty;
            }

            // "EXACTLY" uses 4C, "BELOW" uses 4B, and any other non-empty option, ABOVE included,
            // uses 4A; all pass file, version, product, publisher. With an empty option: file and
            // product set use format 3, only product uses 2, otherwise 1. Example: product "*" and
            // file "*" are both blanked, giving format 1 with the publisher only.
            if (fileVersionOption != String.Empty)
            {
                if (fileVersionOption.CompareTo(GPO.Policy.PublisherFileVersionOptionEnum.EXACTLY.ToString()) == 0)
                {
                    publisherRuleName.Append(String.Format(CymeTec.Wizard.RuleWizard.Properties.Resources.AutoGeneratedName4C, fileName, fileVersion, productName, publisherName));
                }
                else if (fileVersionOption.CompareTo(GPO.Policy.PublisherFileVersionOptionEnum.BELOW.ToString()) == 0)
                {
                    publisherRuleName.Append(String.Format(CymeTec.Wizard.RuleWizard.Properties.Resources.AutoGeneratedName4B, fileName, fileVersion, productName, publisherName));
                }
                else
                {
                    publisherRuleName.Append(String.Format(CymeTec.Wizard.RuleWizard.Properties.Resources.AutoGeneratedName4A, fileName, fileVersion, productName, publisherName));
                }
            }
            else
            {
                if (fileName != String.Empty && productName != String.Empty)
                {
                    publisherRuleName.Append(String.Format(CymeTec.Wizard.RuleWizard.Properties.Resources.AutoGeneratedName3, fileName, productName, publisherName));
                }
                else if (productName != String.Empty)
                {
                    publisherRuleName.Append(String.Format(CymeTec.Wizard.RuleWizard.Properties.Resources.AutoGeneratedName2, productName, publisherName));
                }
                else
                {
                    publisherRuleName.Append(String.Format(CymeTec.Wizard.RuleWizard.Properties.Resources.AutoGeneratedName1, publisherName));
                }
            }

            return publisherRuleName;
        }

        #endregion

        #region Event raisers

        /// <summary>
        /// Copies nothing; listeners are invoked synchronously on the UI thread that raised the
        /// change.
        /// </summary>
        protected virtual void OnRuleControlChanged(RuleControlChangedEventArgs e)
        {
            if (RuleControlChanged != null)
            {
                RuleControlChanged(this, e);
            }
        }

        #endregion

        #region Event handlers

        private void CustomCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // Either toggle direction first resets all four fields to the snapshots and the slider
            // to 1, discarding custom edits. String.Copy throws on null, so this relies on the box
            // being disabled until a file or saved rule has set the snapshots.
            _publisher = String.Copy(_publisherInitial);
            _product = String.Copy(_productInitial);
            _filename = String.Copy(_filenameInitial);
            _version = String.Copy(_versionInitial);

            publisherNameTextBox.Text = _publisher;
            productNameTextBox.Text = _product;
            fileNameTextBox.Text = _filename;
            fileVersionTextBox.Text = _version;
            // If the slider was not already at 1, this raises ValueChanged, which writes the same
            // snapshot values again.
            trackBar1.Value = (int)PublisherRulePrecision.PublisherProductBinaryMajorMinor;
            // Checked already holds the new state here, so the custom scope text shows when
            // entering custom mode.
            UpdatePrecisionLabel();

            // Custom mode locks the slider and unlocks the boxes and operator. Leaving it resets
            // the operator to index 0 (above) and locks them again.
            if (CustomCheckBox.Checked)
            {
                trackBar1.Enabled = false;
                publisherNameTextBox.ReadOnly = false;
                productNameTextBox.ReadOnly = false;
                fileNameTextBox.ReadOnly = false;
                fileVersionTextBox.ReadOnly = false;
                fileVersionComboBox.Enabled = true;
            }
            else
            {
                fileVersionComboBox.SelectedIndex = 0;
                trackBar1.Enabled = true;
                publisherNameTextBox.ReadOnly = true;
                productNameTextBox.ReadOnly = true;
                fileNameTextBox.ReadOnly = true;
                fileVersionTextBox.ReadOnly = true;
                fileVersionComboBox.Enabled = false;
            }
        }

        private void FileNameTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A typed backslash, double quote, single quote, slash, colon, greater-than, less-than
            // or pipe is swallowed by marking the key handled.
            if ("\\\"'/:><|".IndexOf(e.KeyChar) != -1)
            {
                e.Handled = true;
            }
        }

        private void FileNameTextBox_Leave(object sender, EventArgs e)
        {
            // Only the working value changes; the snapshot stays as read.
            _filename = fileNameTextBox.Text;
        }

        private void FileNameTextBox_TextChanged(object sender, EventArgs e)
        {
            OnRuleControlChanged(new RuleControlChangedEventArgs(true));
        }

        private void FileVersionTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, '.', '*' and control keys such as backspace pass the first test.
            e.Handled = false;

            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '*' && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
                return;
            }

            // '*' is accepted only into an empty box. Example: with "1.2" shown, typing '*' is
            // rejected.
            if (e.KeyChar == '*' & fileVersionTextBox.Text.Length > 0)
            {
                e.Handled = true;
                return;
            }

            // Once the box holds exactly "*", only control keys pass, so "*" must be deleted
            // before a number is typed.
            if (fileVersionTextBox.Text.Equals("*") & !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void FileVersionTextBox_Leave(object sender, EventArgs e)
        {
            if (!fileVersionTextBox.Text.Equals("*"))
            {
                fileVersionTextBox.Text += ".0.0.0";
                string[] splitversion = fileVersionTextBox.Text.Split('.');
                for (int i = 0; i < 4; i++)
                {
                    if (String.IsNullOrEmpty(splitversion[i]))
                    {
                        splitversion[i] = "0";
                    }
                    else if (splitversion[i].Length > 5 || Convert.ToInt32(splitversion[i]) > 65535)
                    {
                        splitversion[i] = "65535";
                    }
                }
                // Writing Text here raises TextChanged and so RuleControlChanged.
                fileVersionTextBox.Text = splitversion[0] + "." + splitversion[1] + "." + splitversion[2] + "." + splitversion[3];
            }

            _version = fileVersionTextBox.Text;
        }

        private void FileVersionTextBox_TextChanged(object sender, EventArgs e)
        {
            // An empty version reports false to listeners.
            if (!String.IsNullOrEmpty(fileVersionTextBox.Text))
            {
                OnRuleControlChanged(new RuleControlChangedEventArgs(true));
            }
            else
            {
                OnRuleControlChanged(new RuleControlChangedEventArgs(false));
            }
        }

        private void PublisherRuleControl_Load(object sender, EventArgs e)
        {
            // Fills the scope text for the starting slider position once the control is loaded.
            UpdatePrecisionLabel();
        }

        private void PublisherRulePrefillButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog fd = new OpenFileDialog();

            fd.CheckPathExists = true;
            fd.DereferenceLinks = true;
            fd.Multiselect = false;
            fd.RestoreDirectory = true;
            fd.InitialDirectory = _recentDirectory;
            if (_filter != null)
                fd.Filter = _filter;

            // Cancelling the dialog leaves every field untouched.
            if (fd.ShowDialog(this) == DialogResult.OK)
            {
                _recentDirectory = fd.FileName;

                // The finally block restores the cursor on every exit, including the early return
                // for an unsigned file.
                Cursor.Current = Cursors.WaitCursor;

                string sName = fd.FileName;

                try
                {
                    X509Certificate2 pCertSigning = null;

                    // An embedded signature is tried first. Otherwise the catalog lookup returns
                    // the path of the signing catalog, whose signer is then used in place of the
                    // file's.
                    if (GPO.Policy.BTWinVerifyTrust.VerifyEmbeddedSignature(sName))
                    {
                        // embedded Signed OR catalog signed & embedded signed + cat, cert already obtained
                        // On Unix a package's signer comes from its extracted signature (stubs/Msi).
                        X509Certificate sCertCurrent = Environment.OSVersion.Platform == PlatformID.Unix
                            ? CymeTec.Stubs.MsiPackage.CreateFromSignedFile(sName)
                            : X509Certificate.CreateFromSignedFile(sName);
                        // Wrapped as X509Certificate2 to reach SubjectName.
                        pCertSigning = new X509Certificate2(sCertCurrent);
                    }
                    else
                    {
                        // Verify catalog signature and get the cert
                        string catSignedPath = GPO.Policy.BTWinVerifyTrust.VerifyCatalogSignature(sName);
                        // An empty or null path means no catalog signature was found, so
                        // pCertSigning stays null.
                        if (!String.IsNullOrEmpty(catSignedPath))
                        {
                            X509Certificate sCertCurrent = X509Certificate.CreateFromSignedFile(catSignedPath);
                            pCertSigning = new X509Certificate2(sCertCurrent);
                        }
                    }

                    // An unsigned file shows an error and returns, keeping any values from an
                    // earlier pick.
                    if (pCertSigning == null)
                    {
                        // Signed data retrieval failure handling due to error
                        string messageText = CymeTec.Wizard.RuleWizard.Properties.Resources.PublisherRulePageNotSigned;
                        Utilities.ShowMessageBoxWithOptions(this,
                            messageText,
                            CymeTec.Wizard.RuleWizard.Properties.Resources.PublisherRulePageNotSignedCaption,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        return;
                    }

                    // Parse certificate to obtain needed properties
                    string sPublisherName = pCertSigning.SubjectName.Decode(
                        X500DistinguishedNameFlags.Reversed |
                        X500DistinguishedNameFlags.UseSemicolons |
                        X500DistinguishedNameFlags.DoNotUseQuotes);
                    // Decoded with semicolons and no quoting, so splitting on ';' yields one
                    // KEY=value component per entry.
                    char[] delimiterChars = { ';' };
                    string[] words = sPublisherName.Split(delimiterChars);
                    sPublisherName = String.Empty;

                    // Keeps only components with a one-letter key C, L, O or S; two-letter keys
                    // such as CN or OU fail the '=' test at index 1. They are joined with ", " in
                    // decoded order. Example: "CN=Tool; O=Org; L=Town" gives "O=Org, L=Town".
                    foreach (string subject in words)
                    {
                        string labeled = subject.Trim();
                        if (labeled.Length > 2 && labeled[1] == '=')
                        {
                            switch (labeled[0])
                            {
                                case 'C':
                                case 'L':
                                case 'O':
                                case 'S':
                                    {
                                        // Every kept component is at least three characters, so
                                        // this test adds the separator before each component after
                                        // the first.
                                        if (sPublisherName.Length > 1)
                                        {
                                            sPublisherName += ", ";
                                        }
                                        sPublisherName += labeled;
                                        break;
                                    }
                            }
                        }
                    }

                    ReferenceFileTextbox.Text = fd.FileName;
                    // truncate the publisher name at 260
                    _publisher = MinimizePublisherName(sPublisherName);
                    _publisherInitial = String.Copy(_publisher);
                    publisherNameTextBox.Text = _publisher;

                    // Get file information - a Windows Installer file must be read through its database rather than VersionInfo
                    string sProductName = String.Empty;
                    string sFileName = String.Empty;
                    string sProductVersion = String.Empty;

                    // msi and msp use custom retrieval function
                    if ((sName.EndsWith(@".msi", true, null)) || (sName.EndsWith(@".msp", true, null)))
                    {
                        // The third argument receives the package's ProductCode, which therefore
                        // appears in the file name box. MSI values are not upper-cased, unlike the
                        // branch below.
                        GetMSIProperties(sName, ref sProductVersion, ref sProductName, ref sFileName);
                    }
                    else
                    {
                        // Normal file format, can use win32 version info to get
                        FileVersionInfo vinfo = FileVersionInfo.GetVersionInfo(sName);

                        // Product and file name are upper-cased. The version is built only when
                        // OriginalFilename exists; otherwise it stays empty and Validates is
                        // false. Example: parts 10, 0, 19041, 1 give "10.0.19041.1".
                        if (vinfo != null)
                        {
                            if (vinfo.ProductName != null)
                            {
                                sProductName = vinfo.ProductName.ToUpper();
                            }

                            if (vinfo.OriginalFilename != null)
                            {
                                sFileName = vinfo.OriginalFilename.ToUpper();

                                // Strip .MUI from the file name
                                if (sFileName.EndsWith(".MUI"))
                                {
                                    // Drops the four characters ".MUI", e.g. "NOTEPAD.EXE.MUI"
                                    // becomes "NOTEPAD.EXE".
                                    sFileName = sFileName.Substring(0, sFileName.Length - 4);
                                }

                                sProductVersion = vinfo.FileMajorPart + "." +
                                                   vinfo.FileMinorPart + "." +
                                                   vinfo.FileBuildPart + "." +
                                                   vinfo.FilePrivatePart;
                            }
                        }
                    }

                    // Each field is written to its box, which raises RuleControlChanged, and then
                    // copied into its snapshot.
                    _product = sProductName;
                    productNameTextBox.Text = _product;
                    _productInitial = String.Copy(_product);

                    _filename = sFileName;
                    fileNameTextBox.Text = _filename;
                    _filenameInitial = String.Copy(_filename);

                    _version = sProductVersion;
                    fileVersionTextBox.Text = _version;
                    _versionInitial = String.Copy(_version);

                    fileVersionComboBox.SelectedIndex = 0;

                    trackBar1.Enabled = true;
                    // Set last so any ValueChanged rebuilds the boxes from the new snapshots. At
                    // position 1 this shows every field unchanged.
                    trackBar1.Value = (int)PublisherRulePrecision.PublisherProductBinaryMajorMinor;
                    CustomCheckBox.Enabled = true;
                    groupBox1.Enabled = true;
                }
                catch (Exception ex)
                {
                    // Any failure while reading the signature, certificate or version data ends
                    // here with the exception message appended to the warning.
                    string message = CymeTec.Wizard.RuleWizard.Properties.Resources.PublisherRulePageSignedDataFail + "Exception: " + ex.Message;

                    Utilities.ShowMessageBoxWithOptions(this,
                        message,
                        CymeTec.Wizard.RuleWizard.Properties.Resources.ErrorMessageBoxCaption,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        private void ProductNameTextBox_Leave(object sender, EventArgs e)
        {
            _product = productNameTextBox.Text;
        }

        private void ProductNameTextBox_TextChanged(object sender, EventArgs e)
        {
            OnRuleControlChanged(new RuleControlChangedEventArgs(true));
        }

        private void PublisherNameTextBox_Leave(object sender, EventArgs e)
        {
            _publisher = publisherNameTextBox.Text;
        }

        private void PublisherNameTextBox_TextChanged(object sender, EventArgs e)
        {
            // Listeners see false while either the publisher or the version box is empty.
            OnRuleControlChanged(new RuleControlChangedEventArgs(Validates));
        }

        private void TrackBar1_ValueChanged(object sender, EventArgs e)
        {
            // The publisher is always restored. Fields then become "*" cumulatively by position: 1
            // restores all snapshots, 2 wildcards the version, 3 also the file name, 4 also the
            // product. Example at 3: product restored, file and version "*".
            publisherNameTextBox.Text = _publisherInitial;
            if (trackBar1.Value >= (int)PublisherRulePrecision.PublisherOnly)
            {
                productNameTextBox.Text = "*";
            }
            else
            {
                productNameTextBox.Text = _productInitial;
            }

            if (trackBar1.Value >= (int)PublisherRulePrecision.PublisherProduct)
            {
                fileNameTextBox.Text = "*";
            }
            else
            {
                fileNameTextBox.Text = _filenameInitial;
            }

            // Only position 1 keeps a concrete version; every other position uses "*".
            if (trackBar1.Value == (int)PublisherRulePrecision.PublisherProductBinaryMajorMinor)
            {
                fileVersionTextBox.Text = _versionInitial;
            }
            else
            {
                fileVersionTextBox.Text = "*";
            }

            _lastPrecision = trackBar1.Value;
            // Runs after the boxes change so the scope text matches the new position.
            UpdatePrecisionLabel();
        }

        #endregion

        #region Private methods

        private string MinimizePublisherName(string longPublisherName)
        {
            // Names of 260 characters or fewer come back whole; longer ones keep their first 260.
            // A null argument throws on Length.
            int iPubLen = longPublisherName.Length;

            if (iPubLen > 260)
            {
                iPubLen = 260;
            }

            return longPublisherName.Substring(0, iPubLen);
        }

        private void UpdatePrecisionLabel()
        {
            // In custom mode the scope text is fixed; otherwise it follows the slider value.
            if (!CustomCheckBox.Checked)
            {
                switch (trackBar1.Value)
                {
                    case (int)PublisherRulePrecision.PublisherProductBinaryMajorMinor:
                        RuleScopeText.Text = CymeTec.Wizard.RuleWizard.Properties.Resources.PublisherRulePrecisionPPBMm;
                        break;
                    case (int)PublisherRulePrecision.PublisherProductBinary:
                        RuleScopeText.Text = CymeTec.Wizard.RuleWizard.Properties.Resources.PublisherRulePrecisionPPB;
                        break;
                    case (int)PublisherRulePrecision.PublisherProduct:
                        RuleScopeText.Text = CymeTec.Wizard.RuleWizard.Properties.Resources.PublisherRulePrecisionPP;
                        break;
                    case (int)PublisherRulePrecision.PublisherOnly:
                        RuleScopeText.Text = CymeTec.Wizard.RuleWizard.Properties.Resources.PublisherRulePrecisionP;
                        break;
                    // Values outside 1 to 4, such as SignedOnly's 5, clear both the scope text and
                    // its caption.
                    default:
                        RuleScopeText.Text = "";
                        RuleScopeLabel.Text = "";
                        break;
                }
            }
            else
            {
                RuleScopeText.Text = CymeTec.Wizard.RuleWizard.Properties.Resources.PublisherRulePrecisionCustom;
            }
        }

        #endregion

        #region Win32 DB MSI methods and constants

        /* Obtains the publisher information from an MSI package without executing it via msi database methods */
        private bool GetMSIProperties(string filename, ref string productVersion, ref string productName, ref string productCode)
        {
            bool bRetValue = false;

            // On Unix msitools reads the Property table in place of msi.dll (stubs/Msi).
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                return CymeTec.Stubs.MsiPackage.GetProperties(filename, ref productVersion, ref productName, ref productCode);

            IntPtr phDatabase = IntPtr.Zero;
            // A zero persist argument opens the package read-only, so its tables are only queried.
            uint uiStatus = MsiOpenDatabase(filename, IntPtr.Zero, out phDatabase);

            // If opening fails, the ref arguments keep the caller's values, which the browse
            // handler sets to empty strings.
            if (uiStatus == ERROR_SUCCESS)
            {
                // Retrieve ProductVersion
                string squery = QUERY_PROP_VERSION;
                // All three lookups share one database handle, closed after the last one; each
                // opens its own view.
                productVersion = GetMSIProperty(phDatabase, squery);

                // Retrieve ProductName
                squery = QUERY_PROP_NAME;
                productName = GetMSIProperty(phDatabase, squery);

                // Retrieve ProductCode
                squery = QUERY_PROP_CODE;
                productCode = GetMSIProperty(phDatabase, squery);

                MsiCloseHandle(phDatabase);
            }

            return bRetValue;
        }

        /* General msi db handler for property retrieval */
        private string GetMSIProperty(IntPtr phDatabase, string sql)
        {
            // Stays empty unless opening, executing and fetching all succeed.
            string result = String.Empty;
            IntPtr phView = IntPtr.Zero;

            int iStatus = MsiDatabaseOpenViewW(phDatabase, sql, out phView);
            if (iStatus == 0)
            {
                IntPtr hRecord = MsiCreateRecord(1);
                int iRes = MsiViewExecute(phView, hRecord);
                if (iRes == 0)
                {
                    // The fetched row replaces the handle in hRecord.
                    uint iRec = MsiViewFetch(phView, out hRecord);
                    if (iRec == ERROR_SUCCESS)
                    {
                        // iLength passes the buffer capacity in characters and receives the
                        // value's length.
                        StringBuilder returnbuffer = new StringBuilder(255);
                        int iLength = 255;
                        // Field 2 of a Property table row is its Value column, since SELECT *
                        // returns Property then Value.
                        MsiRecordGetString(hRecord, QUERY_INDEX2, returnbuffer, ref iLength);
                        result = returnbuffer.ToString();
                        MsiCloseHandle(hRecord);
                    }
                }

                MsiCloseHandle(phView);
            }

            return result;
        }

        /* MSI db general read and process functions for obtaining properties */

        [DllImport("msi.dll", PreserveSig = true, SetLastError = true)]
        private static extern UInt32 MsiOpenDatabase(
            string szDatabasePath,
            IntPtr phPersist,
            [Out]
            out IntPtr phDatabase);

        /// <summary>
        /// The W entry point with Unicode marshaling, matching the LPWStr query string.
        /// </summary>
        [DllImport("msi.dll", CharSet = CharSet.Unicode, PreserveSig = true)]
        private static extern int MsiDatabaseOpenViewW(
            IntPtr hDatabase,
            [MarshalAs(UnmanagedType.LPWStr)]
            string szQuery,
            [Out]
            out IntPtr phView);

        [DllImport("msi.dll", CharSet = CharSet.Unicode, PreserveSig = true)]
        private static extern int MsiViewExecute(
            IntPtr hView,
            IntPtr hRecord);

        [DllImport("msi.dll", CharSet = CharSet.Unicode, PreserveSig = true)]
        private static extern UInt32 MsiViewFetch(
            IntPtr hView,
            [Out]
            out IntPtr phRecord);

        [DllImport("msi.dll", CharSet = CharSet.Unicode, PreserveSig = true)]
        private static extern int MsiRecordGetString(
            IntPtr hRecord,
            int iField,
            [Out]
            StringBuilder szValueBuf,
            ref int pcchValueBuf);

        [DllImport("msi.dll", ExactSpelling = true, PreserveSig = true)]
        private static extern IntPtr MsiCreateRecord(uint cParams);

        [DllImport("msi.dll", ExactSpelling = true, PreserveSig = true)]
        private static extern UInt32 MsiCloseHandle(IntPtr hAny);

        /// <summary>
        /// Each query selects the single Property row with the given name.
        /// </summary>
        private const string QUERY_PROP_VERSION = @"SELECT * FROM Property WHERE Property = 'ProductVersion'";
        private const string QUERY_PROP_CODE = @"SELECT * FROM Property WHERE Property = 'ProductCode'";
        private const string QUERY_PROP_NAME = @"SELECT * FROM Property WHERE Property = 'ProductName'";
        /// <summary>
        /// Column index of Value in a Property row, used by GetMSIProperty.
        /// </summary>
        private const int QUERY_INDEX2 = 2;
        /// <summary>
        /// Status code the MSI calls return on success.
        /// </summary>
        private const uint ERROR_SUCCESS = 0;

        #endregion

        /// <summary>
        /// Slider positions; a lower value pins more fields. SignedOnly is 5, outside the track
        /// bar's 1 to 4 range set in the designer.
        /// </summary>
        private enum PublisherRulePrecision
        {
            PublisherOnly = 4,
            PublisherProduct = 3,
            PublisherProductBinary = 2,
            PublisherProductBinaryMajorMinor = 1,
            SignedOnly = 5
        };
    }
}
