namespace CymeTec.Wizard.RuleWizard
{
    partial class SelectTemplateForm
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
            this.selectTemplateGrpBx = new System.Windows.Forms.GroupBox();
            this.selectTemplateTreeView = new System.Windows.Forms.TreeView();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.selectTemplateGrpBx.SuspendLayout();
            this.SuspendLayout();
            // 
            // selectTemplateGrpBx
            // 
            this.selectTemplateGrpBx.Controls.Add(this.selectTemplateTreeView);
            this.selectTemplateGrpBx.Location = new System.Drawing.Point(12, 12);
            this.selectTemplateGrpBx.Name = "selectTemplateGrpBx";
            this.selectTemplateGrpBx.Size = new System.Drawing.Size(521, 296);
            this.selectTemplateGrpBx.TabIndex = 0;
            this.selectTemplateGrpBx.TabStop = false;
            this.selectTemplateGrpBx.Text = "Select Template Group Box";
            // 
            // selectTemplateTreeView
            // 
            this.selectTemplateTreeView.Location = new System.Drawing.Point(7, 19);
            this.selectTemplateTreeView.Name = "selectTemplateTreeView";
            this.selectTemplateTreeView.ShowNodeToolTips = true;
            this.selectTemplateTreeView.Size = new System.Drawing.Size(508, 267);
            this.selectTemplateTreeView.TabIndex = 1;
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
            this.okButton.Click += new System.EventHandler(this.OkButton_Click);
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
            // SelectTemplateForm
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
            this.Controls.Add(this.selectTemplateGrpBx);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectTemplateForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Select a Command Line";
            this.selectTemplateGrpBx.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox selectTemplateGrpBx;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.TreeView selectTemplateTreeView;
    }
}
