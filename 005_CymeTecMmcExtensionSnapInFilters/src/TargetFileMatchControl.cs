/*
 * Edits a file-match targeting rule in a WinForms control. The rule has a match type ("EXISTS" or
 * "VERSION") and a file or folder path; for VERSION it also has a lower and an upper version
 * bound, each with a comparison operator. Callers load a saved rule with SetData or reset the
 * bounds with InitVersionControls, then call ShowHideFileMatchControls so the version row shows
 * only for VERSION, and attach their change handlers through AddEventHandlers. Each bound is held
 * both in a VersionUserControl and as four named blocks in m_blockList, which getBeginBlockData
 * and getEndBlockData join back into dotted strings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CymeTec.Common;
using Microsoft.Win32;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    public class TargetFileMatchControl : CymeTec.Mmc.ExtensionSnapIn.Filters.TargetControl
    {
        private IContainer components;
        private Label label3;
        private Label label1;
        private Label label2;
        private Button btnBrowse_File;
        public TextBox txtPath;
        public ComboBox cmbMinOp;
        public ComboBox cmbMaxOp;
        private TableLayoutPanel tableLayoutPanel1;
        private CymeTec.Mmc.ExtensionSnapIn.Filters.VersionUserControl verMinUserControl;
        private CymeTec.Mmc.ExtensionSnapIn.Filters.VersionUserControl verMaxUserControl;
        public ComboBox cmbType;
        private Button btnBrowse_Folder;

        /// <summary>
        /// Key is the stored match-type code that cmbType reports as SelectedValue ("EXISTS" or
        /// "VERSION"); Value is the localized text shown in the drop-down.
        /// </summary>
        private List<KeyValuePair<string, string>> m_matchTypes = new List<KeyValuePair<string,string>>();
        /// <summary>
        /// Version block values keyed by block name, such as "txtVerMin_Block1"; addUpdateBlockData
        /// keeps one entry per name, and the get methods read them back.
        /// </summary>
        private List<KeyValuePair<string, string>> m_blockList = new List<KeyValuePair<string, string>>();


        
        public TargetFileMatchControl()
        {
            InitializeComponent();

            m_matchTypes.Clear();

            m_matchTypes.Add(new KeyValuePair<string, string>("EXISTS", Resources.Common.FilterFileMatch_FileFolder_Exists));
            m_matchTypes.Add(new KeyValuePair<string, string>("VERSION", Resources.Common.FilterFileMatch_MatchVersion));


            // Binding with ValueMember "Key" makes SelectedValue the code string that SetData
            // assigns and ShowHideFileMatchControls switches on.
            cmbType.DataSource = m_matchTypes;
            cmbType.ValueMember = "Key";
            cmbType.DisplayMember = "Value";
            txtPath.Text = "";
        }

        /// <summary>
        /// Loads a saved rule. type must not be null, and for "VERSION" gte and lte must not be
        /// null either. A gte of "1" selects "&gt;=" and any other value selects "&gt;"; likewise
        /// lte "1" selects "&lt;=" and anything else "&lt;". Any type other than the two codes
        /// falls back to EXISTS, keeping the path.
        /// </summary>
        public void SetData(string type, string path, string gte, string min, string lte, string max)
        {

            if (type.Equals("EXISTS"))
            {
                cmbType.SelectedValue = "EXISTS";
                txtPath.Text = path;
            }
            else if (type.Equals("VERSION"))
            {
                cmbType.SelectedValue = "VERSION";
                txtPath.Text = path;

                if (gte.Equals("1"))
                {
                    cmbMinOp.SelectedIndex = 0;
                }
                else
                {
                    cmbMinOp.SelectedIndex = 1;
                }

                if (lte.Equals("1"))
                {
                    cmbMaxOp.SelectedIndex = 0;
                }
                else
                {
                    cmbMaxOp.SelectedIndex = 1;
                }

                // The bounds load only when both min and max are non-empty; otherwise the version
                // controls and the block list keep whatever they held before.
                if (!string.IsNullOrEmpty(min) && !string.IsNullOrEmpty(max))
                {
                    // Missing dot-separated parts are filled with "0", so "1.2.3" is read as
                    // "1.2.3.0". The check only skips null or empty strings, not short ones.
                    string[] arrayMin = Global.PadVersionBlocks(min.Split('.'));
                    this.addUpdateBlockData("txtVerMin_Block1", arrayMin[0]);
                    this.addUpdateBlockData("txtVerMin_Block2", arrayMin[1]);
                    this.addUpdateBlockData("txtVerMin_Block3", arrayMin[2]);
                    this.addUpdateBlockData("txtVerMin_Block4", arrayMin[3]);

                    verMinUserControl.SetData(arrayMin);
                    string[] arrayMax = Global.PadVersionBlocks(max.Split('.'));
                    this.addUpdateBlockData("txtVerMax_Block1", arrayMax[0]);
                    this.addUpdateBlockData("txtVerMax_Block2", arrayMax[1]);
                    this.addUpdateBlockData("txtVerMax_Block3", arrayMax[2]);
                    this.addUpdateBlockData("txtVerMax_Block4", arrayMax[3]);
                    verMaxUserControl.SetData(arrayMax);
                }
            }
            else
            {
                cmbType.SelectedValue = "EXISTS";
                txtPath.Text = path;
            }
        }

        /// <summary>
        /// Each call adds these handlers with +=, so calling it twice makes every event run its
        /// handler twice.
        /// </summary>
        public void AddEventHandlers(EventHandler type, EventHandler path, EventHandler minOp, EventHandler maxOp, EventHandler verMin_Blk1, EventHandler verMin_Blk2, EventHandler verMin_Blk3, EventHandler verMin_Blk4, EventHandler verMax_Blk1, EventHandler verMax_Blk2, EventHandler verMax_Blk3, EventHandler verMax_Blk4)
        {
            cmbType.SelectedValueChanged += type;
            txtPath.TextChanged += path;

            cmbMinOp.SelectedValueChanged += minOp;
            cmbMaxOp.SelectedValueChanged += maxOp;

            verMinUserControl.AddEventHandlers(verMin_Blk1, verMin_Blk2, verMin_Blk3, verMin_Blk4);

            verMaxUserControl.AddEventHandlers(verMax_Blk1, verMax_Blk2, verMax_Blk3, verMax_Blk4);
        }

        /// <summary>
        /// Looks up the display text for a match-type code; for example, "VERSION" gives the
        /// MatchVersion resource string. Null or empty input returns "", while an unknown code
        /// returns null, because Find then yields a default pair whose Value is null.
        /// </summary>
        public string GetMatchTypeDescriptionByValue(string propValue)
        {
            string matchTypeDescription = "";

            if (m_matchTypes.Count > 0 && !string.IsNullOrEmpty(propValue))
            {
                KeyValuePair<string, string> selectedMatchTypeByValue = m_matchTypes.Find(selectedType => selectedType.Key.Equals(propValue));

                matchTypeDescription = selectedMatchTypeByValue.Value;
            }

            return matchTypeDescription;
        }

        public void InitVersionControls()
        {
            // ">=" operator
            cmbMinOp.SelectedIndex = 0;
            // Index 1 of cmbMaxOp is "<", so the reset upper bound is strict.
            cmbMaxOp.SelectedIndex = 1;

            verMinUserControl.InitVersionData("0");
            verMaxUserControl.InitVersionData("0");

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
        /// A match type must be selected, because SelectedValue is dereferenced. VERSION shows the
        /// operator and version row and hides the folder button; every other value hides that row
        /// and shows the folder button. The file button stays visible in both cases.
        /// </summary>
        public void ShowHideFileMatchControls()
        {
            switch (cmbType.SelectedValue.ToString())
            {
                case "VERSION":

                    cmbMinOp.Show();
                    cmbMaxOp.Show();
                    verMinUserControl.Show();
                    verMaxUserControl.Show();

                    btnBrowse_Folder.Hide();
                    break;
                default:

                    cmbMaxOp.Hide();
                    cmbMinOp.Hide();
                    verMinUserControl.Hide();
                    verMaxUserControl.Hide();

                    btnBrowse_Folder.Show();
                    break;
            }
        }

        /// <summary>
        /// Replaces or inserts a block value. When nothing matches, Find returns a default pair
        /// with a null Key, which the IsNullOrEmpty check treats as "not found". For example, with
        /// ("txtVerMin_Block1","0") in the list, storing "2" under that name removes the old pair
        /// and appends ("txtVerMin_Block1","2") at the end.
        /// </summary>
        public void addUpdateBlockData(string blockName, string blockValue)
        {
            if (!m_blockList.Equals(null) && m_blockList.Count > 0)
            {
                try
                {
                    KeyValuePair<string, string> toBeRemoved = m_blockList.Find(blk => blk.Key.Equals(blockName));
                    if (!string.IsNullOrEmpty(toBeRemoved.Key))
                        m_blockList.Remove(toBeRemoved);
                }
                catch
                {
                    MessageBox.Show("Unable to find address block.", "Item-Level Targeting Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            m_blockList.Add(new KeyValuePair<string, string>(blockName, blockValue));
        }

        /// <summary>
        /// Joins the four lower-bound blocks with dots, skipping missing or empty blocks:
        /// "1","2","","4" gives "1.2.4", while "1","2","3" with an empty fourth block gives
        /// "1.2.3." with a trailing dot. Returns "" when no block is stored.
        /// </summary>
        public string getBeginBlockData()
        {
            string strResult = "";

            try
            {
                KeyValuePair<string, string> blk1 = m_blockList.Find(blk => blk.Key.Equals("txtVerMin_Block1"));
                KeyValuePair<string, string> blk2 = m_blockList.Find(blk => blk.Key.Equals("txtVerMin_Block2"));
                KeyValuePair<string, string> blk3 = m_blockList.Find(blk => blk.Key.Equals("txtVerMin_Block3"));
                KeyValuePair<string, string> blk4 = m_blockList.Find(blk => blk.Key.Equals("txtVerMin_Block4"));

                strResult = !string.IsNullOrEmpty(blk1.Value) ? blk1.Value + "." : "";
                strResult += !string.IsNullOrEmpty(blk2.Value) ? blk2.Value + "." : "";
                strResult += !string.IsNullOrEmpty(blk3.Value) ? blk3.Value + "." : "";
                strResult += !string.IsNullOrEmpty(blk4.Value) ? blk4.Value : "";
            }
            catch
            {
                MessageBox.Show("Unable to find address block.", "Item-Level Targeting Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return strResult;

        }

        /// <summary>
        /// Same join as getBeginBlockData, applied to the upper-bound "txtVerMax_" blocks.
        /// </summary>
        public string getEndBlockData()
        {
            string strResult = "";

            try
            {
                KeyValuePair<string, string> blk1 = m_blockList.Find(blk => blk.Key.Equals("txtVerMax_Block1"));
                KeyValuePair<string, string> blk2 = m_blockList.Find(blk => blk.Key.Equals("txtVerMax_Block2"));
                KeyValuePair<string, string> blk3 = m_blockList.Find(blk => blk.Key.Equals("txtVerMax_Block3"));
                KeyValuePair<string, string> blk4 = m_blockList.Find(blk => blk.Key.Equals("txtVerMax_Block4"));

                strResult = !string.IsNullOrEmpty(blk1.Value) ? blk1.Value + "." : "";
                strResult += !string.IsNullOrEmpty(blk2.Value) ? blk2.Value + "." : "";
                strResult += !string.IsNullOrEmpty(blk3.Value) ? blk3.Value + "." : "";
                strResult += !string.IsNullOrEmpty(blk4.Value) ? blk4.Value : "";
            }
            catch
            {
                MessageBox.Show("Unable to find address block.", "Item-Level Targeting Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return strResult;

        }

        /// <summary>
        /// The picker result replaces the path only when it has child nodes; otherwise the path
        /// stays as it was.
        /// </summary>
        private void btnBrowse_Folder_Click(object sender, EventArgs e)
        {
            ObjectPicker op = new ObjectPicker();
            var objAttributes = op.ShowDialogEx(this.Handle.ToInt32(), "folders", "Select a folder to be matched");

            if (objAttributes.HasChildNodes)
                txtPath.Text = objAttributes.InnerText;
        }

        /// <summary>
        /// Select File for Match type file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnBrowse_File_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDlg = new OpenFileDialog();
            fileDlg.Multiselect = false;
            DialogResult result = fileDlg.ShowDialog(this);
            // Any result other than OK, such as Cancel, leaves the path unchanged.
            if (result == DialogResult.OK)
                txtPath.Text = fileDlg.FileName;
        }

        /// <summary>
        /// Attached to txtPath.KeyDown in InitializeComponent. On F3 the chosen variable replaces
        /// the whole path text, and an empty choice clears the path; other keys are ignored here.
        /// </summary>
        private void onF3KeyDown(object sender, KeyEventArgs e)
        {
            Keys key = e.KeyCode;
            if (Global.IsF3(key))
            {
                string varValue = Global.resolveVariableSelector(this.Handle.ToInt32());
                if (!String.IsNullOrEmpty(varValue))
                {
                    this.txtPath.Text = varValue;
                }
                else
                {
                    this.txtPath.Text = "";
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The version row is a four-column table holding the min operator, min
        /// version, max operator and max version, with the two version columns sharing the leftover
        /// width equally. SetData and InitVersionControls pick operators by index, so the item
        /// order "&gt;=", "&gt;" and "&lt;=", "&lt;" must stay as added here. All controls start
        /// visible until ShowHideFileMatchControls hides some of them.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TargetFileMatchControl));
            this.label3 = new Label();
            this.label1 = new Label();
            this.label2 = new Label();
            this.txtPath = new TextBox();
            this.btnBrowse_File = new Button();
            this.cmbMinOp = new ComboBox();
            this.cmbMaxOp = new ComboBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.verMinUserControl = new CymeTec.Mmc.ExtensionSnapIn.Filters.VersionUserControl();
            this.verMaxUserControl = new CymeTec.Mmc.ExtensionSnapIn.Filters.VersionUserControl();
            this.cmbType = new ComboBox();
            this.btnBrowse_Folder = new Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.label3.Location = new Point(3, 96);
            this.label3.Name = "label3";
            this.label3.Size = new Size(736, 47);
            this.label3.TabIndex = 6;
            this.label3.Text = resources.GetString("label3.Text");
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(4, 7);
            this.label1.Name = "label1";
            this.label1.Size = new Size(60, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Match type";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(4, 36);
            this.label2.Name = "label2";
            this.label2.Size = new Size(29, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Path";
            // 
            // txtPath
            // 
            this.txtPath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtPath.Location = new Point(69, 33);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new Size(576, 20);
            this.txtPath.TabIndex = 3;
            this.txtPath.KeyDown += new KeyEventHandler(this.onF3KeyDown);
            // 
            // btnBrowse_File
            // 
            this.btnBrowse_File.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnBrowse_File.Location = new Point(652, 31);
            this.btnBrowse_File.Name = "btnBrowse_File";
            this.btnBrowse_File.Size = new Size(78, 23);
            this.btnBrowse_File.TabIndex = 4;
            this.btnBrowse_File.Text = "Select File";
            this.btnBrowse_File.UseVisualStyleBackColor = true;
            this.btnBrowse_File.Click += new EventHandler(this.btnBrowse_File_Click);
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
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.verMinUserControl, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.verMaxUserControl, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmbMinOp, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmbMaxOp, 2, 0);
            this.tableLayoutPanel1.Location = new Point(2, 62);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new Size(736, 28);
            this.tableLayoutPanel1.TabIndex = 5;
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
            // cmbType
            // 
            this.cmbType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbType.FormattingEnabled = true;
            this.cmbType.Location = new Point(69, 4);
            this.cmbType.Name = "cmbType";
            this.cmbType.Size = new Size(497, 21);
            this.cmbType.TabIndex = 1;
            // 
            // btnBrowse_Folder
            // 
            this.btnBrowse_Folder.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnBrowse_Folder.Location = new Point(652, 60);
            this.btnBrowse_Folder.Name = "btnBrowse_Folder";
            this.btnBrowse_Folder.Size = new Size(78, 23);
            this.btnBrowse_Folder.TabIndex = 7;
            this.btnBrowse_Folder.Text = "Select Folder";
            this.btnBrowse_Folder.UseVisualStyleBackColor = true;
            this.btnBrowse_Folder.Click += new EventHandler(this.btnBrowse_Folder_Click);
            // 
            // TargetFileMatchControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.Controls.Add(this.btnBrowse_Folder);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.btnBrowse_File);
            this.Controls.Add(this.txtPath);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbType);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label3);
            this.Name = "TargetFileMatchControl";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
