/*
 * A settings dialog that loads the application's own .config XML into a string dictionary, shows
 * those values in controls, and on OK writes the edited values back into the dictionary and
 * rewrites the settings section of the file. The dictionary loads on the first read of
 * ConfigValues. Every settings property except SSRSURL and InitialconnStr reads or upserts one key
 * in it, so nothing reaches disk until SaveConfigXML serializes the whole dictionary. The SSRS URL
 * is kept apart: it is read from and written straight to a key under HKEY_LOCAL_MACHINE. Event
 * handlers set _bInited and _bControlDirty, and btnOK_Click checks both before it prompts and
 * saves.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Linq;
using System.Security.Principal;
using Microsoft.Win32;

namespace CymeTec.PBReports
{
    /// <summary>
    /// The bDBMode constructor argument decides whether the auto-update and refresh-interval
    /// controls are shown. The authentication controls are filled from Properties.Settings.Default,
    /// not from the dictionary.
    /// </summary>
    public class OptionsForm : Form
    {
        #region Constants
        /// <summary>
        /// Element names for the path
        /// configuration/applicationSettings/CymeTec.PBReports.Properties.Settings/setting/value.
        /// The constant named ApplicationSecurityXElement holds "applicationSettings".
        /// </summary>
        private static readonly string ConfigurationXElement = "configuration";
        private static readonly string ApplicationSecurityXElement = "applicationSettings";
        private static readonly string PBReportsPropertiesSettingsXElement = "CymeTec.PBReports.Properties.Settings";
        private static readonly string SettingXElement = "setting";
        private static readonly string ValueXElement = "value";

        /// <summary>
        /// Attribute names used on each setting element. Every setting written back gets
        /// serializeAs="String", whatever its original attribute was.
        /// </summary>
        private static readonly string NameAttrib = "name";
        private static readonly string SerializeAsAtrib = "serializeAs";
        private static readonly string StringAtribValue = "String";
        
        /// <summary>
        /// Dictionary keys, which must match the name attributes in the file exactly, because the
        /// dictionary uses the default case-sensitive string comparer.
        /// </summary>
        private static readonly string PBDatabaseConnectionString = "pbdatabaseConnectionString";
        private static readonly string IncludeArgsOnRuleCreation = "IncludeArgsOnRuleCreation";
        private static readonly string UseLocalTime = "UseLocalTime";
        private static readonly string ExcludeRules = "ExcludeRules";
        private static readonly string DBAuto = "DBAuto";
        private static readonly string DBRefreshInterval = "DBRefreshInterval";
        private static readonly string ComboTag = "Combination";
        private static readonly string OneTag = "Won";
        private static readonly string TwoTag = "Deux";
        private static readonly string AuthModeTag = "AuthMode";
        private static readonly string UserNameLoginTag = "UserName";

        /// <summary>
        /// These fields are static, so they are shared by every instance of the form. _AuthMode
        /// changes only in AuthenticationModeChanged, and btnOK_Click reads it to choose which
        /// credentials to save.
        /// </summary>
        private static string _AuthMode = "Windows Authentication";
        private static string _UserNameLogin_ = string.Empty;
        private static string _Combination = string.Empty;
        /// <summary>
        /// Combined with _keyAppID, this gives the registry path
        /// Software\CymeTec\PBDesktops\PBReports under HKEY_LOCAL_MACHINE.
        /// </summary>
        private const string _subKeyPBDesktops = @"Software\CymeTec\PBDesktops";
        private const string _keyAppID = "PBReports";
        private const string _nameSSRSURL = "SSRSURL";
        /// <summary>
        /// Holds the connection string as shown at Load. btnOK_Click compares the text box against
        /// it to decide whether to show the restart prompt.
        /// </summary>
        public string InitialconnStr { get { return _initialconnStr; } set { _initialconnStr = value; } }
        #endregion
        // holds configValues from the PBReports.exe.config applicationSecurity node
        private Dictionary<string, string> _configValues = null;
        /// <summary>
        /// The executable path plus ".config". For example, C:\App\PBReports.exe becomes
        /// C:\App\PBReports.exe.config.
        /// </summary>
        private readonly string _pbReportsExeConfig;
        /// <summary>
        /// When false, Load hides the auto-update checkbox and the interval controls.
        /// </summary>
        private bool _bDBMode;
        /// <summary>
        /// Set true at the end of Load or by any credential handler. It stays false when Load finds
        /// no config file, so OK then saves only after a credential change.
        /// </summary>
        private bool _bInited;
        /// <summary>
        /// Set by the credential handlers. It forces the restart prompt even if the connection
        /// string is unchanged.
        /// </summary>
        private bool _bControlDirty;

        /// <summary>
        /// The first access calls ReadConfigXML. That throws if the config file is missing, and XML
        /// load errors propagate to whoever read this property. Later accesses reuse the same
        /// dictionary.
        /// </summary>
        public Dictionary<string, string> ConfigValues
        {
            get
            {
                if (_configValues == null)
                {
                    _configValues = ReadConfigXML();
                }
                return _configValues;
            }
        }

        /// <summary>
        /// Returns an empty string when the key is absent. The setter adds the key if needed, so it
        /// will be written out on the next save.
        /// </summary>
        public string PBDBConnStr
        {
            get
            {
                string val = string.Empty;
                if (ConfigValues.ContainsKey(PBDatabaseConnectionString))
                {
                    val = (string)ConfigValues[PBDatabaseConnectionString];
                }
                return val;
            }
            set
            {
                if (ConfigValues.ContainsKey(PBDatabaseConnectionString))
                {
                    ConfigValues[PBDatabaseConnectionString] = value;
                }
                else
                {
                    ConfigValues.Add(PBDatabaseConnectionString, value);
                }
            }
        }

        /// <summary>
        /// Kept as text. Load parses it with int.Parse, and OK stores the NumericUpDown value as a
        /// string.
        /// </summary>
        public string RefreshInterval
        {
            get
            {
                string val = string.Empty;
                if (ConfigValues.ContainsKey(DBRefreshInterval))
                {
                    val = (string)ConfigValues[DBRefreshInterval];
                }
                return val;
            }
            set
            {
                if (ConfigValues.ContainsKey(DBRefreshInterval))
                {
                    ConfigValues[DBRefreshInterval] = value;
                }
                else
                {
                    ConfigValues.Add(DBRefreshInterval, value);
                }
            }
        }

        /// <summary>
        /// Only a value equal to "true" in any case yields true; a missing key or any other text
        /// gives false. The setter stores bool.ToString(), i.e. "True" or "False", which the getter
        /// reads back through ToLower.
        /// </summary>
        public bool ArgsOnRuleCreation
        {
            get
            {
                bool val = false;
                if (ConfigValues.ContainsKey(IncludeArgsOnRuleCreation))
                {
                    string strVal = (string)ConfigValues[IncludeArgsOnRuleCreation];
                    if (strVal.ToLower() == "true")
                    {
                        val = true;
                    }
                }
                return val;
            }
            set
            {
                if (ConfigValues.ContainsKey(IncludeArgsOnRuleCreation))
                {
                    ConfigValues[IncludeArgsOnRuleCreation] = value.ToString();
                }
                else
                {
                    ConfigValues.Add(IncludeArgsOnRuleCreation, value.ToString());
                }
            }
        }

        public bool UsingLocalTime
        {
            get
            {
                bool val = false;
                if (ConfigValues.ContainsKey(UseLocalTime))
                {
                    string strVal = (string)ConfigValues[UseLocalTime];
                    if (strVal.ToLower() == "true")
                    {
                        val = true;
                    }
                }
                return val;
            }
            set
            {
                if (ConfigValues.ContainsKey(UseLocalTime))
                {
                    ConfigValues[UseLocalTime] = value.ToString();
                }
                else
                {
                    ConfigValues.Add(UseLocalTime, value.ToString());
                }
            }
        }

        /// <summary>
        /// The opposite default from the flags above: only "false" in any case yields false. For
        /// example, a value of "no" or an empty value reads as true.
        /// </summary>
        public bool ExcludeRulesARG
        {
            get
            {
                // If key doesn't exist then default to true
                bool val = true;
                if (ConfigValues.ContainsKey(ExcludeRules))
                {
                    string strVal = (string)ConfigValues[ExcludeRules];
                    if (strVal.ToLower() == "false")
                    {
                        val = false;
                    }
                }
                return val;
            }
            set
            {
                if (ConfigValues.ContainsKey(ExcludeRules))
                {
                    ConfigValues[ExcludeRules] = value.ToString();
                }
                else
                {
                    ConfigValues.Add(ExcludeRules, value.ToString());
                }
            }
        }

        /// <summary>
        /// Same default-true rule as ExcludeRulesARG. A missing key or anything other than "false"
        /// means auto-update is on.
        /// </summary>
        public bool DBAutoUpdate
        {
            get
            {
                // If key doesn't exist then default to true
                bool val = true;
                if (ConfigValues.ContainsKey(DBAuto))
                {
                    string strVal = (string)ConfigValues[DBAuto];
                    if (strVal.ToLower() == "false")
                    {
                        val = false;
                    }
                }
                return val;
            }
            set
            {
                if (ConfigValues.ContainsKey(DBAuto))
                {
                    ConfigValues[DBAuto] = value.ToString();
                }
                else
                {
                    ConfigValues.Add(DBAuto, value.ToString());
                }
            }
        }

        /// <summary>
        /// Read from the registry rather than the dictionary, and written immediately by the setter
        /// rather than by SaveConfigXML.
        /// </summary>
        public string SSRSURL
        {
            get
            {
                string val = string.Empty;
                try
                {
                    // Path.Combine joins the two registry path parts with a backslash.
                    string subkey = Path.Combine(_subKeyPBDesktops, _keyAppID);
                    // Opens the key read-only. A missing key leaves the result empty.
                    RegistryKey reg = Registry.LocalMachine.OpenSubKey(subkey);
                    if (reg != null)
                    {
                        object regVal = reg.GetValue(_nameSSRSURL);
                        // Non-string registry values are ignored. The getter also records the
                        // value in _ssrsUrl, so it must run before the setter; Load does this when
                        // it fills the text box.
                        if (regVal is string)
                        {
                            val = (string)regVal;
                            // save the original value for later comparison
                            _ssrsUrl = val;
                        }
                    }
                }
                catch (Exception)
                {
                }
                return val;
            }
            set
            { 
                // The comparison ignores case. For example, a stored "ABC" and a new "abc" are
                // treated as equal, so nothing is written.
                if (_ssrsUrl.ToLower() != value.ToLower())
                {
                    // only save to registry if different from original
                    try
                    {
                        // CreateSubKey opens the key for writing, or creates it if absent. This
                        // needs write access to HKEY_LOCAL_MACHINE.
                        RegistryKey regPBDesktops = Registry.LocalMachine.CreateSubKey(_subKeyPBDesktops);
                        if (regPBDesktops != null)
                        {
                            RegistryKey regPBReports = regPBDesktops.CreateSubKey(_keyAppID, RegistryKeyPermissionCheck.ReadWriteSubTree);
                            if (regPBReports != null)
                            {
                                regPBReports.SetValue(_nameSSRSURL, value); 
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Any exception while writing ends up here, with this single message
                        // whatever the cause.
                        MessageBox.Show("Must be an Administrator to change the SSRS URL");
                    }
                }
            }
        }

        /// <summary>
        /// Written by btnOK_Click as either "Windows Authentication" or "SQL Server
        /// Authentication".
        /// </summary>
        public string AuthenticationMode
        {
            get
            {
                if (ConfigValues.ContainsKey(AuthModeTag))
                {
                    return (string)ConfigValues[AuthModeTag];
                }
                return string.Empty;
            }
            set
            {
                if (ConfigValues.ContainsKey(AuthModeTag))
                {
                    ConfigValues[AuthModeTag] = value.ToString();
                }
                else
                {
                    ConfigValues.Add(AuthModeTag, value.ToString());
                }
            }
        }
        
        /// <summary>
        /// Stored under the ComboTag key. In SQL Server mode btnOK_Click fills it with the output
        /// of StringMask.Encrypt on the password; in Windows mode it is set to empty.
        /// </summary>
        public string UserLock
        {
            get
            {
                if (ConfigValues.ContainsKey(ComboTag))
                {
                    return (string)ConfigValues[ComboTag];
                }
                return string.Empty;
            }
            set
            {
                if (ConfigValues.ContainsKey(ComboTag))
                {
                    ConfigValues[ComboTag] = value.ToString();
                }
                else
                {
                    ConfigValues.Add(ComboTag, value.ToString());
                }
            }
        }
        
        public string UserNameLogin
        {
            get
            {
                if (ConfigValues.ContainsKey(UserNameLoginTag))
                {
                    return (string)ConfigValues[UserNameLoginTag];
                }
                return string.Empty;
            }
            set
            {
                if (ConfigValues.ContainsKey(UserNameLoginTag))
                {
                    ConfigValues[UserNameLoginTag] = value.ToString();
                }
                else
                {
                    ConfigValues.Add(UserNameLoginTag, value.ToString());
                }
            }
        }

        /// <summary>
        /// Stored under OneTag. In SQL Server mode it receives StringMask.Key as base64; the
        /// constructor decodes Properties.Settings.Default.Won back into StringMask.Key, so the
        /// pairing must stay the same in both places.
        /// </summary>
        public string FirstValue
        {
            get
            {
                if (ConfigValues.ContainsKey(OneTag))
                {
                    return (string)ConfigValues[OneTag];
                }
                return string.Empty;
            }
            set
            {
                if (ConfigValues.ContainsKey(OneTag))
                {
                    ConfigValues[OneTag] = value.ToString();
                }
                else
                {
                    ConfigValues.Add(OneTag, value.ToString());
                }
            }
        }
        
        /// <summary>
        /// Stored under TwoTag and paired with StringMask.InitialValue, matching the constructor's
        /// use of Properties.Settings.Default.Deux.
        /// </summary>
        public string SecondValue
        {
            get
            {
                if (ConfigValues.ContainsKey(TwoTag))
                {
                    return (string)ConfigValues[TwoTag];
                }
                return string.Empty;
            }
            set
            {
                if (ConfigValues.ContainsKey(TwoTag))
                {
                    ConfigValues[TwoTag] = value.ToString();
                }
                else
                {
                    ConfigValues.Add(TwoTag, value.ToString());
                }
            }
        }
        /// <summary>
        /// Backing field for InitialconnStr.
        /// </summary>
        private string _initialconnStr = string.Empty;
        /// <summary>
        /// Registry value as last read by the SSRSURL getter; the setter compares against it.
        /// </summary>
        private string _ssrsUrl = string.Empty;
        private string _AuthenticationMode = string.Empty;
        private string _UserNameLogin = string.Empty;
        private string _UserLock = string.Empty;
        private string _FirstValue = string.Empty;
        private string _SecondValue = string.Empty;

        #region Methods

        /// <summary>
        /// InitializeComponent must run first, because it creates the controls and wires their
        /// handlers. Setting cbAUthentication.SelectedIndex below therefore raises
        /// AuthenticationModeChanged, which sets _AuthMode and marks the form dirty. Clearing tbPwd
        /// can also raise PwdChanged. The flags are reset at the end for this reason.
        /// </summary>
        public OptionsForm(bool bDBMode)
        {
            InitializeComponent();
            _pbReportsExeConfig = Application.ExecutablePath + ".config";
            _bDBMode = bDBMode;

            #region Authentication Mode Setup

            // Compared without regard to case. Any other value, including an empty one, selects
            // SQL Server mode.
            string AuthenticationMethod = Properties.Settings.Default.AuthMode;

            if (String.Compare(AuthenticationMethod, "Windows Authentication", true) == 0)
            {
                // Index 0 is "Windows Authentication" in the designer's item list. The handler it
                // raises sets cbLogin.Text to the current identity and clears the password.
                cbAUthentication.SelectedIndex = 0;

                // Fetch the UserLoginName
                WindowsPrincipal LoggedInUser = new WindowsPrincipal(WindowsIdentity.GetCurrent());
                // The stored name is replaced when it is empty or differs, ignoring case, from the
                // current Windows identity. For example, a stored DOMAIN\a while DOMAIN\b is
                // logged in shows DOMAIN\b.
                String NetBiosWindowsLoggedInUser = Properties.Settings.Default.UserName;

                // While remembering the Windows login credentials, always use the netbios name + username
                //if NetBios\Username are different from current value, then re-read.  Set AD to current windows login for first time usage.
                if ((String.IsNullOrEmpty(NetBiosWindowsLoggedInUser)) ||
                    (String.Compare(NetBiosWindowsLoggedInUser, LoggedInUser.Identity.Name, true) != 0))
                {
                    NetBiosWindowsLoggedInUser = LoggedInUser.Identity.Name;
                }

                cbLogin.Items.Add(NetBiosWindowsLoggedInUser);
                cbLogin.SelectedIndex = 0;
                cbLogin.Enabled = false;
                tbPwd.Enabled = false;

                lblLoginName.Text = "User Name:";
            }
            else
            {
                // Index 1 raises the handler, which enables and blanks the login box. The stored
                // user name is then added and selected.
                cbAUthentication.SelectedIndex = 1;
                lblLoginName.Text = "Login:";
                cbLogin.Items.Add(Properties.Settings.Default.UserName);
                cbLogin.SelectedIndex = 0;

                string Password = Properties.Settings.Default.Combination;

                // Decryption is tried only when a stored value exists. The base64 texts are
                // decoded into StringMask's static InitialValue and Key before Decrypt is called.
                if (!String.IsNullOrEmpty(Password))
                {
                    try
                    {
                        StringMask.InitialValue = Convert.FromBase64String(Properties.Settings.Default.Deux);
                        StringMask.Key = Convert.FromBase64String(Properties.Settings.Default.Won);

                        tbPwd.Text = StringMask.Decrypt(Password);
                    }
                    catch (Exception ex)
                    { 
                      // Bad base64 or a failed decryption shows this message, and the password box
                      // stays empty.
                      MessageBox.Show("Failed to decrypt the password for the following reason: " + ex.Message.ToString());  
                    }
                }
            }
            #endregion

            // Initial setup of the controls is not a user change
            _bInited = false;
            _bControlDirty = false;
        }

        /// <summary>
        /// Saves only when Load completed or a credential control changed. If Load found no config
        /// file and nothing was touched, clicking OK does nothing here.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (_bInited || _bControlDirty)
            {
                // The prompt appears when the connection string text differs from its loaded value
                // or a credential control was changed. Choosing Cancel only skips the save; the
                // button's DialogResult of OK still applies.
                if ((txtBxPBDBConnect.Text != InitialconnStr) || _bControlDirty)
                {
                    string msgCaption = Path.GetFileName(Application.ExecutablePath);
                    DialogResult result = MessageBox.Show("To apply changes to the database, please restart the PBReports application.", msgCaption, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                    if (result == DialogResult.Cancel)
                    {
                        return;
                    }
                }
                // Save to local variables
                ArgsOnRuleCreation = ChkBxArgOnRuleCreation.Checked;
                // These setters only update the dictionary, except SSRSURL, which writes the
                // registry at once. All of them must run before SaveConfigXML, which serializes
                // the dictionary as it stands.
                ExcludeRulesARG = chkBxExcludeRules.Checked;
                UsingLocalTime = checkBoxUseLocalTime.Checked;
                PBDBConnStr = txtBxPBDBConnect.Text;
                // The control has no decimal places set, so a value of 30 becomes "30", which Load
                // can read back with int.Parse.
                RefreshInterval = numericUpDownInterval.Value.ToString();
                DBAutoUpdate = checkBoxDBAuto.Checked;
                SSRSURL = textBoxSSRSURL.Text;

                // Branches on the static _AuthMode, which the constructor's SelectedIndex
                // assignment and later user changes keep in step with the combo box.
                if (string.Compare(_AuthMode, "SQL Server Authentication", true) == 0)
                {
                    // The password is stored through StringMask.Encrypt, and the Key and
                    // InitialValue used are saved as base64 alongside it, so the constructor can
                    // restore them before decrypting.
                    AuthenticationMode = "SQL Server Authentication";
                    UserNameLogin = cbLogin.Text;

                    // Encrypt the SQL Server password while saving credentials.
                    UserLock = StringMask.Encrypt(tbPwd.Text);

                    //Save Base64Encoded Binary Text into the config file for retrieval next time the user needs to authenticate to SQL Server
                    FirstValue = Convert.ToBase64String(StringMask.Key);
                    SecondValue = Convert.ToBase64String(StringMask.InitialValue);
                }
                else
                {
                    // In Windows mode the three credential keys are still written, but with empty
                    // values. The constructor treats an empty stored value as "no password".
                    AuthenticationMode = "Windows Authentication";
                    UserNameLogin = cbLogin.Text;

                    //Clear the encrypted password
                    UserLock = string.Empty;
                    FirstValue = string.Empty;
                    SecondValue = string.Empty;
                }

                // Save to config XML
                SaveConfigXML();
            }
        }

        /// <summary>
        /// Throws before the try block if the file is missing, so that case reaches the caller
        /// rather than the message box below. Other failures are reported in a message box, and the
        /// file is left as it was.
        /// </summary>
        private void SaveConfigXML()
        {
            if (!File.Exists(_pbReportsExeConfig))
            {
                // throw error
                throw new Exception("Path to Config XML file does not exist. " + _pbReportsExeConfig);
            }
            try
            {
                // If either the configuration or the applicationSettings element is missing, the
                // method returns without saving anything.
                XDocument xDoc = XDocument.Load(_pbReportsExeConfig, LoadOptions.None);
                XElement configurationHeader = xDoc.Element(ConfigurationXElement);
                if (configurationHeader != null)
                {
                    XElement pbReportsSettings = configurationHeader.Element(ApplicationSecurityXElement);
                    if (pbReportsSettings != null)
                    {
                        // The settings element must already exist under applicationSettings, or
                        // Remove throws and the catch reports it. The rebuilt element is appended,
                        // so it becomes the last child. Any children other than setting elements
                        // are dropped in the rewrite.
                        XElement newSettings = GetNewPropSettingsxElement();
                        pbReportsSettings.Element(PBReportsPropertiesSettingsXElement).Remove();
                        pbReportsSettings.Add(newSettings);
                        xDoc.Save(_pbReportsExeConfig);
                    }
                }
            }
            catch (Exception ex)
            {
                string msgCaption = Path.GetFileName(Application.ExecutablePath);
                MessageBox.Show("Exception while saving configuration data.\r\nException: " + ex.Message, msgCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Builds one setting element for each dictionary entry, in enumeration order. For example,
        /// the key "UseLocalTime" with value "True" becomes &lt;setting name="UseLocalTime"
        /// serializeAs="String"&gt;&lt;value&gt;True&lt;/value&gt;&lt;/setting&gt;. Assigning
        /// XElement.Value escapes any XML special characters in the text.
        /// </summary>
        private XElement GetNewPropSettingsxElement()
        {
            // Put the new elements under applicationSettings XML element
            XElement applicationSettingsElement = new XElement(PBReportsPropertiesSettingsXElement);

            // Iterate dictionary building new elements
            foreach (KeyValuePair<string, string> kvp in ConfigValues)
            {
                // Build the string element
                XElement stringElement = new XElement(SettingXElement);

                // Add in the name atrribute, i.e. name="PBDatabaseConnectionString"
                XAttribute nameAttribute = new XAttribute(NameAttrib, kvp.Key);

                // Set the serialization attribute, i.e. serializeAs="String"
                XAttribute serializeAsAttribute = new XAttribute(SerializeAsAtrib, StringAtribValue);

                stringElement.Add(nameAttribute);
                stringElement.Add(serializeAsAttribute);

                XElement valueElement = new XElement(ValueXElement);

                // Set the value for the element, i.e. the string for PBDatabaseConnectionString
                valueElement.Value = kvp.Value;

                // Add the value element to the stringelement node
                stringElement.Add(valueElement);

                // Add the new stringelement node to the applicationSettings header node
                applicationSettingsElement.Add(stringElement);
            }

            return applicationSettingsElement;
        }
        /// <summary>
        /// Throws if the file is missing, and lets XDocument.Load errors propagate. A missing
        /// configuration, applicationSettings or settings element yields an empty dictionary, so
        /// every getter falls back to its default.
        /// </summary>
        private Dictionary<string, string> ReadConfigXML()
        {
            if (!File.Exists(_pbReportsExeConfig))
            {
                // throw error
                throw new Exception("Path to Config XML file does not exist. " + _pbReportsExeConfig);
            }

            Dictionary<string, string> dicValues = new Dictionary<string, string>();

            // read in config XML
            XDocument xDoc = XDocument.Load(_pbReportsExeConfig, LoadOptions.None);
            XElement configurationHeader = xDoc.Element(ConfigurationXElement);
            if (configurationHeader != null)
            {
                XElement pbReportsSettings = configurationHeader.Element(ApplicationSecurityXElement);
                if (pbReportsSettings != null)
                {
                    XElement appSettings = pbReportsSettings.Element(PBReportsPropertiesSettingsXElement);
                    if (appSettings != null)
                    {
                        // Only direct children named "setting" are read. Each one is expected to
                        // have a name attribute and a value child element.
                        foreach (XElement settingElement in appSettings.Elements())
                        {
                            if (settingElement.Name == SettingXElement)
                            {
                                string nameAttribValue = settingElement.Attribute(NameAttrib).Value;
                                XElement valueElement = settingElement.Element(ValueXElement);
                                string value = valueElement.Value;
                                // If a name appears more than once, the first occurrence wins, and
                                // the later ones are lost on the next save.
                                if (!dicValues.ContainsKey(nameAttribValue))
                                {
                                    dicValues.Add(nameAttribValue, value);
                                }
                            }
                        }
                    }
                }
            }

            return dicValues;
        }

        #region Checkbox Events
        /// <summary>
        /// Shows or hides the interval label, the numeric box and the seconds label together.
        /// </summary>
        private void VisibleRefreshIntervalControls(bool enable)
        {
            lblInterval.Visible = enable;
            numericUpDownInterval.Visible = enable;
            lblSeconds.Visible = enable;
        }

        /// <summary>
        /// Also fires when Load sets Checked to a value different from the designer default.
        /// </summary>
        private void checkBoxDBAuto_CheckedChanged(object sender, EventArgs e)
        {
            VisibleRefreshIntervalControls(checkBoxDBAuto.Checked);
        }
        #endregion

        #endregion

        #region Form Events

        /// <summary>
        /// With no config file, the method returns before anything reads ConfigValues, which would
        /// throw. The controls keep their designer defaults, and _bInited stays false.
        /// </summary>
        private void OptionsForm_Load(object sender, EventArgs e)
        {
            if (!File.Exists(_pbReportsExeConfig))
            {
                string msgCaption = Path.GetFileName(Application.ExecutablePath);
                string sMsg = "Unable to change options. " + _pbReportsExeConfig + " file not found.";
                MessageBox.Show(sMsg, msgCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                _bInited = false;
                return;
            }
            // Setup controls with initial values
            txtBxPBDBConnect.Text = PBDBConnStr;
            // Snapshot of the loaded connection string, used by btnOK_Click to detect an edit.
            InitialconnStr = PBDBConnStr;
            ChkBxArgOnRuleCreation.Checked = ArgsOnRuleCreation;
            checkBoxUseLocalTime.Checked = UsingLocalTime;
            chkBxExcludeRules.Checked = ExcludeRulesARG;
            try
            {
                // An empty or non-numeric value, or one outside the control's range of 10 to
                // 86400, throws and is ignored. For example, "5" leaves the designer default of
                // 10.
                numericUpDownInterval.Value = int.Parse(RefreshInterval);
            }
            catch (Exception)
            {
                // don't set if the config value is invalid
            }
            checkBoxDBAuto.Checked = DBAutoUpdate;
            // Show DBOptions if DBMode turn on
            if (!_bDBMode)
            {
                // Outside database mode, only the auto-update and interval controls are hidden.
                // The connection, authentication and SSRS controls stay visible.
                checkBoxDBAuto.Visible = false;
                numericUpDownInterval.Visible = false;
                lblInterval.Visible = false;
                lblSeconds.Visible = false;
            }
            else
            {
                // set the refresh interval controls to visible as needed
                VisibleRefreshIntervalControls(checkBoxDBAuto.Checked);
            }
            // Reading SSRSURL here also records _ssrsUrl, which the setter compares against when
            // OK is clicked.
            textBoxSSRSURL.Text = SSRSURL;

            // Set last, so a Load that returns early leaves the form treated as not initialised.
            _bInited = true;
        }

        #endregion

        /// <summary>
        /// Also runs during construction. tbPwd is cleared before _AuthMode is updated, so when
        /// switching from SQL Server to Windows mode, PwdChanged still sees the old mode and
        /// records the empty password.
        /// </summary>
        private void AuthenticationModeChanged(object sender, EventArgs e)
        {
            string AuthenticationMethod  = cbAUthentication.SelectedItem.ToString();

            if(String.Compare(AuthenticationMethod, "Windows Authentication", true) == 0)
            {
                lblLoginName.Text = "User Name:";
                cbLogin.Enabled = false;
                tbPwd.Enabled = false;
                tbPwd.Text = string.Empty;

                WindowsPrincipal LoggedInUser = new WindowsPrincipal(WindowsIdentity.GetCurrent());
                cbLogin.Text = LoggedInUser.Identity.Name;
            }
            else
            {
                lblLoginName.Text = "Login:";
                cbLogin.Enabled = true;
                cbLogin.Text = "";
                tbPwd.Enabled = true;
            }
            // _AuthMode holds the combo text exactly as listed in the designer items. btnOK_Click
            // compares it without regard to case.
            _AuthMode = AuthenticationMethod;
            _bInited = true;
            _bControlDirty = true;
        }

        /// <summary>
        /// SelectionChangeCommitted fires only when the user picks an item from the list, not when
        /// they type. btnOK_Click reads cbLogin.Text directly either way.
        /// </summary>
        private void UserNameLoginSet(object sender, EventArgs e)
        {
            _UserNameLogin = cbLogin.Text;
            _bInited = true;
            _bControlDirty = true;
        }

        /// <summary>
        /// Text changes count as user edits only in SQL Server mode. A change made while _AuthMode
        /// is Windows does not touch the flags.
        /// </summary>
        private void PwdChanged(object sender, EventArgs e)
        {
            if (string.Compare(_AuthMode, "SQL Server Authentication", true) == 0)
            {
                _Combination = tbPwd.Text;
                _bInited = true;
                _bControlDirty = true;
            }
        }

        /// <summary>
        /// Disposes the designer component container when called with disposing true, then lets the
        /// base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates and lays out the controls, sets the interval range to 10 through 86400 with a
        /// default of 10, and wires the Click, CheckedChanged, TextChanged,
        /// SelectionChangeCommitted, SelectedIndexChanged and Load handlers. Because the handlers
        /// are attached here, any property the constructor sets afterwards raises them. btnOK is
        /// the AcceptButton, so pressing Enter runs btnOK_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblPBDBConnect = new System.Windows.Forms.Label();
            this.txtBxPBDBConnect = new System.Windows.Forms.TextBox();
            this.ChkBxArgOnRuleCreation = new System.Windows.Forms.CheckBox();
            this.checkBoxUseLocalTime = new System.Windows.Forms.CheckBox();
            this.chkBxExcludeRules = new System.Windows.Forms.CheckBox();
            this.lblInterval = new System.Windows.Forms.Label();
            this.lblSeconds = new System.Windows.Forms.Label();
            this.numericUpDownInterval = new System.Windows.Forms.NumericUpDown();
            this.checkBoxDBAuto = new System.Windows.Forms.CheckBox();
            this.groupBoxDBOptions = new System.Windows.Forms.GroupBox();
            this.lblPwd = new System.Windows.Forms.Label();
            this.lblLoginName = new System.Windows.Forms.Label();
            this.tbPwd = new System.Windows.Forms.TextBox();
            this.cbLogin = new System.Windows.Forms.ComboBox();
            this.cbAUthentication = new System.Windows.Forms.ComboBox();
            this.lblAuthentication = new System.Windows.Forms.Label();
            this.textBoxSSRSURL = new System.Windows.Forms.TextBox();
            this.labelSSRSURL = new System.Windows.Forms.Label();
            this.groupBoxPBReportOptions = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInterval)).BeginInit();
            this.groupBoxDBOptions.SuspendLayout();
            this.groupBoxPBReportOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(238, 443);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(319, 443);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblPBDBConnect
            // 
            this.lblPBDBConnect.AutoSize = true;
            this.lblPBDBConnect.Location = new System.Drawing.Point(7, 89);
            this.lblPBDBConnect.Name = "lblPBDBConnect";
            this.lblPBDBConnect.Size = new System.Drawing.Size(127, 13);
            this.lblPBDBConnect.TabIndex = 4;
            this.lblPBDBConnect.Text = "PBDatabase Connection:";
            // 
            // txtBxPBDBConnect
            // 
            this.txtBxPBDBConnect.Location = new System.Drawing.Point(140, 86);
            this.txtBxPBDBConnect.Name = "txtBxPBDBConnect";
            this.txtBxPBDBConnect.Size = new System.Drawing.Size(249, 20);
            this.txtBxPBDBConnect.TabIndex = 5;
            // 
            // ChkBxArgOnRuleCreation
            // 
            this.ChkBxArgOnRuleCreation.AutoSize = true;
            this.ChkBxArgOnRuleCreation.Location = new System.Drawing.Point(10, 21);
            this.ChkBxArgOnRuleCreation.Name = "ChkBxArgOnRuleCreation";
            this.ChkBxArgOnRuleCreation.Size = new System.Drawing.Size(214, 17);
            this.ChkBxArgOnRuleCreation.TabIndex = 0;
            this.ChkBxArgOnRuleCreation.Text = "Include Arguments when creating Rules";
            this.ChkBxArgOnRuleCreation.UseVisualStyleBackColor = true;
            // 
            // checkBoxUseLocalTime
            // 
            this.checkBoxUseLocalTime.AutoSize = true;
            this.checkBoxUseLocalTime.Location = new System.Drawing.Point(10, 44);
            this.checkBoxUseLocalTime.Name = "checkBoxUseLocalTime";
            this.checkBoxUseLocalTime.Size = new System.Drawing.Size(100, 17);
            this.checkBoxUseLocalTime.TabIndex = 1;
            this.checkBoxUseLocalTime.Text = "Use Local Time";
            this.checkBoxUseLocalTime.UseVisualStyleBackColor = true;
            // 
            // chkBxExcludeRules
            // 
            this.chkBxExcludeRules.AutoSize = true;
            this.chkBxExcludeRules.Location = new System.Drawing.Point(10, 67);
            this.chkBxExcludeRules.Name = "chkBxExcludeRules";
            this.chkBxExcludeRules.Size = new System.Drawing.Size(313, 17);
            this.chkBxExcludeRules.TabIndex = 2;
            this.chkBxExcludeRules.Text = "Exclude applications with existing rules during rule generation";
            this.chkBxExcludeRules.UseVisualStyleBackColor = true;
            // 
            // lblInterval
            // 
            this.lblInterval.AutoSize = true;
            this.lblInterval.Location = new System.Drawing.Point(52, 50);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new System.Drawing.Size(82, 13);
            this.lblInterval.TabIndex = 1;
            this.lblInterval.Text = "Refresh Inteval:";
            // 
            // lblSeconds
            // 
            this.lblSeconds.AutoSize = true;
            this.lblSeconds.Location = new System.Drawing.Point(194, 50);
            this.lblSeconds.Name = "lblSeconds";
            this.lblSeconds.Size = new System.Drawing.Size(49, 13);
            this.lblSeconds.TabIndex = 3;
            this.lblSeconds.Text = "Seconds";
            // 
            // numericUpDownInterval
            // 
            this.numericUpDownInterval.Location = new System.Drawing.Point(140, 47);
            this.numericUpDownInterval.Maximum = new decimal(new int[] {
            86400,
            0,
            0,
            0});
            this.numericUpDownInterval.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownInterval.Name = "numericUpDownInterval";
            this.numericUpDownInterval.Size = new System.Drawing.Size(50, 20);
            this.numericUpDownInterval.TabIndex = 2;
            this.numericUpDownInterval.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // checkBoxDBAuto
            // 
            this.checkBoxDBAuto.AutoSize = true;
            this.checkBoxDBAuto.Location = new System.Drawing.Point(7, 24);
            this.checkBoxDBAuto.Name = "checkBoxDBAuto";
            this.checkBoxDBAuto.Size = new System.Drawing.Size(339, 17);
            this.checkBoxDBAuto.TabIndex = 0;
            this.checkBoxDBAuto.Text = "Automatically update database with new events (Requires Restart)";
            this.checkBoxDBAuto.UseVisualStyleBackColor = true;
            this.checkBoxDBAuto.CheckedChanged += new System.EventHandler(this.checkBoxDBAuto_CheckedChanged);
            // 
            // groupBoxDBOptions
            // 
            this.groupBoxDBOptions.Controls.Add(this.lblPwd);
            this.groupBoxDBOptions.Controls.Add(this.lblLoginName);
            this.groupBoxDBOptions.Controls.Add(this.tbPwd);
            this.groupBoxDBOptions.Controls.Add(this.cbLogin);
            this.groupBoxDBOptions.Controls.Add(this.cbAUthentication);
            this.groupBoxDBOptions.Controls.Add(this.lblAuthentication);
            this.groupBoxDBOptions.Controls.Add(this.textBoxSSRSURL);
            this.groupBoxDBOptions.Controls.Add(this.labelSSRSURL);
            this.groupBoxDBOptions.Controls.Add(this.lblInterval);
            this.groupBoxDBOptions.Controls.Add(this.checkBoxDBAuto);
            this.groupBoxDBOptions.Controls.Add(this.lblPBDBConnect);
            this.groupBoxDBOptions.Controls.Add(this.numericUpDownInterval);
            this.groupBoxDBOptions.Controls.Add(this.txtBxPBDBConnect);
            this.groupBoxDBOptions.Controls.Add(this.lblSeconds);
            this.groupBoxDBOptions.Location = new System.Drawing.Point(8, 127);
            this.groupBoxDBOptions.Name = "groupBoxDBOptions";
            this.groupBoxDBOptions.Size = new System.Drawing.Size(397, 293);
            this.groupBoxDBOptions.TabIndex = 1;
            this.groupBoxDBOptions.TabStop = false;
            this.groupBoxDBOptions.Text = "Database Options";
            // 
            // lblPwd
            // 
            this.lblPwd.AutoSize = true;
            this.lblPwd.Location = new System.Drawing.Point(30, 185);
            this.lblPwd.Name = "lblPwd";
            this.lblPwd.Size = new System.Drawing.Size(56, 13);
            this.lblPwd.TabIndex = 10;
            this.lblPwd.Text = "Password:";
            // 
            // lblLoginName
            // 
            this.lblLoginName.AutoSize = true;
            this.lblLoginName.Location = new System.Drawing.Point(30, 154);
            this.lblLoginName.Name = "lblLoginName";
            this.lblLoginName.Size = new System.Drawing.Size(63, 13);
            this.lblLoginName.TabIndex = 8;
            this.lblLoginName.Text = "User Name:";
            // 
            // tbPwd
            // 
            this.tbPwd.Location = new System.Drawing.Point(157, 180);
            this.tbPwd.Name = "tbPwd";
            this.tbPwd.PasswordChar = '*';
            this.tbPwd.Size = new System.Drawing.Size(229, 20);
            this.tbPwd.TabIndex = 11;
            this.tbPwd.TextChanged += new System.EventHandler(this.PwdChanged);
            // 
            // cbLogin
            // 
            this.cbLogin.DropDownWidth = 249;
            this.cbLogin.FormattingEnabled = true;
            this.cbLogin.Location = new System.Drawing.Point(157, 147);
            this.cbLogin.Name = "cbLogin";
            this.cbLogin.Size = new System.Drawing.Size(229, 21);
            this.cbLogin.TabIndex = 9;
            this.cbLogin.SelectionChangeCommitted += new System.EventHandler(this.UserNameLoginSet);
            // 
            // cbAUthentication
            // 
            this.cbAUthentication.FormattingEnabled = true;
            this.cbAUthentication.Items.AddRange(new object[] {
            "Windows Authentication",
            "SQL Server Authentication"});
            this.cbAUthentication.Location = new System.Drawing.Point(140, 118);
            this.cbAUthentication.Name = "cbAUthentication";
            this.cbAUthentication.Size = new System.Drawing.Size(249, 21);
            this.cbAUthentication.TabIndex = 7;
            this.cbAUthentication.SelectedIndexChanged += new System.EventHandler(this.AuthenticationModeChanged);
            // 
            // lblAuthentication
            // 
            this.lblAuthentication.AutoSize = true;
            this.lblAuthentication.Location = new System.Drawing.Point(7, 118);
            this.lblAuthentication.Name = "lblAuthentication";
            this.lblAuthentication.Size = new System.Drawing.Size(78, 13);
            this.lblAuthentication.TabIndex = 6;
            this.lblAuthentication.Text = "Authentication:";
            // 
            // textBoxSSRSURL
            // 
            this.textBoxSSRSURL.Location = new System.Drawing.Point(140, 239);
            this.textBoxSSRSURL.Name = "textBoxSSRSURL";
            this.textBoxSSRSURL.Size = new System.Drawing.Size(249, 20);
            this.textBoxSSRSURL.TabIndex = 13;
            // 
            // labelSSRSURL
            // 
            this.labelSSRSURL.AutoSize = true;
            this.labelSSRSURL.Location = new System.Drawing.Point(68, 242);
            this.labelSSRSURL.Name = "labelSSRSURL";
            this.labelSSRSURL.Size = new System.Drawing.Size(64, 13);
            this.labelSSRSURL.TabIndex = 12;
            this.labelSSRSURL.Text = "SSRS URL:";
            // 
            // groupBoxPBReportOptions
            // 
            this.groupBoxPBReportOptions.Controls.Add(this.ChkBxArgOnRuleCreation);
            this.groupBoxPBReportOptions.Controls.Add(this.checkBoxUseLocalTime);
            this.groupBoxPBReportOptions.Controls.Add(this.chkBxExcludeRules);
            this.groupBoxPBReportOptions.Location = new System.Drawing.Point(8, 12);
            this.groupBoxPBReportOptions.Name = "groupBoxPBReportOptions";
            this.groupBoxPBReportOptions.Size = new System.Drawing.Size(397, 97);
            this.groupBoxPBReportOptions.TabIndex = 0;
            this.groupBoxPBReportOptions.TabStop = false;
            this.groupBoxPBReportOptions.Text = "PBReports Options";
            // 
            // OptionsForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(412, 497);
            this.Controls.Add(this.groupBoxPBReportOptions);
            this.Controls.Add(this.groupBoxDBOptions);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.Load += new System.EventHandler(this.OptionsForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInterval)).EndInit();
            this.groupBoxDBOptions.ResumeLayout(false);
            this.groupBoxDBOptions.PerformLayout();
            this.groupBoxPBReportOptions.ResumeLayout(false);
            this.groupBoxPBReportOptions.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Container that Dispose releases when disposing.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblPBDBConnect;
        private System.Windows.Forms.TextBox txtBxPBDBConnect;
        private System.Windows.Forms.CheckBox ChkBxArgOnRuleCreation;
        private System.Windows.Forms.CheckBox checkBoxUseLocalTime;
        private System.Windows.Forms.CheckBox chkBxExcludeRules;
        private System.Windows.Forms.Label lblInterval;
        private System.Windows.Forms.Label lblSeconds;
        /// <summary>
        /// Its value is stored as text under DBRefreshInterval when OK saves.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownInterval;
        private System.Windows.Forms.CheckBox checkBoxDBAuto;
        private System.Windows.Forms.GroupBox groupBoxDBOptions;
        private System.Windows.Forms.GroupBox groupBoxPBReportOptions;
        private System.Windows.Forms.TextBox textBoxSSRSURL;
        private System.Windows.Forms.Label labelSSRSURL;
        private System.Windows.Forms.Label lblPwd;
        private System.Windows.Forms.Label lblLoginName;
        /// <summary>
        /// Masked input. In SQL Server mode its text goes through StringMask.Encrypt on save.
        /// </summary>
        private System.Windows.Forms.TextBox tbPwd;
        /// <summary>
        /// Disabled in Windows mode, where it shows the current identity name.
        /// </summary>
        private System.Windows.Forms.ComboBox cbLogin;
        /// <summary>
        /// Item order matters: the constructor selects index 0 for Windows Authentication and index
        /// 1 for SQL Server Authentication.
        /// </summary>
        private System.Windows.Forms.ComboBox cbAUthentication;
        private System.Windows.Forms.Label lblAuthentication;
    }
}
