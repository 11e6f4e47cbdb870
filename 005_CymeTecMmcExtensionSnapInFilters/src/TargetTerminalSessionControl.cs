/*
 * Edits one terminal-session filter. Static tables pair each localized display text (Key) with the
 * short code that is stored (Value). SetData binds the combo boxes to those tables, choosing the
 * type table by security mode, and turns stored codes back into display text so the right entries
 * are selected. The Get* methods translate in either direction for the host.
 * ShowHideTerminalSessionControls switches between the IP-range editor and the free-text value,
 * and AddEventHandlers lets the host react to edits.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using CymeTec.Mmc.ExtensionSnapIn.Filters.Resources;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    using Common = CymeTec.Mmc.ExtensionSnapIn.Filters.Resources.Common;
    [SuppressMessage("Microsoft.Design", "CA1501:AvoidExcessiveInheritance")]
    public partial class TargetTerminalSessionControl : TargetControl
    {
        /// <summary>
        /// Picks the type table for SetData and the type lookups; changing it after SetData does
        /// not rebind ddlType, only the lookups follow the new mode.
        /// </summary>
        private SecurityMode m_securityMode;
        /// <summary>
        /// Static, so every instance shares and binds these same list objects.
        /// </summary>
        private static List<KeyValuePair<string, string>> m_terminalSessionTypes_Computer = new List<KeyValuePair<string, string>>();
        private static List<KeyValuePair<string, string>> m_terminalSessionTypes_User = new List<KeyValuePair<string, string>>();
        private static List<KeyValuePair<string, string>> m_terminalSessionParameters = new List<KeyValuePair<string, string>>();

        public SecurityMode SecurityMode
        {
            get
            {
                return m_securityMode;
            }
            set
            {
                m_securityMode = value;
            }
        }

        /// <summary>
        /// Runs once per application domain; Clear acts on the lists just created above. Computer
        /// mode offers only the console type, while the "any" text is stored as the code "NE".
        /// </summary>
        static TargetTerminalSessionControl()
        {
            m_terminalSessionTypes_Computer.Clear();
            m_terminalSessionTypes_Computer.Add(
                new KeyValuePair<string, string>(Common.FilterTerminalSession_Console, "CONSOLE"));

            m_terminalSessionTypes_User.Clear();
            m_terminalSessionTypes_User.Add(new KeyValuePair<string, string>(Common.Desc_Opt_Any, "NE"));
            m_terminalSessionTypes_User.Add(new KeyValuePair<string, string>(Common.FilterTerminalSession_Console, "CONSOLE"));
            m_terminalSessionTypes_User.Add(new KeyValuePair<string, string>(Common.FilterTerminalSession_ICA, "ICA"));
            m_terminalSessionTypes_User.Add(new KeyValuePair<string, string>(Common.FilterTerminalSession_Terminal_Services, "TS"));
            
            m_terminalSessionParameters.Clear();
            m_terminalSessionParameters.Add(new KeyValuePair<string, string>(Common.Desc_Opt_Any, "NE"));
            m_terminalSessionParameters.Add(new KeyValuePair<string, string>(Common.FilterTerminalSession_App_Name, "APPLICATION"));
            m_terminalSessionParameters.Add(new KeyValuePair<string, string>(Common.FilterTerminalSession_Client_Name, "CLIENT"));
            m_terminalSessionParameters.Add(new KeyValuePair<string, string>(Common.FilterTerminalSession_IP_Address, "IP"));
            m_terminalSessionParameters.Add(new KeyValuePair<string, string>(Common.FilterTerminalSession_Initial_Program, "PROGRAM"));
            m_terminalSessionParameters.Add(new KeyValuePair<string, string>(Common.FilterTerminalSession_Session_Name, "SESSION"));
            m_terminalSessionParameters.Add(new KeyValuePair<string, string>(Common.FilterTerminalSession_Working_Directory, "DIRECTORY"));

        }

        public TargetTerminalSessionControl(SecurityMode secMode)
        {
            InitializeComponent();
            m_securityMode = secMode;
        }

        public void SetData(string type, string parameter, string paramVal, string ipmin, string ipmax)
        {

            // With a single console choice in Computer mode, the type combo is locked.
            if (m_securityMode.Equals(SecurityMode.Computer))
            {
                ddlType.DataSource = m_terminalSessionTypes_Computer;
                ddlType.Enabled = false;
            }
            else
            {
                ddlType.DataSource = m_terminalSessionTypes_User;
            }
            ddlType.ValueMember = "Value";
            ddlType.DisplayMember = "Key";
            // The stored code is turned into its display text, and that text selects the matching
            // entry; for example "ICA" yields the FilterTerminalSession_ICA text in User mode.
            ddlType.Text = GetTSTypeDescription(type);
            ddlParameter.DataSource = m_terminalSessionParameters;
            ddlParameter.ValueMember = "Value";
            ddlParameter.DisplayMember = "Key";
            ddlParameter.Text = GetTSParamDescription(parameter);
            txtValue.Text = paramVal;
            ipMin.Text = ipmin;
            ipMax.Text = ipmax;

            // A console session takes no parameter, so the parameter is forced to the "any" entry
            // and both inputs are disabled. IP and text visibility is not set here; callers use
            // ShowHideTerminalSessionControls for that.
            if (ddlType.Text.Equals(Common.FilterTerminalSession_Console))
            {
                ddlParameter.Text = Common.Desc_Opt_Any;
                ddlParameter.Enabled = false;
                txtValue.Enabled = false;
            }
            else
            {
                ddlParameter.Enabled = true;
                txtValue.Enabled = true;
            }
        }

        /// <summary>
        /// Handlers are added and never removed, so calling this twice makes each event fire the
        /// host's handler twice.
        /// </summary>
        public void AddEventHandlers(System.EventHandler type, System.EventHandler parameter, System.EventHandler paramVal, System.EventHandler ipmin, System.EventHandler ipmax)
        {
            ddlType.SelectedIndexChanged += type;
            ddlParameter.SelectedIndexChanged += parameter;
            txtValue.TextChanged += paramVal;
            ipMin.TextChanged += ipmin;
            ipMax.TextChanged += ipmax;
        }

        /// <summary>
        /// Translates display text to the stored code in the table of the current mode. Null or
        /// empty input returns "". Text that matches no entry makes Find return a default pair,
        /// whose Value is null, so null is returned rather than "".
        /// </summary>
        public string GetTSTypeValue(string selectedItem)
        {
            string result = "";
            if (m_securityMode.Equals(SecurityMode.Computer))
            {
                if (m_terminalSessionTypes_Computer.Count > 0 && !string.IsNullOrEmpty(selectedItem))
                {
                    KeyValuePair<string, string> match = m_terminalSessionTypes_Computer.Find(sessionType => sessionType.Key.Equals(selectedItem));
                    result = match.Value;
                }
            }
            else
            {
                if (m_terminalSessionTypes_User.Count > 0 && !string.IsNullOrEmpty(selectedItem))
                {
                    KeyValuePair<string, string> match = m_terminalSessionTypes_User.Find(sessionType => sessionType.Key.Equals(selectedItem));
                    result = match.Value;
                }
            }
            return result;
        }

        /// <summary>
        /// The reverse of GetTSTypeValue: code to display text. An unknown code yields null from
        /// the default pair, and null or empty input yields "".
        /// </summary>
        public string GetTSTypeDescription(string selectedValue)
        {
            string result = "";
            if (m_securityMode.Equals(SecurityMode.Computer))
            {
                if (m_terminalSessionTypes_Computer.Count > 0 && !string.IsNullOrEmpty(selectedValue))
                {
                    KeyValuePair<string, string> match = m_terminalSessionTypes_Computer.Find(typeDesc => typeDesc.Value.Equals(selectedValue));
                    result = match.Key;
                }
            }
            else
            {
                
                if (m_terminalSessionTypes_User.Count > 0 && !string.IsNullOrEmpty(selectedValue))
                {
                    KeyValuePair<string, string> match = m_terminalSessionTypes_User.Find(typeDesc => typeDesc.Value.Equals(selectedValue));
                    result = match.Key;
                }
            }
            return result;
        }

        /// <summary>
        /// Parameter lookups ignore the security mode, since one parameter table serves both modes.
        /// Text with no match returns null.
        /// </summary>
        public string GetTSParamValue(string selectedItem)
        {
            string result = "";
            if (m_terminalSessionParameters.Count > 0 && !string.IsNullOrEmpty(selectedItem))
            {
                KeyValuePair<string, string> match = m_terminalSessionParameters.Find(sessionParam => sessionParam.Key.Equals(selectedItem));
                result = match.Value;
            }
            return result;
        }

        /// <summary>
        /// For example "IP" returns the FilterTerminalSession_IP_Address text; an unknown code
        /// returns null.
        /// </summary>
        public string GetTSParamDescription(string selectedValue)
        {
            string result = "";
            if (m_terminalSessionParameters.Count > 0 && !string.IsNullOrEmpty(selectedValue))
            {
                KeyValuePair<string, string> match = m_terminalSessionParameters.Find(paramDesc => paramDesc.Value.Equals(selectedValue));
                result = match.Key;
            }
            return result;
        }

        /// <summary>
        /// Compares display text, not the code, so it depends on ddlParameter showing the localized
        /// IP Address entry. The IP range boxes with their Between/And labels and the free-text
        /// value are shown alternately, never both at once.
        /// </summary>
        public void ShowHideTerminalSessionControls()
        {
            if (ddlParameter.Text.Equals(Common.FilterTerminalSession_IP_Address))
            {
                ipMin.Show();
                ipMax.Show();
                lblBetween.Show();
                lblAnd.Show();
                lblValue.Hide();
                txtValue.Hide();
            }
            else
            {
                ipMin.Hide();
                ipMax.Hide();
                lblBetween.Hide();
                lblAnd.Hide();
                lblValue.Show();
                txtValue.Show();
            }
        }

        // Enable F3 variables from the filters
        private void onF3KeyDown(object sender, KeyEventArgs e)
        {
            // When Global.IsF3 accepts the key, the selector is given this control's window handle
            // as an int. Its result replaces the whole value text, and a null or empty result
            // clears the field instead of keeping the old text.
            Keys k = e.KeyCode;
            if (Global.IsF3(k))
            {
                string var = Global.resolveVariableSelector(this.Handle.ToInt32());
                if (!string.IsNullOrEmpty(var))
                {
                    txtValue.Text = var;
                }
                else
                {
                    txtValue.Text = "";
                }
            }
        }
    }
}
