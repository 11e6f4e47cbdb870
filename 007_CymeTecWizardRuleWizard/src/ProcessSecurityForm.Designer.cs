namespace CymeTec.Wizard.RuleWizard
{
    partial class ProcessSecurityForm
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
            this.processSecurityGrpBx = new System.Windows.Forms.GroupBox();
            this.processSecurityListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.processSecurityGrpBx.SuspendLayout();
            this.SuspendLayout();
            // 
            // processSecurityGrpBx
            // 
            this.processSecurityGrpBx.Controls.Add(this.processSecurityListView);
            this.processSecurityGrpBx.Location = new System.Drawing.Point(12, 12);
            this.processSecurityGrpBx.Name = "processSecurityGrpBx";
            this.processSecurityGrpBx.Size = new System.Drawing.Size(342, 296);
            this.processSecurityGrpBx.TabIndex = 0;
            this.processSecurityGrpBx.TabStop = false;
            this.processSecurityGrpBx.Text = "Process Security Group Box";
            // 
            // processSecurityListView
            // 
            this.processSecurityListView.CheckBoxes = true;
            this.processSecurityListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.processSecurityListView.FullRowSelect = true;
            this.processSecurityListView.Location = new System.Drawing.Point(6, 19);
            this.processSecurityListView.Name = "processSecurityListView";
            this.processSecurityListView.Size = new System.Drawing.Size(330, 271);
            this.processSecurityListView.TabIndex = 0;
            this.processSecurityListView.UseCompatibleStateImageBehavior = false;
            this.processSecurityListView.View = System.Windows.Forms.View.Details;
            this.processSecurityListView.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.ProcessSecurityListView_ItemCheck);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Flags";
            this.columnHeader1.Width = 325;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(199, 314);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(280, 314);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // ProcessSecurityForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(366, 349);
            this.ControlBox = false;
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.processSecurityGrpBx);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProcessSecurityForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Process Security";
            this.processSecurityGrpBx.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox processSecurityGrpBx;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.ListView processSecurityListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
    }
}
