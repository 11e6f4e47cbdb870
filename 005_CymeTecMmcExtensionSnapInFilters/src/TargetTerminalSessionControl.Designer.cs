namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Forms;

    public partial class TargetTerminalSessionControl
    {
        private IContainer components = null;
        private Label label3;
        private Label lblParameter;
        private Label lblType;
        public ComboBox ddlType;
        public ComboBox ddlParameter;
        public TextBox txtValue;
        public IPAddressControlLib.IPAddressControl ipMin;
        public IPAddressControlLib.IPAddressControl ipMax;
        public Label lblAnd;
        public Label lblBetween;
        public Label lblValue;

        [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", 
         MessageId = "components", Justification = "managed in form")]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label3 = new System.Windows.Forms.Label();
            this.ddlType = new System.Windows.Forms.ComboBox();
            this.ddlParameter = new System.Windows.Forms.ComboBox();
            this.lblParameter = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.lblValue = new System.Windows.Forms.Label();
            this.ipMin = new IPAddressControlLib.IPAddressControl();
            this.ipMax = new IPAddressControlLib.IPAddressControl();
            this.lblAnd = new System.Windows.Forms.Label();
            this.lblBetween = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                 (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Location = new System.Drawing.Point(4, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(736, 47);
            this.label3.TabIndex = 13;
            this.label3.Text =
                "This filter allows targeting computers by information about terminal sessions (TS) running on those computer" +
                "s.";
            // 
            // ddlType
            // 
            this.ddlType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlType.FormattingEnabled = true;
            this.ddlType.Location = new System.Drawing.Point(93, 6);
            this.ddlType.Name = "ddlType";
            this.ddlType.Size = new System.Drawing.Size(244, 21);
            this.ddlType.TabIndex = 1;
            // 
            // ddlParameter
            // 
            this.ddlParameter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlParameter.FormattingEnabled = true;
            this.ddlParameter.Location = new System.Drawing.Point(93, 36);
            this.ddlParameter.Name = "ddlParameter";
            this.ddlParameter.Size = new System.Drawing.Size(244, 21);
            this.ddlParameter.TabIndex = 2;
            // 
            // lblParameter
            // 
            this.lblParameter.AutoSize = true;
            this.lblParameter.Location = new System.Drawing.Point(3, 39);
            this.lblParameter.Name = "lblParameter";
            this.lblParameter.Size = new System.Drawing.Size(55, 13);
            this.lblParameter.TabIndex = 12;
            this.lblParameter.Text = "Parameter";
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(3, 9);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(84, 13);
            this.lblType.TabIndex = 14;
            this.lblType.Text = "Type or protocol";
            // 
            // txtValue
            // 
            this.txtValue.Anchor =
                ((System.Windows.Forms.AnchorStyles)
                 (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtValue.Location = new System.Drawing.Point(93, 66);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(534, 20);
            this.txtValue.TabIndex = 11;
            this.txtValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.onF3KeyDown);
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.Location = new System.Drawing.Point(3, 69);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(84, 13);
            this.lblValue.TabIndex = 15;
            this.lblValue.Text = "Parameter value";
            // 
            // ipMin
            // 
            this.ipMin.AllowInternalTab = true;
            this.ipMin.AutoHeight = true;
            this.ipMin.BackColor = System.Drawing.SystemColors.Window;
            this.ipMin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipMin.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipMin.Location = new System.Drawing.Point(63, 67);
            this.ipMin.MinimumSize = new System.Drawing.Size(87, 20);
            this.ipMin.Name = "ipMin";
            this.ipMin.ReadOnly = false;
            this.ipMin.Size = new System.Drawing.Size(158, 20);
            this.ipMin.TabIndex = 3;
            this.ipMin.Text = "...";
            // 
            // ipMax
            // 
            this.ipMax.AllowInternalTab = true;
            this.ipMax.AutoHeight = true;
            this.ipMax.BackColor = System.Drawing.SystemColors.Window;
            this.ipMax.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ipMax.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.ipMax.Location = new System.Drawing.Point(254, 67);
            this.ipMax.MinimumSize = new System.Drawing.Size(87, 20);
            this.ipMax.Name = "ipMax";
            this.ipMax.ReadOnly = false;
            this.ipMax.Size = new System.Drawing.Size(158, 20);
            this.ipMax.TabIndex = 7;
            this.ipMax.Text = "...";
            // 
            // lblAnd
            // 
            this.lblAnd.AutoSize = true;
            this.lblAnd.Location = new System.Drawing.Point(225, 70);
            this.lblAnd.Name = "lblAnd";
            this.lblAnd.Size = new System.Drawing.Size(26, 13);
            this.lblAnd.TabIndex = 16;
            this.lblAnd.Text = "And";
            // 
            // lblBetween
            // 
            this.lblBetween.AutoSize = true;
            this.lblBetween.Location = new System.Drawing.Point(3, 70);
            this.lblBetween.Name = "lblBetween";
            this.lblBetween.Size = new System.Drawing.Size(49, 13);
            this.lblBetween.TabIndex = 17;
            this.lblBetween.Text = "Between";
            // 
            // TargetTerminalSessionControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Controls.Add(this.ipMin);
            this.Controls.Add(this.ipMax);
            this.Controls.Add(this.lblAnd);
            this.Controls.Add(this.lblBetween);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.ddlParameter);
            this.Controls.Add(this.ddlType);
            this.Controls.Add(this.lblParameter);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblValue);
            this.Name = "TargetTerminalSessionControl";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
