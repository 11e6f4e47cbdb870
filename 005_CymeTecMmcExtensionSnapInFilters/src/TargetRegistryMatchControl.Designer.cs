namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    partial class TargetRegistryMatchControl
    {
        /// <summary> Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblRegistryMatchDesc;
        private System.Windows.Forms.Label lblMatchType;
        private System.Windows.Forms.Label lblHive;
        private System.Windows.Forms.Label lblKeyPath;
        public System.Windows.Forms.ComboBox ddlMatchType;
        public System.Windows.Forms.ComboBox ddlHive;
        public System.Windows.Forms.TextBox txtKeyPath;
        private System.Windows.Forms.Button btnBrowse;
        public System.Windows.Forms.TextBox txtValueName;
        public System.Windows.Forms.ComboBox ddlValueType;
        public System.Windows.Forms.Label lblValueName;
        public System.Windows.Forms.Label lblValueType;
        public System.Windows.Forms.CheckBox chkDefaultName;
        public System.Windows.Forms.TextBox txtValueData;
        public System.Windows.Forms.ComboBox ddlValueDataMatchType;
        public System.Windows.Forms.Label lblValueDataMatchType;
        public System.Windows.Forms.Label lblReturnValueInMyVariable;
        public System.Windows.Forms.Label lblValueData;
        public System.Windows.Forms.ComboBox cmbMaxOp;
        public System.Windows.Forms.ComboBox cmbMinOp;
        public System.Windows.Forms.TextBox txtVarName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private VersionUserControl verMinUserControl;
        private VersionUserControl verMaxUserControl;

        /// <summary> Clean up any resources being used.</summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TargetRegistryMatchControl));
            this.lblRegistryMatchDesc = new System.Windows.Forms.Label();
            this.lblMatchType = new System.Windows.Forms.Label();
            this.lblHive = new System.Windows.Forms.Label();
            this.lblKeyPath = new System.Windows.Forms.Label();
            this.ddlMatchType = new System.Windows.Forms.ComboBox();
            this.ddlHive = new System.Windows.Forms.ComboBox();
            this.txtKeyPath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.txtValueName = new System.Windows.Forms.TextBox();
            this.ddlValueType = new System.Windows.Forms.ComboBox();
            this.lblValueName = new System.Windows.Forms.Label();
            this.lblValueType = new System.Windows.Forms.Label();
            this.chkDefaultName = new System.Windows.Forms.CheckBox();
            this.txtValueData = new System.Windows.Forms.TextBox();
            this.ddlValueDataMatchType = new System.Windows.Forms.ComboBox();
            this.lblValueDataMatchType = new System.Windows.Forms.Label();
            this.lblReturnValueInMyVariable = new System.Windows.Forms.Label();
            this.lblValueData = new System.Windows.Forms.Label();
            this.cmbMaxOp = new System.Windows.Forms.ComboBox();
            this.cmbMinOp = new System.Windows.Forms.ComboBox();
            this.txtVarName = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.verMinUserControl = new CymeTec.Mmc.ExtensionSnapIn.Filters.VersionUserControl();
            this.verMaxUserControl = new CymeTec.Mmc.ExtensionSnapIn.Filters.VersionUserControl();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblRegistryMatchDesc
            // 
            this.lblRegistryMatchDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRegistryMatchDesc.Location = new System.Drawing.Point(0, 205);
            this.lblRegistryMatchDesc.Name = "lblRegistryMatchDesc";
            this.lblRegistryMatchDesc.Size = new System.Drawing.Size(734, 66);
            this.lblRegistryMatchDesc.TabIndex = 38;
            this.lblRegistryMatchDesc.Text = resources.GetString("lblRegistryMatchDesc.Text");
            // 
            // lblMatchType
            // 
            this.lblMatchType.AutoSize = true;
            this.lblMatchType.Location = new System.Drawing.Point(8, 1);
            this.lblMatchType.Name = "lblMatchType";
            this.lblMatchType.Size = new System.Drawing.Size(60, 13);
            this.lblMatchType.TabIndex = 0;
            this.lblMatchType.Text = "Match type";
            // 
            // lblHive
            // 
            this.lblHive.AutoSize = true;
            this.lblHive.Location = new System.Drawing.Point(8, 40);
            this.lblHive.Name = "lblHive";
            this.lblHive.Size = new System.Drawing.Size(29, 13);
            this.lblHive.TabIndex = 4;
            this.lblHive.Text = "Hive";
            // 
            // lblKeyPath
            // 
            this.lblKeyPath.AutoSize = true;
            this.lblKeyPath.Location = new System.Drawing.Point(167, 40);
            this.lblKeyPath.Name = "lblKeyPath";
            this.lblKeyPath.Size = new System.Drawing.Size(49, 13);
            this.lblKeyPath.TabIndex = 6;
            this.lblKeyPath.Text = "Key path";
            // 
            // ddlMatchType
            // 
            this.ddlMatchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlMatchType.FormattingEnabled = true;
            this.ddlMatchType.Location = new System.Drawing.Point(9, 16);
            this.ddlMatchType.Name = "ddlMatchType";
            this.ddlMatchType.Size = new System.Drawing.Size(150, 21);
            this.ddlMatchType.TabIndex = 1;
            // 
            // ddlHive
            // 
            this.ddlHive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlHive.FormattingEnabled = true;
            this.ddlHive.Location = new System.Drawing.Point(9, 54);
            this.ddlHive.Name = "ddlHive";
            this.ddlHive.Size = new System.Drawing.Size(150, 21);
            this.ddlHive.TabIndex = 5;
            // 
            // txtKeyPath
            // 
            this.txtKeyPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtKeyPath.Location = new System.Drawing.Point(168, 54);
            this.txtKeyPath.Name = "txtKeyPath";
            this.txtKeyPath.Size = new System.Drawing.Size(522, 20);
            this.txtKeyPath.TabIndex = 7;
            this.txtKeyPath.KeyDown += new System.Windows.Forms.KeyEventHandler(this.onF3KeyDown);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowse.Location = new System.Drawing.Point(697, 52);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(37, 22);
            this.btnBrowse.TabIndex = 8;
            this.btnBrowse.Text = "...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // txtValueName
            // 
            this.txtValueName.Location = new System.Drawing.Point(9, 97);
            this.txtValueName.Name = "txtValueName";
            this.txtValueName.Size = new System.Drawing.Size(150, 20);
            this.txtValueName.TabIndex = 10;
            this.txtValueName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.onF3KeyDown);
            // 
            // ddlValueType
            // 
            this.ddlValueType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlValueType.FormattingEnabled = true;
            this.ddlValueType.Location = new System.Drawing.Point(168, 97);
            this.ddlValueType.Name = "ddlValueType";
            this.ddlValueType.Size = new System.Drawing.Size(211, 21);
            this.ddlValueType.TabIndex = 13;
            // 
            // lblValueName
            // 
            this.lblValueName.AutoSize = true;
            this.lblValueName.Location = new System.Drawing.Point(8, 80);
            this.lblValueName.Name = "lblValueName";
            this.lblValueName.Size = new System.Drawing.Size(63, 13);
            this.lblValueName.TabIndex = 9;
            this.lblValueName.Text = "Value name";
            // 
            // lblValueType
            // 
            this.lblValueType.AutoSize = true;
            this.lblValueType.Location = new System.Drawing.Point(167, 80);
            this.lblValueType.Name = "lblValueType";
            this.lblValueType.Size = new System.Drawing.Size(57, 13);
            this.lblValueType.TabIndex = 12;
            this.lblValueType.Text = "Value type";
            // 
            // chkDefaultName
            // 
            this.chkDefaultName.AutoSize = true;
            this.chkDefaultName.Location = new System.Drawing.Point(10, 120);
            this.chkDefaultName.Name = "chkDefaultName";
            this.chkDefaultName.Size = new System.Drawing.Size(89, 17);
            this.chkDefaultName.TabIndex = 11;
            this.chkDefaultName.Text = "Default name";
            this.chkDefaultName.UseVisualStyleBackColor = true;
            // 
            // txtValueData
            // 
            this.txtValueData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtValueData.Location = new System.Drawing.Point(90, 140);
            this.txtValueData.Name = "txtValueData";
            this.txtValueData.Size = new System.Drawing.Size(645, 20);
            this.txtValueData.TabIndex = 41;
            this.txtValueData.KeyDown += new System.Windows.Forms.KeyEventHandler(this.onF3KeyDown);
            // 
            // ddlValueDataMatchType
            // 
            this.ddlValueDataMatchType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlValueDataMatchType.FormattingEnabled = true;
            this.ddlValueDataMatchType.Location = new System.Drawing.Point(168, 16);
            this.ddlValueDataMatchType.Name = "ddlValueDataMatchType";
            this.ddlValueDataMatchType.Size = new System.Drawing.Size(213, 21);
            this.ddlValueDataMatchType.TabIndex = 3;
            // 
            // lblValueDataMatchType
            // 
            this.lblValueDataMatchType.AutoSize = true;
            this.lblValueDataMatchType.Location = new System.Drawing.Point(167, 2);
            this.lblValueDataMatchType.Name = "lblValueDataMatchType";
            this.lblValueDataMatchType.Size = new System.Drawing.Size(113, 13);
            this.lblValueDataMatchType.TabIndex = 2;
            this.lblValueDataMatchType.Text = "Value data match type";
            // 
            // lblReturnValueInMyVariable
            // 
            this.lblReturnValueInMyVariable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReturnValueInMyVariable.AutoSize = true;
            this.lblReturnValueInMyVariable.Location = new System.Drawing.Point(90, 164);
            this.lblReturnValueInMyVariable.Name = "lblReturnValueInMyVariable";
            this.lblReturnValueInMyVariable.Size = new System.Drawing.Size(150, 13);
            this.lblReturnValueInMyVariable.TabIndex = 16;
            this.lblReturnValueInMyVariable.Text = "Return value in %MyVariable%";
            // 
            // lblValueData
            // 
            this.lblValueData.AutoSize = true;
            this.lblValueData.Location = new System.Drawing.Point(8, 143);
            this.lblValueData.Name = "lblValueData";
            this.lblValueData.Size = new System.Drawing.Size(58, 13);
            this.lblValueData.TabIndex = 14;
            this.lblValueData.Text = "Value data";
            // 
            // cmbMaxOp
            // 
            this.cmbMaxOp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMaxOp.FormattingEnabled = true;
            this.cmbMaxOp.Items.AddRange(new object[] {
            "<=",
            "<"});
            this.cmbMaxOp.Location = new System.Drawing.Point(371, 3);
            this.cmbMaxOp.Name = "cmbMaxOp";
            this.cmbMaxOp.Size = new System.Drawing.Size(39, 21);
            this.cmbMaxOp.TabIndex = 20;
            // 
            // cmbMinOp
            // 
            this.cmbMinOp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMinOp.FormattingEnabled = true;
            this.cmbMinOp.Items.AddRange(new object[] {
            ">=",
            ">"});
            this.cmbMinOp.Location = new System.Drawing.Point(3, 3);
            this.cmbMinOp.Name = "cmbMinOp";
            this.cmbMinOp.Size = new System.Drawing.Size(39, 21);
            this.cmbMinOp.TabIndex = 18;
            // 
            // txtVarName
            // 
            this.txtVarName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtVarName.Location = new System.Drawing.Point(90, 140);
            this.txtVarName.Name = "txtVarName";
            this.txtVarName.Size = new System.Drawing.Size(646, 20);
            this.txtVarName.TabIndex = 15;
            this.txtVarName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.onF3KeyDown);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.cmbMinOp, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmbMaxOp, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.verMinUserControl, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.verMaxUserControl, 3, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 164);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(736, 28);
            this.tableLayoutPanel1.TabIndex = 17;
            // 
            // verMinUserControl
            // 
            this.verMinUserControl.BackColor = System.Drawing.SystemColors.Window;
            this.verMinUserControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.verMinUserControl.Location = new System.Drawing.Point(45, 3);
            this.verMinUserControl.Margin = new System.Windows.Forms.Padding(0, 3, 1, 3);
            this.verMinUserControl.Name = "verMinUserControl";
            this.verMinUserControl.Size = new System.Drawing.Size(196, 22);
            this.verMinUserControl.TabIndex = 19;
            // 
            // verMaxUserControl
            // 
            this.verMaxUserControl.BackColor = System.Drawing.SystemColors.Window;
            this.verMaxUserControl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.verMaxUserControl.Location = new System.Drawing.Point(413, 3);
            this.verMaxUserControl.Margin = new System.Windows.Forms.Padding(0, 3, 2, 3);
            this.verMaxUserControl.Name = "verMaxUserControl";
            this.verMaxUserControl.Size = new System.Drawing.Size(196, 22);
            this.verMaxUserControl.TabIndex = 21;
            // 
            // TargetRegistryMatchControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScroll = true;
            this.Controls.Add(this.lblValueData);
            this.Controls.Add(this.lblReturnValueInMyVariable);
            this.Controls.Add(this.ddlValueDataMatchType);
            this.Controls.Add(this.lblValueDataMatchType);
            this.Controls.Add(this.chkDefaultName);
            this.Controls.Add(this.txtValueName);
            this.Controls.Add(this.ddlValueType);
            this.Controls.Add(this.lblValueType);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtKeyPath);
            this.Controls.Add(this.ddlHive);
            this.Controls.Add(this.ddlMatchType);
            this.Controls.Add(this.lblKeyPath);
            this.Controls.Add(this.lblHive);
            this.Controls.Add(this.lblMatchType);
            this.Controls.Add(this.lblRegistryMatchDesc);
            this.Controls.Add(this.lblValueName);
            this.Controls.Add(this.txtVarName);
            this.Controls.Add(this.txtValueData);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "TargetRegistryMatchControl";
            this.Size = new System.Drawing.Size(740, 358);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
