/*
 * Builds and drives the editor for one MSI query filter: a query type, a target type, a product
 * code, an item name and value, or a min/max version range. The constructor lays out the controls
 * and binds three drop-downs to tables read from embedded XML. SetData then fills the fields from
 * stored codes, turning each code into its display description through the same tables.
 * ShowHideMsiQueryControls decides which fields are visible for the chosen query type. Version
 * bounds live in two places, the two VersionUserControls and m_blockList; getBeginBlockData and
 * getEndBlockData rebuild the dotted strings from m_blockList alone, so both places must be
 * updated together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Xml.XPath;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    public class TargetMsiQueryControl : TargetControl
    {
        /// <summary>
        /// The switch in ShowHideMsiQueryControls compares these against
        /// ddlQueryType.SelectedValue, and SetData compares them against its queryType argument. A
        /// value in the subtype XML that matches none of them falls to the default case, which
        /// shows only the product code row.
        /// </summary>
        public const string SUBTYPE_EXISTS_VAL              = "EXISTS";
        public const string SUBTYPE_VERSION_VAL             = "VERSION";
        public const string SUBTYPE_GET_PROPERTY_VAL        = "GET_PROPERTY";
        public const string SUBTYPE_GET_INFORMATION_VAL     = "GET_INFORMATION";
        public const string SUBTYPE_MATCH_PROPERTY_VAL      = "MATCH_PROPERTY";
        public const string SUBTYPE_MATCH_INFORMATION_VAL   = "MATCH_INFORMATION";

        public const string TYPE_PRODUCT        = "PRODUCT";
        public const string TYPE_PATCH          = "PATCH";
        public const string TYPE_FILECOMPONENT  = "FILECOMPONENT";

        private IContainer components;
        private Label lblMSIQueryDesc;
        private Label label1;
        private Label label2;
        private Button btnBrowse;
        public ComboBox cmbMaxOp;
        public ComboBox cmbMinOp;
        public TextBox txtValue;
        public TextBox txtName;
        public ComboBox ddlQueryType;
        public ComboBox ddlTargetType;
        public TextBox txtProductCode;
        public ComboBox ddlName;
        public Label lblReturnValueInMyVariable;
        public Label lblValue;
        public Label lblName;
        public Label lblTargetName;
        private SplitContainer splitContainer1;
        private TableLayoutPanel tableLayoutPanel1;
        private VersionUserControl verMinUserControl;
        private VersionUserControl verMaxUserControl;

        /// <summary>
        /// Set in LoadXmlData to the first table of the subtype XML. GetQueryTypeDescriptionByValue
        /// searches it, as do the matching lookups over TargetType and InfoItem.
        /// </summary>
        private DataTable m_QueryTypeTable;
        public DataTable QueryType
        {
            get
            {
                return m_QueryTypeTable;
            }
            set
            {
                m_QueryTypeTable = value;
            }
        }

        private DataTable m_TargetTypeTable;
        public DataTable TargetType
        {
            get
            {
                return m_TargetTypeTable;
            }
            set
            {
                m_TargetTypeTable = value;
            }
        }

        private DataTable m_InfoItemTable;
        public DataTable InfoItem
        {
            get
            {
                return m_InfoItemTable;
            }
            set
            {
                m_InfoItemTable = value;
            }
        }

        /// <summary>
        /// Each DataSet is filled once from embedded XML in the constructor. Only Tables[0] of each
        /// is used, both as a drop-down data source and as a lookup table.
        /// </summary>
        private DataSet DsQueryType = new DataSet();
        private DataSet DsTargetType = new DataSet();
        private DataSet DsInfoItem = new DataSet();
        /// <summary>
        /// Pairs of block name and block value, with names txtVerMin_Block1..4 and
        /// txtVerMax_Block1..4. addUpdateBlockData removes an existing pair before it adds a new
        /// one, so each name appears at most once.
        /// </summary>
        private List<KeyValuePair<string, string>> m_blockList = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// InitializeComponent must run first because LoadXmlData assigns DataSource on combo boxes
        /// that it creates.
        /// </summary>
        public TargetMsiQueryControl()
        {
            InitializeComponent();
            LoadXmlData();
        }

        /// <summary>
        /// gte and lte are flags: "1" selects the inclusive operator at index 0 ("&gt;=" or
        /// "&lt;="), and any other value selects index 1 ("&gt;" or "&lt;"). For example, gte "0"
        /// with lte "1" gives "&gt; min" and "&lt;= max". The name goes to ddlName for information
        /// queries and to txtName otherwise.
        /// </summary>
        public void SetData(string queryType, string targetType, string productCode, string itemName, string itemValue, string gte, string lte, string min, string max)
        {
            // The combo boxes display the description column, so the stored code is converted to
            // its description before assignment. An unknown code yields "".
            this.ddlQueryType.Text = GetQueryTypeDescriptionByValue(queryType);
            this.ddlTargetType.Text = GetTargetTypeDescriptionByValue(targetType);
            this.txtProductCode.Text = productCode;

            if (queryType.Equals(SUBTYPE_VERSION_VAL))
            {
                if (gte.Equals("1"))
                {
                    this.cmbMinOp.SelectedIndex = 0;
                }
                else
                {
                    this.cmbMinOp.SelectedIndex = 1;
                }

                if (lte.Equals("1"))
                {
                    this.cmbMaxOp.SelectedIndex = 0;
                }
                else
                {
                    this.cmbMaxOp.SelectedIndex = 1;
                }

                // Both bounds must be present. Otherwise neither version control nor m_blockList
                // is touched, and they keep earlier values, such as the zeros from
                // InitVersionControls. The indexes 0–3 below depend on Global.PadVersionBlocks
                // returning at least four elements.
                if (!string.IsNullOrEmpty(min) && !string.IsNullOrEmpty(max))
                {
                    string[] minData = min.Split('.');			
                    minData = Global.PadVersionBlocks(minData);
                    addUpdateBlockData("txtVerMin_Block1", minData[0]);
                    addUpdateBlockData("txtVerMin_Block2", minData[1]);
                    addUpdateBlockData("txtVerMin_Block3", minData[2]);
                    addUpdateBlockData("txtVerMin_Block4", minData[3]);
                    this.verMinUserControl.SetData(minData);
						
                    string[] maxData = Global.PadVersionBlocks(max.Split('.'));
                    addUpdateBlockData("txtVerMax_Block1", maxData[0]);
                    addUpdateBlockData("txtVerMax_Block2", maxData[1]);
                    addUpdateBlockData("txtVerMax_Block3", maxData[2]);
                    addUpdateBlockData("txtVerMax_Block4", maxData[3]);
                    this.verMaxUserControl.SetData(maxData);
                }
            }
            else if (queryType.Equals(SUBTYPE_GET_INFORMATION_VAL) || queryType.Equals(SUBTYPE_MATCH_INFORMATION_VAL))
            {
                this.ddlName.Text = GetInfoItemDescriptionByValue(itemName);
            }
            else
            {
                this.txtName.Text = itemName;
            }

            this.txtValue.Text = itemValue;

            // A null or empty itemValue is passed as "" so that the placeholder in the resource
            // format string renders blank.
            if (string.IsNullOrEmpty(itemValue))
            {
                this.lblReturnValueInMyVariable.Text = String.Format(Resources.Common.Filter_ReturnVal_Lbl_Desc, "");
            }
            else
            {
                this.lblReturnValueInMyVariable.Text = String.Format(Resources.Common.Filter_ReturnVal_Lbl_Desc, itemValue);
            }
        }

        /// <summary>
        /// Handlers are attached with +=, so calling this twice attaches each handler twice and it
        /// fires twice per change. The eight version block handlers go to the two
        /// VersionUserControls in block order 1–4, minimum first.
        /// </summary>
        public void AddEventHandlers(EventHandler queryType, EventHandler targetType, EventHandler productCode, EventHandler itemDDLName, EventHandler itemTxtName, EventHandler itemValue, EventHandler minOp, EventHandler maxOp, EventHandler verMin_Blk1, EventHandler verMin_Blk2, EventHandler verMin_Blk3, EventHandler verMin_Blk4, EventHandler verMax_Blk1, EventHandler verMax_Blk2, EventHandler verMax_Blk3, EventHandler verMax_Blk4)
        {
            this.ddlQueryType.SelectedIndexChanged += queryType;
            this.ddlTargetType.SelectedIndexChanged += targetType;
            this.txtProductCode.TextChanged += productCode;
            this.ddlName.SelectedIndexChanged += itemDDLName; 
            this.txtName.TextChanged += itemTxtName;
            this.txtValue.TextChanged += itemValue;
            this.cmbMinOp.SelectedIndexChanged += minOp;
            this.cmbMaxOp.SelectedIndexChanged += maxOp;

            this.verMinUserControl.AddEventHandlers(verMin_Blk1, verMin_Blk2, verMin_Blk3, verMin_Blk4);
            this.verMaxUserControl.AddEventHandlers(verMax_Blk1, verMax_Blk2, verMax_Blk3, verMax_Blk4);
        }

        /// <summary>
        /// For each table, column 0 becomes ValueMember and column 1 becomes DisplayMember. The
        /// lookup methods filter on a column named valueMember and read column 1. The XML is
        /// therefore expected to name its first column valueMember and to put the description
        /// second.
        /// </summary>
        private void LoadXmlData()
        {
            DsQueryType.ReadXml(Global.LoadEmbeddedXmlData("FilterMsi-subtype"));
            DsTargetType.ReadXml(Global.LoadEmbeddedXmlData("FilterMsi-type"));
            DsInfoItem.ReadXml(Global.LoadEmbeddedXmlData("FilterMsi-InfoItem"));

            this.QueryType = DsQueryType.Tables[0];

            this.ddlQueryType.DataSource = DsQueryType.Tables[0];
            this.ddlQueryType.ValueMember = DsQueryType.Tables[0].Columns[0].ColumnName;
            this.ddlQueryType.DisplayMember = DsQueryType.Tables[0].Columns[1].ColumnName;

            // for target type
			this.TargetType = DsTargetType.Tables[0];
			
			this.ddlTargetType.DataSource = DsTargetType.Tables[0];
			this.ddlTargetType.ValueMember = DsTargetType.Tables[0].Columns[0].ColumnName;
			this.ddlTargetType.DisplayMember = DsTargetType.Tables[0].Columns[1].ColumnName;
			
			// for info list
			this.InfoItem = DsInfoItem.Tables[0];
			
			this.ddlName.DataSource = DsInfoItem.Tables[0];
			this.ddlName.ValueMember = DsInfoItem.Tables[0].Columns[0].ColumnName;
			this.ddlName.DisplayMember = DsInfoItem.Tables[0].Columns[1].ColumnName;			
        }

        /// <summary>
        /// A null argument is treated as "". Single quotes are doubled so that the value stays
        /// inside the quoted literal of the filter expression; for example, a'b becomes 'a''b'. If
        /// several rows match, the last one wins, and if none matches the result is "".
        /// </summary>
        public string GetQueryTypeDescriptionByValue(string queryType)
        {
            string queryTypeDescription = "";
            DataRow[] dr = this.QueryType.Select("valueMember='" + (queryType ?? "").Replace("'", "''") + "'");
			
            foreach(DataRow I in dr)
            {
                queryTypeDescription = (string) I[1];
            }

			return queryTypeDescription;
        }
		
        /// <summary>
        /// Same lookup as GetQueryTypeDescriptionByValue, over the target-type table; used both in
        /// SetData and to build lblTargetName.
        /// </summary>
        public string GetTargetTypeDescriptionByValue(string targetType)
        {
            string targetTypeDescription = "";
            DataRow[] dr = TargetType.Select("valueMember='" + (targetType ?? "").Replace("'", "''") + "'");
			
            foreach(DataRow I in dr)
            {
                targetTypeDescription = (string)I[1];
            }
			
            return targetTypeDescription;
        }
		
        /// <summary>
        /// Same lookup over the info-item table; used only when SetData restores an information
        /// query.
        /// </summary>
        public string GetInfoItemDescriptionByValue(string infoItem)
        {
            string itemDescription = "";
            DataRow[] dr = InfoItem.Select("valueMember='" + (infoItem ?? "").Replace("'", "''") + "'");
			
            foreach(DataRow I in dr)
            {
                itemDescription = (string)I[1];
            }
			
            return itemDescription;
        }

        /// <summary>
        /// List.Find returns a default pair with a null Key when nothing matches, hence the
        /// IsNullOrEmpty test before Remove. The add runs whether or not the lookup succeeded. An
        /// updated pair moves to the end of the list, which is harmless because readers look pairs
        /// up by name.
        /// </summary>
        public void addUpdateBlockData(string blockName, string blockValue)
        {
            KeyValuePair<string, string> b;

            if (m_blockList != null && m_blockList.Count > 0)
            {
                try
                {
                    b = m_blockList.Find(blk => blk.Key == blockName);
					
                    if (!string.IsNullOrEmpty(b.Key))
                    {						
                        m_blockList.Remove(b);
                    }
                }
                catch
                {
                    MessageBox.Show("Unable to find address block.", "Item-Level Targeting Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
						
			m_blockList.Add(new KeyValuePair<string, string>(blockName, blockValue));
        }

        public string getBeginBlockData()
        {
            string blocks = "";
			
			try
			{
				KeyValuePair<string, string> blk1 = m_blockList.Find(blk => blk.Key.Equals("txtVerMin_Block1"));
				KeyValuePair<string, string> blk2 = m_blockList.Find(blk => blk.Key.Equals("txtVerMin_Block2"));
				KeyValuePair<string, string> blk3 = m_blockList.Find(blk => blk.Key.Equals("txtVerMin_Block3"));
				KeyValuePair<string, string> blk4 = m_blockList.Find(blk => blk.Key.Equals("txtVerMin_Block4"));
				
				blocks = !string.IsNullOrEmpty(blk1.Value) ? blk1.Value + "." : "";
				blocks += !string.IsNullOrEmpty(blk2.Value) ? blk2.Value + "." : "";
				blocks += !string.IsNullOrEmpty(blk3.Value) ? blk3.Value + "." : "";
				blocks += !string.IsNullOrEmpty(blk4.Value) ? blk4.Value : "";
			}
			catch
			{
				MessageBox.Show("Unable to find address block.", "Item-Level Targeting Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			
			return blocks;
        }
		
        /// <summary>
        /// Mirrors getBeginBlockData for the four txtVerMax blocks, with the same skipping of empty
        /// blocks.
        /// </summary>
        public string getEndBlockData()
        {
            string blocks = "";
			
			try
			{
				KeyValuePair<string, string> blk1 = m_blockList.Find(blk => blk.Key.Equals("txtVerMax_Block1"));
				KeyValuePair<string, string> blk2 = m_blockList.Find(blk => blk.Key.Equals("txtVerMax_Block2"));
				KeyValuePair<string, string> blk3 = m_blockList.Find(blk => blk.Key.Equals("txtVerMax_Block3"));
				KeyValuePair<string, string> blk4 = m_blockList.Find(blk => blk.Key.Equals("txtVerMax_Block4"));
			
				blocks = !string.IsNullOrEmpty(blk1.Value) ? blk1.Value + "." : "";
				blocks += !string.IsNullOrEmpty(blk2.Value) ? blk2.Value + "." : "";
				blocks += !string.IsNullOrEmpty(blk3.Value) ? blk3.Value + "." : "";
				blocks += !string.IsNullOrEmpty(blk4.Value) ? blk4.Value : "";
			}
			catch
			{
				MessageBox.Show("Unable to find address block.", "Item-Level Targeting Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			
			return blocks;
        }

        /// <summary>
        /// lblTargetName becomes the target-type description followed by a resource suffix. Each
        /// case then sets visibility and moves lblMSIQueryDesc 10 pixels below the lowest field
        /// still in use.
        /// </summary>
        public void ShowHideMsiQueryControls()
        {
            this.lblTargetName.Text = GetTargetTypeDescriptionByValue(this.ddlTargetType.SelectedValue.ToString()) + Resources.Common.FilterMSIQuery_Lbl_Code;
	
            switch(this.ddlQueryType.SelectedValue.ToString())
            {
                // EXISTS and the default case hide every field except the product code row.
                case SUBTYPE_EXISTS_VAL:
                    this.cmbMaxOp.Hide();
                    this.cmbMinOp.Hide();
                    this.txtName.Hide();
                    this.ddlName.Hide();
                    this.txtValue.Hide();
                    this.lblName.Hide();
                    this.lblReturnValueInMyVariable.Hide();
                    this.lblValue.Hide();
                    this.verMinUserControl.Hide();
                    this.verMaxUserControl.Hide();
                    this.tableLayoutPanel1.Hide();
                    
                    this.lblMSIQueryDesc.Top = this.txtProductCode.Bottom + 10;
                    break;
                // VERSION shows only the table panel. That panel holds both operator combos and
                // both version controls, and it sits where the name and value row would be.
                case SUBTYPE_VERSION_VAL:
                    this.txtValue.Hide();
                    this.txtName.Hide();
                    this.ddlName.Hide();
                    this.lblName.Hide();
                    this.lblReturnValueInMyVariable.Hide();
                    this.lblValue.Hide();
                    this.cmbMinOp.Show();
                    this.cmbMaxOp.Show();
                    this.verMinUserControl.Show();
                    this.verMaxUserControl.Show();
                    this.tableLayoutPanel1.Show();                    
					
                    this.lblMSIQueryDesc.Top = this.tableLayoutPanel1.Bottom + 10;
                    break;
                // txtName and ddlName share one location, so each case shows exactly one of them:
                // free-text txtName for property queries and the bound ddlName for information
                // queries.
                case SUBTYPE_GET_PROPERTY_VAL:
                    this.cmbMaxOp.Hide();
                    this.cmbMinOp.Hide();
                    this.ddlName.Hide();
                    this.verMinUserControl.Hide();
                    this.verMaxUserControl.Hide();
                    this.tableLayoutPanel1.Hide();
                    this.txtName.Show();
                    this.txtValue.Show();
                    this.lblName.Text = Resources.Common.FilterMSIQuery_Prop_Name;
                    this.lblName.Show();
                    this.lblValue.Text = Resources.Common.FilterMSIQuery_Var_Name;
                    this.lblValue.Show();
                    this.lblReturnValueInMyVariable.Show();
                    this.lblMSIQueryDesc.Top = this.lblReturnValueInMyVariable.Bottom + 10;
                    break;
                case SUBTYPE_GET_INFORMATION_VAL:
                    this.cmbMaxOp.Hide();
                    this.cmbMinOp.Hide();
                    this.txtName.Hide();
                    this.verMinUserControl.Hide();
                    this.verMaxUserControl.Hide();
                    this.tableLayoutPanel1.Hide();
                    this.ddlName.Show();
                    this.txtValue.Show();
                    this.lblName.Text = Resources.Common.FilterMSIQuery_Info_Item_Name;
                    this.lblName.Show();
                    this.lblValue.Text = Resources.Common.FilterMSIQuery_Var_Name;
                    this.lblValue.Show();
                    this.lblReturnValueInMyVariable.Show();
                    this.lblMSIQueryDesc.Top = this.lblReturnValueInMyVariable.Bottom + 10;
                    break;
                // lblReturnValueInMyVariable is hidden here but still used for positioning. A
                // hidden control keeps its bounds, so the description stays in the same place as
                // in the GET cases.
                case SUBTYPE_MATCH_PROPERTY_VAL:
                    this.cmbMaxOp.Hide();
                    this.cmbMinOp.Hide();
                    this.ddlName.Hide();
                    this.lblReturnValueInMyVariable.Hide();
                    this.verMinUserControl.Hide();
                    this.verMaxUserControl.Hide();
                    this.tableLayoutPanel1.Hide();
                    this.txtValue.Show();
                    this.txtName.Show();
                    this.lblName.Text = Resources.Common.FilterMSIQuery_Prop_Name;
                    this.lblName.Show();
                    this.lblValue.Text = Resources.Common.FilterMSIQuery_Prop_Val;
                    this.lblValue.Show();
                    this.lblMSIQueryDesc.Top = this.lblReturnValueInMyVariable.Bottom + 10;
                    break;
                case SUBTYPE_MATCH_INFORMATION_VAL:
                    this.cmbMaxOp.Hide();
                    this.cmbMinOp.Hide();
                    this.txtName.Hide();
                    this.lblReturnValueInMyVariable.Hide();
                    this.verMinUserControl.Hide();
                    this.verMaxUserControl.Hide();
                    this.tableLayoutPanel1.Hide();
                    this.ddlName.Show();
                    this.txtValue.Show();
                    this.lblName.Text = Resources.Common.FilterMSIQuery_Info_Item_Name;
                    this.lblName.Show();
                    this.lblValue.Text = Resources.Common.FilterMSIQuery_Info_Item_Val;
                    this.lblValue.Show();
                    this.lblMSIQueryDesc.Top = this.lblReturnValueInMyVariable.Bottom + 10;
                    break;
                default:
                    this.cmbMaxOp.Hide();
                    this.cmbMinOp.Hide();
                    this.txtName.Hide();
                    this.ddlName.Hide();
                    this.txtValue.Hide();
                    this.lblName.Hide();
                    this.lblReturnValueInMyVariable.Hide();
                    this.lblValue.Hide();
                    this.verMinUserControl.Hide();
                    this.verMaxUserControl.Hide();
                    this.tableLayoutPanel1.Hide();
                    
                    this.lblMSIQueryDesc.Top = this.txtProductCode.Bottom + 10;
                    break;
            }
        }

        /// <summary>
        /// Resets to "&gt;= 0" and "&lt; 0", since index 1 of cmbMaxOp is "&lt;". It also writes
        /// "0" into all eight block entries so that the block getters agree with the version
        /// controls.
        /// </summary>
        public void InitVersionControls()
        {
            this.cmbMinOp.SelectedIndex = 0;
            this.cmbMaxOp.SelectedIndex = 1;
			
			this.verMinUserControl.InitVersionData("0");
            this.verMaxUserControl.InitVersionData("0");

            this.addUpdateBlockData("txtVerMin_Block1", "0");
			this.addUpdateBlockData("txtVerMin_Block2", "0");
			this.addUpdateBlockData("txtVerMin_Block3", "0");
			this.addUpdateBlockData("txtVerMin_Block4", "0");
            
			this.addUpdateBlockData("txtVerMax_Block1", "0");
			this.addUpdateBlockData("txtVerMax_Block2", "0");
			this.addUpdateBlockData("txtVerMax_Block3", "0");
			this.addUpdateBlockData("txtVerMax_Block4", "0");
        }

        /// <summary>
        /// Opens the product picker for the selected target-type value. On OK, the picked value
        /// replaces txtProductCode, which raises TextChanged for any handler attached through
        /// AddEventHandlers.
        /// </summary>
        void btnBrowse_Click(object sender, EventArgs e)
        {
            CymeTec.Mmc.ExtensionSnapIn.Filters.SupportForm.FormMsiQuery form = new SupportForm.FormMsiQuery(this.ddlTargetType.SelectedValue.ToString());

            if (form.ShowDialog() == DialogResult.OK)
            {
                this.txtProductCode.Text = form.Value;
            }
        }

        /// <summary>
        /// InitializeComponent attaches this to the KeyDown of txtProductCode, txtValue and
        /// txtName. On F3 it asks Global.resolveVariableSelector for a variable, passing this
        /// control's window handle. A null or empty result clears the field, and senders with other
        /// names are ignored.
        /// </summary>
        void onF3KeyDown(object sender, KeyEventArgs e)
        {
            TextBox tb = sender as TextBox;
            Keys keyCode = e.KeyCode;

            if (Global.IsF3(keyCode))
            {
                String varName = Global.resolveVariableSelector((int)this.Handle);

                switch (tb.Name)
                {
                    case "txtName":
                        if (!string.IsNullOrEmpty(varName))
                        {
                            this.txtName.Text = varName;
                            break;
                        }
                        else
                        {
                            this.txtName.Text = "";
                            break;
                        }
                    case "txtProductCode":
                        if (!string.IsNullOrEmpty(varName))
                        {
                            this.txtProductCode.Text = varName;
                            break;
                        }
                        else
                        {
                            this.txtProductCode.Text = "";
                            break;
                        }
                    case "txtValue":
                        if (!string.IsNullOrEmpty(varName))
                        {
                            this.txtValue.Text = varName;
                            break;
                        }
                        else
                        {
                            this.txtValue.Text = "";
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Disposes the designer component container, if one exists, before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// cmbMinOp lists "&gt;=" then "&gt;", and cmbMaxOp lists "&lt;=" then "&lt;". SetData and
        /// InitVersionControls rely on these index positions. txtName and ddlName are placed at the
        /// same point, and the version table overlaps the name and value rows, because
        /// ShowHideMsiQueryControls shows only one group at a time.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TargetMsiQueryControl));
            this.lblMSIQueryDesc = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            this.lblTargetName = new Label();
            this.ddlQueryType = new ComboBox();
            this.ddlTargetType = new ComboBox();
            this.txtProductCode = new TextBox();
            this.btnBrowse = new Button();
            this.cmbMaxOp = new ComboBox();
            this.cmbMinOp = new ComboBox();
            this.txtValue = new TextBox();
            this.txtName = new TextBox();
            this.lblReturnValueInMyVariable = new Label();
            this.lblValue = new Label();
            this.lblName = new Label();
            this.ddlName = new ComboBox();
            this.splitContainer1 = new SplitContainer();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.verMinUserControl = new VersionUserControl();
            this.verMaxUserControl = new VersionUserControl();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMSIQueryDesc
            // 
            this.lblMSIQueryDesc.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblMSIQueryDesc.Location = new Point(3, 150);
            this.lblMSIQueryDesc.Name = "lblMSIQueryDesc";
            this.lblMSIQueryDesc.Size = new Size(734, 62);
            this.lblMSIQueryDesc.TabIndex = 10;
            this.lblMSIQueryDesc.Text = resources.GetString("lblMSIQueryDesc.Text");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0, 10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(62, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Query Type";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(4, 10);
            this.label2.Name = "label2";
            this.label2.Size = new Size(65, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Target Type";
            // 
            // lblTargetName
            // 
            this.lblTargetName.AutoSize = true;
            this.lblTargetName.Location = new Point(3, 41);
            this.lblTargetName.Name = "lblTargetName";
            this.lblTargetName.Size = new Size(72, 13);
            this.lblTargetName.TabIndex = 1;
            this.lblTargetName.Text = "Product Code";
            // 
            // ddlQueryType
            // 
            this.ddlQueryType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ddlQueryType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ddlQueryType.FormattingEnabled = true;
            this.ddlQueryType.Location = new Point(73, 7);
            this.ddlQueryType.Name = "ddlQueryType";
            this.ddlQueryType.Size = new Size(282, 21);
            this.ddlQueryType.TabIndex = 1;
            // 
            // ddlTargetType
            // 
            this.ddlTargetType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.ddlTargetType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ddlTargetType.FormattingEnabled = true;
            this.ddlTargetType.Location = new Point(73, 7);
            this.ddlTargetType.Name = "ddlTargetType";
            this.ddlTargetType.Size = new Size(287, 21);
            this.ddlTargetType.TabIndex = 1;
            // 
            // txtProductCode
            // 
            this.txtProductCode.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtProductCode.Location = new Point(4, 57);
            this.txtProductCode.Name = "txtProductCode";
            this.txtProductCode.Size = new Size(645, 20);
            this.txtProductCode.TabIndex = 2;
            this.txtProductCode.KeyDown += new KeyEventHandler(this.onF3KeyDown);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnBrowse.Location = new Point(660, 55);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(44, 22);
            this.btnBrowse.TabIndex = 3;
            this.btnBrowse.Text = "...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            // 
            // cmbMaxOp
            // 
            this.cmbMaxOp.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMaxOp.FormattingEnabled = true;
            this.cmbMaxOp.Items.AddRange(new object[] { "<=", "<" });
            this.cmbMaxOp.Location = new Point(371, 3);
            this.cmbMaxOp.Name = "cmbMaxOp";
            this.cmbMaxOp.Size = new Size(39, 21);
            this.cmbMaxOp.TabIndex = 2;
            // 
            // cmbMinOp
            // 
            this.cmbMinOp.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbMinOp.FormattingEnabled = true;
            this.cmbMinOp.Items.AddRange(new object[] { ">=", ">" });
            this.cmbMinOp.Location = new Point(3, 3);
            this.cmbMinOp.Name = "cmbMinOp";
            this.cmbMinOp.Size = new Size(39, 21);
            this.cmbMinOp.TabIndex = 0;
            // 
            // txtValue
            // 
            this.txtValue.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtValue.Location = new Point(216, 104);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new Size(489, 20);
            this.txtValue.TabIndex = 8;
            this.txtValue.KeyDown += new KeyEventHandler(this.onF3KeyDown);
            // 
            // txtName
            // 
            this.txtName.Location = new Point(4, 104);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(198, 20);
            this.txtName.TabIndex = 7;
            this.txtName.KeyDown += new KeyEventHandler(this.onF3KeyDown);
            // 
            // lblReturnValueInMyVariable
            // 
            this.lblReturnValueInMyVariable.AutoSize = true;
            this.lblReturnValueInMyVariable.Location = new Point(215, 127);
            this.lblReturnValueInMyVariable.Name = "lblReturnValueInMyVariable";
            this.lblReturnValueInMyVariable.Size = new Size(150, 13);
            this.lblReturnValueInMyVariable.TabIndex = 9;
            this.lblReturnValueInMyVariable.Text = "Return value in %MyVariable%";
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.Location = new Point(213, 85);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new Size(34, 13);
            this.lblValue.TabIndex = 5;
            this.lblValue.Text = "Value";
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new Point(3, 85);
            this.lblName.Name = "lblName";
            this.lblName.Size = new Size(35, 13);
            this.lblName.TabIndex = 46;
            this.lblName.Text = "Name";
            // 
            // ddlName
            // 
            this.ddlName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ddlName.FormattingEnabled = true;
            this.ddlName.Location = new Point(4, 104);
            this.ddlName.Name = "ddlName";
            this.ddlName.Size = new Size(198, 21);
            this.ddlName.TabIndex = 6;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.splitContainer1.Location = new Point(3, 4);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.ddlQueryType);
            this.splitContainer1.Panel1.Controls.Add(this.label1);
            this.splitContainer1.Panel2.Controls.Add(this.ddlTargetType);
            this.splitContainer1.Panel2.Controls.Add(this.label2);
            this.splitContainer1.Size = new Size(737, 34);
            this.splitContainer1.SplitterDistance = 365;
            this.splitContainer1.SplitterWidth = 2;
            this.splitContainer1.TabIndex = 0;
            this.splitContainer1.TabStop = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.cmbMinOp, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmbMaxOp, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.verMinUserControl, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.verMaxUserControl, 3, 0);
            this.tableLayoutPanel1.Location = new Point(2, 85);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(736, 28);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // verMinUserControl
            // 
            this.verMinUserControl.BackColor = SystemColors.Window;
            this.verMinUserControl.BorderStyle = BorderStyle.Fixed3D;
            this.verMinUserControl.Location = new Point(45, 3);
            this.verMinUserControl.Margin = new Padding(0, 3, 1, 3);
            this.verMinUserControl.Name = "verMinUserControl";
            this.verMinUserControl.Size = new Size(196, 22);
            this.verMinUserControl.TabIndex = 1;
            // 
            // verMaxUserControl
            // 
            this.verMaxUserControl.BackColor = SystemColors.Window;
            this.verMaxUserControl.BorderStyle = BorderStyle.Fixed3D;
            this.verMaxUserControl.Location = new Point(413, 3);
            this.verMaxUserControl.Margin = new Padding(0, 3, 2, 3);
            this.verMaxUserControl.Name = "verMaxUserControl";
            this.verMaxUserControl.Size = new Size(196, 22);
            this.verMaxUserControl.TabIndex = 3;
            // 
            // TargetMsiQueryControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScroll = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.lblReturnValueInMyVariable);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtProductCode);
            this.Controls.Add(this.lblTargetName);
            this.Controls.Add(this.lblMSIQueryDesc);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.ddlName);
            this.Controls.Add(this.txtName);
            this.Name = "TargetMsiQueryControl";
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
