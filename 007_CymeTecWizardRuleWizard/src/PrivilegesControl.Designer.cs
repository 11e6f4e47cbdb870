namespace CymeTec.Wizard.RuleWizard
{
    partial class PrivilegesControl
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.grantButton = new System.Windows.Forms.Button();
            this.securityGroupPanel = new System.Windows.Forms.Panel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.deselectButton = new System.Windows.Forms.Button();
            this.denyButton = new System.Windows.Forms.Button();
            this.privilegesListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.privilegesCntrInfo1Label = new System.Windows.Forms.Label();
            this.removePrivilegesBeforeChkBx = new System.Windows.Forms.CheckBox();
            this.enableGrantedPrivilegesChkBx = new System.Windows.Forms.CheckBox();
            this.privilegesPanel = new System.Windows.Forms.Panel();
            this.securityGroupPanel.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.privilegesPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // grantButton
            // 
            this.grantButton.AutoSize = true;
            this.grantButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.grantButton.Location = new System.Drawing.Point(131, 3);
            this.grantButton.Name = "grantButton";
            this.grantButton.Size = new System.Drawing.Size(90, 23);
            this.grantButton.TabIndex = 1;
            this.grantButton.Text = "Grant";
            this.grantButton.UseVisualStyleBackColor = true;
            this.grantButton.Click += new System.EventHandler(this.GrantButton_Click);
            // 
            // securityGroupPanel
            // 
            this.securityGroupPanel.Controls.Add(this.flowLayoutPanel2);
            this.securityGroupPanel.Controls.Add(this.privilegesListView);
            this.securityGroupPanel.Location = new System.Drawing.Point(3, 77);
            this.securityGroupPanel.Name = "securityGroupPanel";
            this.securityGroupPanel.Size = new System.Drawing.Size(465, 180);
            this.securityGroupPanel.TabIndex = 3;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.Controls.Add(this.deselectButton);
            this.flowLayoutPanel2.Controls.Add(this.denyButton);
            this.flowLayoutPanel2.Controls.Add(this.grantButton);
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 149);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(3, 2, 0, 2);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(416, 29);
            this.flowLayoutPanel2.TabIndex = 1;
            // 
            // deselectButton
            // 
            this.deselectButton.AutoSize = true;
            this.deselectButton.Location = new System.Drawing.Point(323, 3);
            this.deselectButton.Name = "deselectButton";
            this.deselectButton.Size = new System.Drawing.Size(90, 23);
            this.deselectButton.TabIndex = 3;
            this.deselectButton.Text = "Deselect";
            this.deselectButton.UseVisualStyleBackColor = true;
            this.deselectButton.Click += new System.EventHandler(this.DeselectButton_Click);
            // 
            // denyButton
            // 
            this.denyButton.AutoSize = true;
            this.denyButton.Location = new System.Drawing.Point(227, 3);
            this.denyButton.Name = "denyButton";
            this.denyButton.Size = new System.Drawing.Size(90, 23);
            this.denyButton.TabIndex = 2;
            this.denyButton.Text = "Deny";
            this.denyButton.UseVisualStyleBackColor = true;
            this.denyButton.Click += new System.EventHandler(this.DenyButton_Click);
            // 
            // privilegesListView
            // 
            this.privilegesListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.privilegesListView.FullRowSelect = true;
            this.privilegesListView.Location = new System.Drawing.Point(3, 0);
            this.privilegesListView.Name = "privilegesListView";
            this.privilegesListView.ShowItemToolTips = true;
            this.privilegesListView.Size = new System.Drawing.Size(408, 147);
            this.privilegesListView.TabIndex = 0;
            this.privilegesListView.UseCompatibleStateImageBehavior = false;
            this.privilegesListView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Privilege";
            this.columnHeader1.Width = 350;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Action";
            this.columnHeader2.Width = 86;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.privilegesCntrInfo1Label);
            this.flowLayoutPanel1.Controls.Add(this.removePrivilegesBeforeChkBx);
            this.flowLayoutPanel1.Controls.Add(this.enableGrantedPrivilegesChkBx);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(461, 72);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // privilegesCntrInfo1Label
            // 
            this.privilegesCntrInfo1Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.privilegesCntrInfo1Label.AutoSize = true;
            this.privilegesCntrInfo1Label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.privilegesCntrInfo1Label.Location = new System.Drawing.Point(3, 3);
            this.privilegesCntrInfo1Label.Margin = new System.Windows.Forms.Padding(3);
            this.privilegesCntrInfo1Label.Name = "privilegesCntrInfo1Label";
            this.privilegesCntrInfo1Label.Size = new System.Drawing.Size(185, 13);
            this.privilegesCntrInfo1Label.TabIndex = 0;
            this.privilegesCntrInfo1Label.Text = "Privileges Control Info1 Label";
            // 
            // removePrivilegesBeforeChkBx
            // 
            this.removePrivilegesBeforeChkBx.AutoSize = true;
            this.removePrivilegesBeforeChkBx.Location = new System.Drawing.Point(3, 22);
            this.removePrivilegesBeforeChkBx.Name = "removePrivilegesBeforeChkBx";
            this.removePrivilegesBeforeChkBx.Size = new System.Drawing.Size(185, 17);
            this.removePrivilegesBeforeChkBx.TabIndex = 1;
            this.removePrivilegesBeforeChkBx.Text = "Remove Privileges Before Chk Bx";
            this.removePrivilegesBeforeChkBx.UseVisualStyleBackColor = true;
            // 
            // enableGrantedPrivilegesChkBx
            // 
            this.enableGrantedPrivilegesChkBx.AutoSize = true;
            this.enableGrantedPrivilegesChkBx.Location = new System.Drawing.Point(3, 45);
            this.enableGrantedPrivilegesChkBx.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.enableGrantedPrivilegesChkBx.Name = "enableGrantedPrivilegesChkBx";
            this.enableGrantedPrivilegesChkBx.Size = new System.Drawing.Size(185, 17);
            this.enableGrantedPrivilegesChkBx.TabIndex = 2;
            this.enableGrantedPrivilegesChkBx.Text = "Enable Granted Privileges Chk Bx";
            this.enableGrantedPrivilegesChkBx.UseVisualStyleBackColor = true;
            // 
            // privilegesPanel
            // 
            this.privilegesPanel.Controls.Add(this.flowLayoutPanel1);
            this.privilegesPanel.Location = new System.Drawing.Point(0, 0);
            this.privilegesPanel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.privilegesPanel.Name = "privilegesPanel";
            this.privilegesPanel.Size = new System.Drawing.Size(465, 76);
            this.privilegesPanel.TabIndex = 0;
            // 
            // PrivilegesControl
            // 
            this.Controls.Add(this.securityGroupPanel);
            this.Controls.Add(this.privilegesPanel);
            this.Name = "PrivilegesControl";
            this.Size = new System.Drawing.Size(475, 258);
            this.securityGroupPanel.ResumeLayout(false);
            this.securityGroupPanel.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.privilegesPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Button grantButton;
        private System.Windows.Forms.Panel securityGroupPanel;
        private System.Windows.Forms.ListView privilegesListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label privilegesCntrInfo1Label;
        private System.Windows.Forms.Panel privilegesPanel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Button denyButton;
        private System.Windows.Forms.Button deselectButton;
        private System.Windows.Forms.CheckBox removePrivilegesBeforeChkBx;
        private System.Windows.Forms.CheckBox enableGrantedPrivilegesChkBx;
    }
}
