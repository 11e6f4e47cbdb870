namespace CymeTec.Wizard.RuleWizard
{
    partial class PermissionsControl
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.TrusteeAddButton = new System.Windows.Forms.Button();
            this.SecurityGroupPanel = new System.Windows.Forms.Panel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.TrusteeChangeButton = new System.Windows.Forms.Button();
            this.TrusteeRemoveButton = new System.Windows.Forms.Button();
            this.securityGroupListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.PermCntrInfo1Label = new System.Windows.Forms.Label();
            this.PermCntrInfo2Label = new System.Windows.Forms.Label();
            this.PermissionsPanel = new System.Windows.Forms.Panel();
            this.SecurityGroupPanel.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.PermissionsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // TrusteeAddButton
            // 
            this.TrusteeAddButton.AutoSize = true;
            this.TrusteeAddButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.TrusteeAddButton.Location = new System.Drawing.Point( 122, 3 );
            this.TrusteeAddButton.Name = "TrusteeAddButton";
            this.TrusteeAddButton.Size = new System.Drawing.Size( 90, 23 );
            this.TrusteeAddButton.TabIndex = 1;
            this.TrusteeAddButton.Text = "Add...";
            this.TrusteeAddButton.UseVisualStyleBackColor = true;
            this.TrusteeAddButton.Click += new System.EventHandler( this.TrusteeAddButton_Click );
            // 
            // SecurityGroupPanel
            // 
            this.SecurityGroupPanel.AutoSize = true;
            this.SecurityGroupPanel.Controls.Add( this.flowLayoutPanel2 );
            this.SecurityGroupPanel.Controls.Add( this.securityGroupListView );
            this.SecurityGroupPanel.Location = new System.Drawing.Point( 3, 67 );
            this.SecurityGroupPanel.Margin = new System.Windows.Forms.Padding( 3, 0, 3, 3 );
            this.SecurityGroupPanel.Name = "SecurityGroupPanel";
            this.SecurityGroupPanel.Size = new System.Drawing.Size( 449, 191 );
            this.SecurityGroupPanel.TabIndex = 3;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.Controls.Add( this.TrusteeChangeButton );
            this.flowLayoutPanel2.Controls.Add( this.TrusteeRemoveButton );
            this.flowLayoutPanel2.Controls.Add( this.TrusteeAddButton );
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel2.Location = new System.Drawing.Point( 0, 160 );
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding( 3, 2, 0, 2 );
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size( 404, 29 );
            this.flowLayoutPanel2.TabIndex = 1;
            // 
            // TrusteeChangeButton
            // 
            this.TrusteeChangeButton.AutoSize = true;
            this.TrusteeChangeButton.Location = new System.Drawing.Point( 314, 3 );
            this.TrusteeChangeButton.Margin = new System.Windows.Forms.Padding( 3, 3, 0, 3 );
            this.TrusteeChangeButton.Name = "TrusteeChangeButton";
            this.TrusteeChangeButton.Size = new System.Drawing.Size( 90, 23 );
            this.TrusteeChangeButton.TabIndex = 3;
            this.TrusteeChangeButton.Text = "Change";
            this.TrusteeChangeButton.UseVisualStyleBackColor = true;
            this.TrusteeChangeButton.Click += new System.EventHandler( this.TrusteeChangeButton_Click );
            // 
            // TrusteeRemoveButton
            // 
            this.TrusteeRemoveButton.AutoSize = true;
            this.TrusteeRemoveButton.Location = new System.Drawing.Point( 218, 3 );
            this.TrusteeRemoveButton.Name = "TrusteeRemoveButton";
            this.TrusteeRemoveButton.Size = new System.Drawing.Size( 90, 23 );
            this.TrusteeRemoveButton.TabIndex = 2;
            this.TrusteeRemoveButton.Text = "Remove";
            this.TrusteeRemoveButton.UseVisualStyleBackColor = true;
            this.TrusteeRemoveButton.Click += new System.EventHandler( this.TrusteeRemoveButton_Click );
            // 
            // securityGroupListView
            // 
            this.securityGroupListView.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3} );
            this.securityGroupListView.FullRowSelect = true;
            this.securityGroupListView.Location = new System.Drawing.Point( 3, 0 );
            this.securityGroupListView.Name = "securityGroupListView";
            this.securityGroupListView.ShowItemToolTips = true;
            this.securityGroupListView.Size = new System.Drawing.Size( 401, 157 );
            this.securityGroupListView.TabIndex = 0;
            this.securityGroupListView.UseCompatibleStateImageBehavior = false;
            this.securityGroupListView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Security Group";
            this.columnHeader1.Width = 250;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Action";
            this.columnHeader2.Width = 85;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "SID";
            this.columnHeader3.Width = 125;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add( this.PermCntrInfo1Label );
            this.flowLayoutPanel1.Controls.Add( this.PermCntrInfo2Label );
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point( 3, 3 );
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding( 3, 0, 3, 3 );
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size( 446, 61 );
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // PermCntrInfo1Label
            // 
            this.PermCntrInfo1Label.AutoSize = true;
            this.PermCntrInfo1Label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PermCntrInfo1Label.Location = new System.Drawing.Point( 3, 3 );
            this.PermCntrInfo1Label.Margin = new System.Windows.Forms.Padding( 3 );
            this.PermCntrInfo1Label.Name = "PermCntrInfo1Label";
            this.PermCntrInfo1Label.Size = new System.Drawing.Size( 154, 13 );
            this.PermCntrInfo1Label.TabIndex = 0;
            this.PermCntrInfo1Label.Text = "Permissions Control Info1 Label";
            // 
            // PermCntrInfo2Label
            // 
            this.PermCntrInfo2Label.AutoSize = true;
            this.PermCntrInfo2Label.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.PermCntrInfo2Label.Location = new System.Drawing.Point( 3, 22 );
            this.PermCntrInfo2Label.Margin = new System.Windows.Forms.Padding( 3 );
            this.PermCntrInfo2Label.MaximumSize = new System.Drawing.Size( 430, 0 );
            this.PermCntrInfo2Label.Name = "PermCntrInfo2Label";
            this.PermCntrInfo2Label.Size = new System.Drawing.Size( 154, 13 );
            this.PermCntrInfo2Label.TabIndex = 1;
            this.PermCntrInfo2Label.Text = "Permissions Control Info2 Label";
            // 
            // PermissionsPanel
            // 
            this.PermissionsPanel.Controls.Add( this.flowLayoutPanel1 );
            this.PermissionsPanel.Location = new System.Drawing.Point( 0, 1 );
            this.PermissionsPanel.Margin = new System.Windows.Forms.Padding( 3, 0, 3, 3 );
            this.PermissionsPanel.Name = "PermissionsPanel";
            this.PermissionsPanel.Size = new System.Drawing.Size( 452, 66 );
            this.PermissionsPanel.TabIndex = 0;
            // 
            // PermissionsControl
            // 
            this.AutoSize = true;
            this.Controls.Add( this.SecurityGroupPanel );
            this.Controls.Add( this.PermissionsPanel );
            this.Name = "PermissionsControl";
            this.Size = new System.Drawing.Size( 457, 254 );
            this.SecurityGroupPanel.ResumeLayout( false );
            this.SecurityGroupPanel.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout( false );
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout( false );
            this.flowLayoutPanel1.PerformLayout();
            this.PermissionsPanel.ResumeLayout( false );
            this.ResumeLayout( false );
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Button TrusteeAddButton;
        private System.Windows.Forms.Panel SecurityGroupPanel;
        private System.Windows.Forms.ListView securityGroupListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label PermCntrInfo1Label;
        private System.Windows.Forms.Label PermCntrInfo2Label;
        private System.Windows.Forms.Panel PermissionsPanel;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Button TrusteeRemoveButton;
        private System.Windows.Forms.Button TrusteeChangeButton;
    }
}
