namespace CymeTec.PBReports
{
    partial class ReportForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cmboComputers = new System.Windows.Forms.ComboBox();
            this.btnCreateReport = new System.Windows.Forms.Button();
            this.btnDone = new System.Windows.Forms.Button();
            this.lblComputerSelection = new System.Windows.Forms.Label();
            this.rbLocalUsers = new System.Windows.Forms.RadioButton();
            this.rbApplicationReports = new System.Windows.Forms.RadioButton();
            this.grpBxReportSelect = new System.Windows.Forms.GroupBox();
            this.textBoxReportName = new System.Windows.Forms.TextBox();
            this.labelReportName = new System.Windows.Forms.Label();
            this.grpBxReportSelect.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmboComputers
            // 
            this.cmboComputers.FormattingEnabled = true;
            this.cmboComputers.Location = new System.Drawing.Point(26, 127);
            this.cmboComputers.Name = "cmboComputers";
            this.cmboComputers.Size = new System.Drawing.Size(202, 21);
            this.cmboComputers.TabIndex = 0;
            // 
            // btnCreateReport
            // 
            this.btnCreateReport.Location = new System.Drawing.Point(78, 158);
            this.btnCreateReport.Name = "btnCreateReport";
            this.btnCreateReport.Size = new System.Drawing.Size(85, 23);
            this.btnCreateReport.TabIndex = 55;
            this.btnCreateReport.Text = "Create Report";
            this.btnCreateReport.UseVisualStyleBackColor = true;
            this.btnCreateReport.Click += new System.EventHandler(this.btnCreateReport_Click);
            // 
            // btnDone
            // 
            this.btnDone.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnDone.Location = new System.Drawing.Point(167, 158);
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(80, 23);
            this.btnDone.TabIndex = 56;
            this.btnDone.Text = "Done";
            this.btnDone.UseVisualStyleBackColor = true;
            // 
            // lblComputerSelection
            // 
            this.lblComputerSelection.AutoSize = true;
            this.lblComputerSelection.Location = new System.Drawing.Point(60, 111);
            this.lblComputerSelection.Name = "lblComputerSelection";
            this.lblComputerSelection.Size = new System.Drawing.Size(135, 13);
            this.lblComputerSelection.TabIndex = 57;
            this.lblComputerSelection.Text = "Select Computer for Report";
            // 
            // rbLocalUsers
            // 
            this.rbLocalUsers.AutoSize = true;
            this.rbLocalUsers.Location = new System.Drawing.Point(14, 25);
            this.rbLocalUsers.Name = "rbLocalUsers";
            this.rbLocalUsers.Size = new System.Drawing.Size(116, 17);
            this.rbLocalUsers.TabIndex = 58;
            this.rbLocalUsers.TabStop = true;
            this.rbLocalUsers.Text = "Local User Reports";
            this.rbLocalUsers.UseVisualStyleBackColor = true;
            this.rbLocalUsers.CheckedChanged += new System.EventHandler(this.rbLocalUsers_CheckedChanged);
            // 
            // rbApplicationReports
            // 
            this.rbApplicationReports.AutoSize = true;
            this.rbApplicationReports.Location = new System.Drawing.Point(14, 57);
            this.rbApplicationReports.Name = "rbApplicationReports";
            this.rbApplicationReports.Size = new System.Drawing.Size(117, 17);
            this.rbApplicationReports.TabIndex = 59;
            this.rbApplicationReports.TabStop = true;
            this.rbApplicationReports.Text = "Application Reports";
            this.rbApplicationReports.UseVisualStyleBackColor = true;
            this.rbApplicationReports.CheckedChanged += new System.EventHandler(this.rbApplicationReports_CheckedChanged);
            // 
            // grpBxReportSelect
            // 
            this.grpBxReportSelect.Controls.Add(this.rbApplicationReports);
            this.grpBxReportSelect.Controls.Add(this.rbLocalUsers);
            this.grpBxReportSelect.Location = new System.Drawing.Point(10, 12);
            this.grpBxReportSelect.Name = "grpBxReportSelect";
            this.grpBxReportSelect.Size = new System.Drawing.Size(235, 90);
            this.grpBxReportSelect.TabIndex = 60;
            this.grpBxReportSelect.TabStop = false;
            this.grpBxReportSelect.Text = "Select Report Type";
            // 
            // textBoxReportName
            // 
            this.textBoxReportName.Location = new System.Drawing.Point(12, 127);
            this.textBoxReportName.Name = "textBoxReportName";
            this.textBoxReportName.Size = new System.Drawing.Size(235, 20);
            this.textBoxReportName.TabIndex = 61;
            // 
            // labelReportName
            // 
            this.labelReportName.AutoSize = true;
            this.labelReportName.Location = new System.Drawing.Point(75, 111);
            this.labelReportName.Name = "labelReportName";
            this.labelReportName.Size = new System.Drawing.Size(98, 13);
            this.labelReportName.TabIndex = 62;
            this.labelReportName.Text = "Enter Report Name";
            // 
            // ReportForm
            // 
            this.AcceptButton = this.btnCreateReport;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(255, 190);
            this.Controls.Add(this.labelReportName);
            this.Controls.Add(this.textBoxReportName);
            this.Controls.Add(this.grpBxReportSelect);
            this.Controls.Add(this.lblComputerSelection);
            this.Controls.Add(this.btnDone);
            this.Controls.Add(this.btnCreateReport);
            this.Controls.Add(this.cmboComputers);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Create Report";
            this.grpBxReportSelect.ResumeLayout(false);
            this.grpBxReportSelect.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.ComboBox cmboComputers;
        private System.Windows.Forms.Button btnCreateReport;
        private System.Windows.Forms.Button btnDone;
        private System.Windows.Forms.Label lblComputerSelection;
        private System.Windows.Forms.RadioButton rbLocalUsers;
        private System.Windows.Forms.RadioButton rbApplicationReports;
        private System.Windows.Forms.GroupBox grpBxReportSelect;
        private System.Windows.Forms.TextBox textBoxReportName;
        private System.Windows.Forms.Label labelReportName;
    }
}
