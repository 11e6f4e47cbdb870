namespace CymeTec.Wizard.RuleWizard
{
    partial class SelectProcessForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.selectProcessGrpBx = new System.Windows.Forms.GroupBox();
            this.selectProcessListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.selectProcessGrpBx.SuspendLayout();
            this.SuspendLayout();
            // 
            // selectProcessGrpBx
            // 
            this.selectProcessGrpBx.Controls.Add(this.selectProcessListView);
            this.selectProcessGrpBx.Location = new System.Drawing.Point(12, 12);
            this.selectProcessGrpBx.Name = "selectProcessGrpBx";
            this.selectProcessGrpBx.Size = new System.Drawing.Size(521, 296);
            this.selectProcessGrpBx.TabIndex = 0;
            this.selectProcessGrpBx.TabStop = false;
            this.selectProcessGrpBx.Text = "Select Process Group Box";
            // 
            // selectProcessListView
            // 
            this.selectProcessListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.selectProcessListView.FullRowSelect = true;
            this.selectProcessListView.Location = new System.Drawing.Point(6, 19);
            this.selectProcessListView.MultiSelect = false;
            this.selectProcessListView.Name = "selectProcessListView";
            this.selectProcessListView.Size = new System.Drawing.Size(509, 271);
            this.selectProcessListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.selectProcessListView.TabIndex = 0;
            this.selectProcessListView.UseCompatibleStateImageBehavior = false;
            this.selectProcessListView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Filename";
            this.columnHeader1.Width = 180;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Path";
            this.columnHeader2.Width = 350;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(337, 314);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(95, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "Select";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(438, 314);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(95, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // SelectProcessForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(545, 349);
            this.ControlBox = false;
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.selectProcessGrpBx);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectProcessForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select a Process";
            this.selectProcessGrpBx.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox selectProcessGrpBx;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.ListView selectProcessListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
    }
}
