/*
 * Edits one registry filter. The constructor fills the match type, value type and hive drop-downs
 * from three embedded XML lookups, and a fixed three-entry list backs the value-data match type.
 * SetData then loads a saved filter into the controls. AddEventHandlers attaches a caller's
 * handlers, and ShowHideRegistryMatchControls shows only the fields that the selected match type
 * and subtype use. Version bounds are held twice: in two VersionUserControl instances, and as
 * eight named block strings in m_blockList, from which getBeginBlockData and getEndBlockData
 * rebuild dotted versions. Pressing F3 in any of the four text boxes replaces its text with the
 * result of a variable selector.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Data;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    public partial class TargetRegistryMatchControl : TargetControl
    {
        /// <summary>
        /// Stored keys for the match type, compared against the type argument of SetData and
        /// against ddlMatchType.SelectedValue.
        /// </summary>
        public const string TYPE_KEYEXISTS = "KEYEXISTS";
        public const string TYPE_VALUEEXISTS = "VALUEEXISTS";
        public const string TYPE_MATCHVALUE = "MATCHVALUE";
        public const string TYPE_GETVALUE = "GETVALUE";
        /// <summary>
        /// Keys of the value-data match subtypes; each is paired with the description below it in
        /// m_valueDataMatch, and the key is what ddlValueDataMatchType.SelectedValue returns.
        /// </summary>
        public const string TYPE_VERSION_VAL = "VERSION";
        public const string TYPE_SUBSTRING_VAL = "SUBSTRING";
        public const string TYPE_EQUALDEC_VAL = "EQUALDEC";
        public const string TYPE_VERSION_DESC = "Version match";
        public const string TYPE_SUBSTRING_DESC = "Substring match";
        public const string TYPE_EQUALDEC_DESC = "Decimal match";
        /// <summary>
        /// Shown in txtValueName when the stored value name is empty, i.e. the key's default value
        /// is targeted.
        /// </summary>
        public const string DEFAULT_DESC = "(Default)";
        
        
        //Store Datasets in local variables for accesibility
        DataSet DsMatchType = new DataSet();
        /// <summary>
        /// Filled once by LoadXmlData; only the first table of each is ever used.
        /// </summary>
        DataSet DsMatchValueType = new DataSet();
        DataSet DsHive = new DataSet();

        /// <summary>
        /// Name/value pairs for the eight version blocks, named txtVerMin_Block1..4 and
        /// txtVerMax_Block1..4; addUpdateBlockData keeps one entry per non-empty name, and the
        /// get*BlockData methods read them back by name.
        /// </summary>
        List<KeyValuePair<string, string>> m_blockList = new List<KeyValuePair<string, string>>();
        /// <summary>
        /// Subtype key/description pairs, filled in the constructor and bound to
        /// ddlValueDataMatchType on each SetData call.
        /// </summary>
        List<KeyValuePair<string, string>> m_valueDataMatch = new List<KeyValuePair<string, string>>();

        //Store items from Datasets in local variables for accessibility
        DataTable m_MatchTypeTable;
        /// <summary>
        /// Set from the first table of the matching DataSet in LoadXmlData.
        /// </summary>
        DataTable m_MatchValueTypeTable;
        DataTable m_HiveTable;

        //public get/set properties
        public DataTable MatchType
        {
            // GetMatchTypeDescriptionByKey queries this table, so replacing it changes how SetData
            // resolves the type key.
            get { return m_MatchTypeTable; }
            set { m_MatchTypeTable = value; }
        }
        public DataTable MatchValueType
        {
            get { return m_MatchValueTypeTable; }
            set { m_MatchValueTypeTable = value; }
        }
        public DataTable Hive
        {
            get { return m_HiveTable; }
            set { m_HiveTable = value; }
        }


        //Constructor used to initalize form and load XML values
        public TargetRegistryMatchControl()
        {
            // LoadXmlData binds data sources to combo boxes, so it must run after
            // InitializeComponent has created them.
            InitializeComponent();
            LoadXmlData();

            // The order here sets the order of the bound drop-down: Version, Substring, Decimal.
            m_valueDataMatch.Clear();
            m_valueDataMatch.Add(new KeyValuePair<string, string>(TYPE_VERSION_VAL, TYPE_VERSION_DESC));
            m_valueDataMatch.Add(new KeyValuePair<string, string>(TYPE_SUBSTRING_VAL, TYPE_SUBSTRING_DESC));
            m_valueDataMatch.Add(new KeyValuePair<string, string>(TYPE_EQUALDEC_VAL, TYPE_EQUALDEC_DESC));
        }

        /// <summary>
        /// Pushes a stored filter into the controls; gte and lte of "1" mean inclusive bounds, and
        /// min and max are dotted versions. type, subtype and valueName must not be null, since
        /// Equals is called on each.
        /// </summary>
        public void SetData(string type, string valueType, string subtype, string hive, string key, string valueName, string valueData, string varName, string gte, string lte, string min, string max)
        {
            // The combo displays descriptions, so the key is translated first; an unknown key
            // yields "" as text.
            ddlMatchType.Text = GetMatchTypeDescriptionByKey(type);
            // Hive is set by display text, which LoadXmlData binds to column 0 of the hive table.
            ddlHive.Text = hive;
            txtKeyPath.Text = key;

            // Binding is done here rather than in the constructor, so each call rebinds the same
            // list.
            ddlValueDataMatchType.DataSource = m_valueDataMatch;
            ddlValueDataMatchType.ValueMember = "Key";
            ddlValueDataMatchType.DisplayMember = "Value";

            // The subtype selection is only applied for value matching; other types leave the
            // drop-down at whatever the binding selected.
            if (type.Equals(TYPE_MATCHVALUE))
            {
                ddlValueDataMatchType.Text = GetDataMatchTypeDescriptionByKey(subtype);
            }

            ddlValueType.Text = valueType;
            txtValueData.Text = valueData;
            txtVarName.Text = varName;
            
            // The resource is a format string; an empty or null varName is formatted in as "".
            if (string.IsNullOrEmpty(varName))
            {
                lblReturnValueInMyVariable.Text = String.Format(Resources.Common.Filter_ReturnVal_Lbl_Desc, "");
            }
            else
            {
                lblReturnValueInMyVariable.Text = String.Format(Resources.Common.Filter_ReturnVal_Lbl_Desc, varName);
            }

            // An empty value name targets the default value: the box is checked and the text box
            // disabled with "(Default)" in it. The other branch only sets the text.
            if (valueName.Equals(""))
            {
                chkDefaultName.Checked = true;
                txtValueName.Enabled = false;
                txtValueName.Text = DEFAULT_DESC;
            }
            else
            {
                txtValueName.Text = valueName;
            }
            // Version data is loaded when the subtype is VERSION, whatever the match type.
            if (subtype.Equals(TYPE_VERSION_VAL))
            {
                // "1" selects index 0 (">="); any other value, including "", selects ">".
                if (gte.Equals("1"))
                {
                    cmbMinOp.SelectedIndex = 0;
                }
                else
                {
                    cmbMinOp.SelectedIndex = 1;
                }
                // "1" selects index 0 ("<="); anything else selects "<".
                if (lte.Equals("1"))
                {
                    cmbMaxOp.SelectedIndex = 0;
                }
                else
                {
                    cmbMaxOp.SelectedIndex = 1;
                }
                // Both bounds are needed; if either is empty, neither the version controls nor
                // m_blockList change.
                if (!string.IsNullOrEmpty(min) && !string.IsNullOrEmpty(max))
                {
                    // Indices 0 to 3 are read after padding, so this relies on
                    // Global.PadVersionBlocks returning at least four entries.
                    string[] bMin = Global.PadVersionBlocks(min.Split('.'));
                    addUpdateBlockData("txtVerMin_Block1", bMin[0]);
                    addUpdateBlockData("txtVerMin_Block2", bMin[1]);
                    addUpdateBlockData("txtVerMin_Block3", bMin[2]);
                    addUpdateBlockData("txtVerMin_Block4", bMin[3]);
                    // Each block is recorded in m_blockList and then shown in the control, keeping
                    // the two copies in step.
                    verMinUserControl.SetData(bMin);

                    // Same steps as for the minimum, with the Max block names.
                    string[] bMax = Global.PadVersionBlocks(max.Split('.'));
                    addUpdateBlockData("txtVerMax_Block1", bMax[0]);
                    addUpdateBlockData("txtVerMax_Block2", bMax[1]);
                    addUpdateBlockData("txtVerMax_Block3", bMax[2]);
                    addUpdateBlockData("txtVerMax_Block4", bMax[3]);
                    verMaxUserControl.SetData(bMax);
                }
            }
            
        }

        /// <summary>
        /// For each control with events on the form the event handler needs to be created and passed in as well as be executed
        /// from the calling event handler.
        /// </summary>
        #region EventHandlers
        public void AddEventHandlers(EventHandler type, EventHandler valueType, EventHandler subtype, EventHandler hive, EventHandler key,
                                     EventHandler valueName, EventHandler valueData, EventHandler varName, EventHandler defaultChecked, EventHandler minOp, EventHandler maxOp,
                                     EventHandler verMin_Blk1, EventHandler verMin_Blk2, EventHandler verMin_Blk3, EventHandler verMin_Blk4,
                                     EventHandler verMax_Blk1, EventHandler verMax_Blk2, EventHandler verMax_Blk3, EventHandler verMax_Blk4)
        {
            // Handlers are added with +=, so a second call subscribes each handler again and it
            // fires twice.
            ddlMatchType.SelectedIndexChanged += type;
            ddlValueType.SelectedIndexChanged += valueType;
            ddlValueDataMatchType.SelectedIndexChanged += subtype;
            ddlHive.SelectedIndexChanged += hive;
            txtKeyPath.TextChanged += key;
            txtValueName.TextChanged += valueName;
            txtValueData.TextChanged += valueData;
            txtVarName.TextChanged += varName;
            chkDefaultName.CheckedChanged += defaultChecked;


            // The operator boxes raise SelectedValueChanged rather than SelectedIndexChanged.
            cmbMinOp.SelectedValueChanged += minOp;
            cmbMaxOp.SelectedValueChanged += maxOp;

            // The four block handlers per bound are passed on for VersionUserControl to attach.
            verMinUserControl.AddEventHandlers(verMin_Blk1, verMin_Blk2, verMin_Blk3, verMin_Blk4);
            verMaxUserControl.AddEventHandlers(verMax_Blk1, verMax_Blk2, verMax_Blk3, verMax_Blk4);
        }
        #endregion

        #region utility methods
        /// <summary>
        /// Maps key (string) to description (string) in Match Type datatable (used internally)
        /// </summary>
        public string GetMatchTypeDescriptionByKey(string matchType)
        {
            // Returns the description in column 1 of the last row whose valueMember column equals
            // the key, or "" if none matches.
            string sRetVal = "";
            // Null is treated as "", and single quotes are doubled to stay inside the filter
            // literal; a key O'X becomes valueMember='O''X'.
            foreach (DataRow dr in MatchType.Select("valueMember='" + (matchType ?? "").Replace("'", "''") + "'"))
            {
                sRetVal = (string)dr[1];
            }
            return sRetVal;
        }

        /// <summary>
        /// Maps key (string) to description (string) in Match Value Data Type datatable (used internally)
        /// </summary>
        public string GetDataMatchTypeDescriptionByKey(string matchValueType)
        {
            // Find returns a default pair when nothing matches, so an unknown key yields null;
            // "VERSION" yields "Version match".
            KeyValuePair<string, string> oPair = m_valueDataMatch.Find(item => item.Key == matchValueType);

            return oPair.Value;
        }

        /// <summary>
        /// This method will load the 3 xml files into dataset objects for use in building comboboxes
        /// </summary>
        void LoadXmlData()
        {
            //Read in the Xml data from the files
            DsMatchType.ReadXml(Global.LoadEmbeddedXmlData("FilterRegMatch-Type"));
            // Each embedded document is read into its own DataSet; the hive list comes from the
            // resource named here.
            DsMatchValueType.ReadXml(Global.LoadEmbeddedXmlData("FilterRegMatch-valueType"));
            DsHive.ReadXml(Global.LoadEmbeddedXmlData("FilterRegMatch-DataMatchValue"));

            //Store tables for use throughout object
            //Match Type
            MatchType = DsMatchType.Tables[0];
            // For match type and value type, column 0 is the value and column 1 the displayed
            // text.
            this.ddlMatchType.DataSource = DsMatchType.Tables[0];
            this.ddlMatchType.ValueMember = DsMatchType.Tables[0].Columns[0].ColumnName;
            this.ddlMatchType.DisplayMember = DsMatchType.Tables[0].Columns[1].ColumnName;

            //Value Data Type
            MatchValueType = DsMatchValueType.Tables[0];
            this.ddlValueType.DataSource = DsMatchValueType.Tables[0];
            this.ddlValueType.ValueMember = DsMatchValueType.Tables[0].Columns[0].ColumnName;
            this.ddlValueType.DisplayMember = DsMatchValueType.Tables[0].Columns[1].ColumnName;

            //Hive 
            Hive = DsHive.Tables[0];
            // Hive is the other way round: column 0 is displayed and column 1 is the value, which
            // is why SetData and btnBrowse_Click set the hive by text.
            this.ddlHive.DataSource = DsHive.Tables[0];
            this.ddlHive.DisplayMember = DsHive.Tables[0].Columns[0].ColumnName;
            this.ddlHive.ValueMember = DsHive.Tables[0].Columns[1].ColumnName;
        }
        #endregion

        #region address block methods
        //function to add replace values in the data generic list
        public void addUpdateBlockData(string blockName, string blockValue)
        {
            //process remove if generic list already exists and has items
            if (!m_blockList.Equals(null) && m_blockList.Count > 0)
            {
                // Replaces an existing entry so each block name appears once; the new pair is
                // appended at the end, which is harmless since reads go by name.
                try
                {
                    // Find returns a pair with a null key when the name is absent, so the check
                    // skips Remove in that case; updating txtVerMin_Block2 from "0" to "5" removes
                    // ("txtVerMin_Block2","0") then adds ("txtVerMin_Block2","5").
                    KeyValuePair<string, string> blkPair = m_blockList.Find(blk => blk.Key.Equals(blockName));
                    if (!string.IsNullOrEmpty(blkPair.Key))
                    {
                        m_blockList.Remove(blkPair);
                    }
                }
                catch
                {
                    // After the message the method still goes on to add the new pair.
                    System.Windows.Forms.MessageBox.Show("Unable to find address block.", "Item-Level Targeting Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
            //process to add new values
            m_blockList.Add(new KeyValuePair<string, string>(blockName, blockValue));

        }

        public string getBeginBlockData()
        {
            string returnValue = "";

            try
            {
                // Absent names come back as default pairs whose Value is null, which the
                // IsNullOrEmpty checks below treat as empty.
                KeyValuePair<string, string> blk1Pair = m_blockList.Find(blk => blk.Key.Equals("txtVerMin_Block1"));
                KeyValuePair<string, string> blk2Pair = m_blockList.Find(blk => blk.Key.Equals("txtVerMin_Block2"));
                KeyValuePair<string, string> blk3Pair = m_blockList.Find(blk => blk.Key.Equals("txtVerMin_Block3"));
                KeyValuePair<string, string> blk4Pair = m_blockList.Find(blk => blk.Key.Equals("txtVerMin_Block4"));

                returnValue = !string.IsNullOrEmpty(blk1Pair.Value) ? blk1Pair.Value + "." : "";
                returnValue += !string.IsNullOrEmpty(blk2Pair.Value) ? blk2Pair.Value + "." : "";
                returnValue += !string.IsNullOrEmpty(blk3Pair.Value) ? blk3Pair.Value + "." : "";
                // The last block adds no trailing dot.
                returnValue += !string.IsNullOrEmpty(blk4Pair.Value) ? blk4Pair.Value : "";
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Unable to find address block.", "Item-Level Targeting Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            return returnValue;
        }

        /// <summary>
        /// Same joining as getBeginBlockData, over the txtVerMax block names.
        /// </summary>
        public string getEndBlockData()
        {
            string returnValue = "";

            try
            {
                KeyValuePair<string, string> blk1Pair = m_blockList.Find(blk => blk.Key.Equals("txtVerMax_Block1"));
                KeyValuePair<string, string> blk2Pair = m_blockList.Find(blk => blk.Key.Equals("txtVerMax_Block2"));
                KeyValuePair<string, string> blk3Pair = m_blockList.Find(blk => blk.Key.Equals("txtVerMax_Block3"));
                KeyValuePair<string, string> blk4Pair = m_blockList.Find(blk => blk.Key.Equals("txtVerMax_Block4"));

                returnValue = !string.IsNullOrEmpty(blk1Pair.Value) ? blk1Pair.Value + "." : "";
                returnValue += !string.IsNullOrEmpty(blk2Pair.Value) ? blk2Pair.Value + "." : "";
                returnValue += !string.IsNullOrEmpty(blk3Pair.Value) ? blk3Pair.Value + "." : "";
                returnValue += !string.IsNullOrEmpty(blk4Pair.Value) ? blk4Pair.Value : "";
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Unable to find address block.", "Item-Level Targeting Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            return returnValue;
        }

        #endregion

        #region General Filter Functions
        public void InitVersionControls()
        {
            cmbMinOp.SelectedIndex = 0;
            cmbMaxOp.SelectedIndex = 1;
            verMinUserControl.InitVersionData("0");
            verMaxUserControl.InitVersionData("0");

            addUpdateBlockData("txtVerMin_Block1", "0");
            addUpdateBlockData("txtVerMin_Block2", "0");
            addUpdateBlockData("txtVerMin_Block3", "0");
            addUpdateBlockData("txtVerMin_Block4", "0");
            addUpdateBlockData("txtVerMax_Block1", "0");
            addUpdateBlockData("txtVerMax_Block2", "0");
            addUpdateBlockData("txtVerMax_Block3", "0");
            addUpdateBlockData("txtVerMax_Block4", "0");
        }

        #endregion

        /// <summary>
        /// Needs a selected value in both ddlMatchType and ddlValueDataMatchType, since
        /// SelectedValue.ToString() is called on each. Each branch also moves lblRegistryMatchDesc
        /// to 10 pixels below the lowest field it leaves visible.
        /// </summary>
        public void ShowHideRegistryMatchControls()
        {
            // The version range row is only shown for value matching with the version subtype.
            if (ddlMatchType.SelectedValue.ToString().Equals(TYPE_MATCHVALUE) && ddlValueDataMatchType.SelectedValue.ToString().Equals(TYPE_VERSION_VAL))
            {
                cmbMinOp.Show();
                cmbMaxOp.Show();
                verMinUserControl.Show();
                verMaxUserControl.Show();
                tableLayoutPanel1.Show();
                lblRegistryMatchDesc.Top = tableLayoutPanel1.Bottom + 10;
            }
            else
            {
                // The layout panel itself is not hidden here; the match-type branches below hide
                // it where it is not used.
                cmbMaxOp.Hide();
                cmbMinOp.Hide();
                verMinUserControl.Hide();
                verMaxUserControl.Hide();
            
            }

            // Unknown match types take the default path together with KEYEXISTS and show only hive
            // and key path.
            switch (ddlMatchType.SelectedValue.ToString())
            {
                case TYPE_KEYEXISTS:
                default:
                    {
                        chkDefaultName.Hide();
                        ddlValueType.Hide();
                        ddlValueDataMatchType.Hide();
                        lblValueName.Hide();
                        lblValueData.Hide();
                        lblValueType.Hide();
                        lblValueDataMatchType.Hide();
                        lblReturnValueInMyVariable.Hide();
                        txtValueName.Hide();
                        txtValueData.Hide();
                        txtVarName.Hide();
                        lblRegistryMatchDesc.Top = ddlHive.Bottom + 10;
                        break;
                    }
                case TYPE_MATCHVALUE:
                    {
                        // Substring and decimal differ only in the label text; both show the
                        // free-text data box and drop the version row.
                        switch (ddlValueDataMatchType.SelectedValue.ToString())
                        {
                            case TYPE_SUBSTRING_VAL:
                                {
                                    lblValueData.Text = Resources.Common.FilterRegistryMatch_Lbl_Substring;
                                    txtValueData.Show();
                                    tableLayoutPanel1.Hide();
                                    lblRegistryMatchDesc.Top = txtVarName.Bottom + 10;
                                    break;
                                }
                            case TYPE_EQUALDEC_VAL:
                                {
                                    lblValueData.Text = Resources.Common.FilterRegistryMatch_Lbl_Value_Data;
                                    txtValueData.Show();
                                    tableLayoutPanel1.Hide();
                                    lblRegistryMatchDesc.Top = txtVarName.Bottom + 10;
                                    break;
                                }
                        }

                        // For versions the data box is hidden and the label heads the min/max
                        // range row shown above.
                        if (ddlValueDataMatchType.SelectedValue.ToString().Equals(TYPE_VERSION_VAL))
                        {
                            chkDefaultName.Show();
                            ddlValueDataMatchType.Show();
                            lblValueDataMatchType.Show();
                            lblValueData.Text = Resources.Common.FilterRegistryMatch_Lbl_Version_Range;
                            txtValueData.Hide();
                        }
                        
                        // Shown for every subtype. txtValueData and txtVarName share one position,
                        // so txtVarName stays hidden while value data is used.
                        ddlValueType.Show();
                        ddlValueDataMatchType.Show();
                        lblValueName.Show();
                        lblValueType.Show();
                        lblValueData.Show();
                        lblValueDataMatchType.Show();
                        txtValueName.Show();
                        lblReturnValueInMyVariable.Hide();
                        txtVarName.Hide();
                        break;
                    }
                // Reads a value into a variable: the data label becomes a variable-name label over
                // txtVarName, and the data-match fields and version row are hidden.
                case TYPE_GETVALUE:
                    {
                        chkDefaultName.Show();
                        ddlValueType.Show();
                        lblValueName.Show();
                        lblValueType.Show();
                        lblValueData.Text = Resources.Common.FilterRegistryMatch_Lbl_Variable_Name;
                        lblValueData.Show();
                        lblReturnValueInMyVariable.Show();
                        txtValueName.Show();
                        txtVarName.Show();
                        ddlValueDataMatchType.Hide();
                        lblValueDataMatchType.Hide();
                        tableLayoutPanel1.Hide();
                        lblRegistryMatchDesc.Top = lblReturnValueInMyVariable.Bottom + 10;
                        break;
                    }
                // Only the value name and type matter, so every data and variable field is hidden.
                case TYPE_VALUEEXISTS:
                    {
                        chkDefaultName.Show();
                        ddlValueType.Show();
                        lblValueName.Show();
                        lblValueType.Show();
                        txtValueName.Show();
                        ddlValueDataMatchType.Hide();
                        lblValueDataMatchType.Hide();
                        lblReturnValueInMyVariable.Hide();
                        lblValueData.Hide();
                        txtValueData.Hide();
                        txtVarName.Hide();
                        tableLayoutPanel1.Hide();
                        lblRegistryMatchDesc.Top = chkDefaultName.Bottom + 10;
                        break;
                    }
            }
        }

        #region UI Events
        /// <summary>
        /// Opens the registry picker; on OK its Key becomes the hive text and its Value the key
        /// path, and on any other result both stay as they were.
        /// </summary>
        private void btnBrowse_Click(object sender, EventArgs e)
        {
            CymeTec.Mmc.ExtensionSnapIn.Filters.SupportForm.FormRegistry f = new CymeTec.Mmc.ExtensionSnapIn.Filters.SupportForm.FormRegistry();
            if (f.ShowDialog() == DialogResult.OK)
            {
                ddlHive.Text = f.Key;
                txtKeyPath.Text = f.Value;
            }
        }

        /// <summary>
        /// Shared KeyDown handler of the four text boxes; it finds which box fired by its control
        /// Name.
        /// </summary>
        private void onF3KeyDown(object sender, KeyEventArgs e)
        {
            TextBox tb = sender as TextBox;
            Keys key = e.KeyCode;

            // Any key other than F3, as judged by Global.IsF3, is ignored.
            if (Global.IsF3(key))
            {
                // Put control in variable select mode...
                string sVariable = Global.resolveVariableSelector(this.Handle.ToInt32());

                // Each case replaces the whole text of its box with the selected variable, and an
                // empty selection clears the box.
                switch (tb.Name)
                {
                    case "txtKeyPath":
                        {
                            if (!string.IsNullOrEmpty(sVariable))
                            {
                                txtKeyPath.Text = sVariable;
                            }
                            else
                            {
                                txtKeyPath.Text = "";
                            }
                            break;
                        }
                    case "txtValueName":
                        {
                            if (!string.IsNullOrEmpty(sVariable))
                            {
                                txtValueName.Text = sVariable;
                            }
                            else
                            {
                                txtValueName.Text = "";
                            }
                            break;
                        }
                    case "txtValueData":
                        {
                            if (!string.IsNullOrEmpty(sVariable))
                            {
                                txtValueData.Text = sVariable;
                            }
                            else
                            {
                                txtValueData.Text = "";
                            }
                            break;
                        }
                    case "txtVarName":
                        {
                            if (!string.IsNullOrEmpty(sVariable))
                            {
                                txtVarName.Text = sVariable;
                            }
                            else
                            {
                                txtVarName.Text = "";
                            }
                            break;
                        }

                }
            }
        }
        #endregion
    }
}
