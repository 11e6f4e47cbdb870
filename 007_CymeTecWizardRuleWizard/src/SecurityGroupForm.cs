using System;
using System.Security.Principal;
using System.Windows.Forms;

namespace CymeTec.Wizard.RuleWizard
{
    /// <summary>
    /// Names a security group, its SID and whether the rule adds it to or removes it from the
    /// token. The group is typed or picked from the directory; a new form holds the default
    /// permission, Everyone added.
    /// </summary>
    public class SecurityGroupForm : Form
    {
        private const string EveryoneName = "Everyone";
        private const string EveryoneSid = "S-1-1-0";

        public SecurityGroupForm()
        {
            InitializeComponent();

            this.Text = Properties.Resources.SecurityGroupFormTitle;
            securityGroupGrpBx.Text = Properties.Resources.SecurityGroupGrpBx;
            typeToAddLabel.Text = Properties.Resources.TypeToAddLabel;
            actionLabel.Text = Properties.Resources.ActionLabel;
            browseButton.Text = Properties.Resources.PathRuleBrowseButton;
            okButton.Text = Properties.Resources.OKButton;
            cancelButton.Text = Properties.Resources.CancelButton;

            // The combo's order is the enum's order, so the index is the action.
            actionComboBox.Items.Add(Properties.Resources.ActionComboBoxAddText);
            actionComboBox.Items.Add(Properties.Resources.ActionComboBoxRemoveText);

            SecurityGroupName = EveryoneName;
            SecurityGroupSid = EveryoneSid;
            SecurityGroupActionEnum = SecurityGroupActionEnum.Add;
        }

        public string SecurityGroupName
        {
            get { return nameTextBox.Text; }
            set { nameTextBox.Text = value; }
        }

        public string SecurityGroupSid
        {
            get { return sidTextBox.Text; }
            set { sidTextBox.Text = value; }
        }

        public SecurityGroupActionEnum SecurityGroupActionEnum
        {
            get { return (SecurityGroupActionEnum)actionComboBox.SelectedIndex; }
            set { actionComboBox.SelectedIndex = (int)value; }
        }

        /// <summary>
        /// Picks one user, group or well-known account from the directory and takes its name and
        /// objectSid.
        /// </summary>
        private void BrowseButton_Click(object sender, EventArgs e)
        {
            try
            {
                using (BrowseDSObjectsDialog dialog = new BrowseDSObjectsDialog())
                {
                    if (dialog.ShowPickUserDialog(this, false) == DialogResult.OK &&
                        dialog.GetSelectedNames().Length > 0)
                    {
                        SecurityGroupName = dialog.GetSelectedNames()[0];
                        byte[] sid = dialog.GetSelectedObjectSids()[0];
                        if (sid != null)
                        {
                            SecurityGroupSid = new SecurityIdentifier(sid, 0).Value;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Utilities.ShowMessageBoxWithOptions(this, ex.Message, Properties.Resources.ErrorMessageBoxCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Fields_TextChanged(object sender, EventArgs e)
        {
            okButton.Enabled = nameTextBox.Text.Trim().Length > 0 && sidTextBox.Text.Trim().Length > 0;
        }

        private System.ComponentModel.IContainer components;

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
            this.securityGroupGrpBx = new System.Windows.Forms.GroupBox();
            this.typeToAddLabel = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.browseButton = new System.Windows.Forms.Button();
            this.sidLabel = new System.Windows.Forms.Label();
            this.sidTextBox = new System.Windows.Forms.TextBox();
            this.actionLabel = new System.Windows.Forms.Label();
            this.actionComboBox = new System.Windows.Forms.ComboBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.securityGroupGrpBx.SuspendLayout();
            this.SuspendLayout();
            // 
            // securityGroupGrpBx
            // 
            this.securityGroupGrpBx.Controls.Add(this.typeToAddLabel);
            this.securityGroupGrpBx.Controls.Add(this.nameTextBox);
            this.securityGroupGrpBx.Controls.Add(this.browseButton);
            this.securityGroupGrpBx.Controls.Add(this.sidLabel);
            this.securityGroupGrpBx.Controls.Add(this.sidTextBox);
            this.securityGroupGrpBx.Controls.Add(this.actionLabel);
            this.securityGroupGrpBx.Controls.Add(this.actionComboBox);
            this.securityGroupGrpBx.Location = new System.Drawing.Point(12, 12);
            this.securityGroupGrpBx.Name = "securityGroupGrpBx";
            this.securityGroupGrpBx.Size = new System.Drawing.Size(400, 165);
            this.securityGroupGrpBx.TabIndex = 0;
            this.securityGroupGrpBx.TabStop = false;
            // 
            // typeToAddLabel
            // 
            this.typeToAddLabel.AutoSize = true;
            this.typeToAddLabel.Location = new System.Drawing.Point(6, 22);
            this.typeToAddLabel.Name = "typeToAddLabel";
            this.typeToAddLabel.TabIndex = 0;
            // 
            // nameTextBox
            // 
            this.nameTextBox.Location = new System.Drawing.Point(9, 40);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(280, 20);
            this.nameTextBox.TabIndex = 1;
            this.nameTextBox.TextChanged += new System.EventHandler(this.Fields_TextChanged);
            // 
            // browseButton
            // 
            this.browseButton.Location = new System.Drawing.Point(297, 38);
            this.browseButton.Name = "browseButton";
            this.browseButton.Size = new System.Drawing.Size(95, 23);
            this.browseButton.TabIndex = 2;
            this.browseButton.UseVisualStyleBackColor = true;
            this.browseButton.Click += new System.EventHandler(this.BrowseButton_Click);
            // 
            // sidLabel
            // 
            this.sidLabel.AutoSize = true;
            this.sidLabel.Location = new System.Drawing.Point(6, 68);
            this.sidLabel.Name = "sidLabel";
            this.sidLabel.TabIndex = 3;
            this.sidLabel.Text = "SID:";
            // 
            // sidTextBox
            // 
            this.sidTextBox.Location = new System.Drawing.Point(9, 86);
            this.sidTextBox.Name = "sidTextBox";
            this.sidTextBox.Size = new System.Drawing.Size(280, 20);
            this.sidTextBox.TabIndex = 4;
            this.sidTextBox.TextChanged += new System.EventHandler(this.Fields_TextChanged);
            // 
            // actionLabel
            // 
            this.actionLabel.AutoSize = true;
            this.actionLabel.Location = new System.Drawing.Point(6, 116);
            this.actionLabel.Name = "actionLabel";
            this.actionLabel.TabIndex = 5;
            // 
            // actionComboBox
            // 
            this.actionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.actionComboBox.Location = new System.Drawing.Point(9, 134);
            this.actionComboBox.Name = "actionComboBox";
            this.actionComboBox.Size = new System.Drawing.Size(150, 21);
            this.actionComboBox.TabIndex = 6;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(216, 187);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(95, 23);
            this.okButton.TabIndex = 1;
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(317, 187);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(95, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // SecurityGroupForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(424, 222);
            this.Controls.Add(this.securityGroupGrpBx);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SecurityGroupForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.securityGroupGrpBx.ResumeLayout(false);
            this.securityGroupGrpBx.PerformLayout();
            this.ResumeLayout(false);
        }

        private GroupBox securityGroupGrpBx;
        private Label typeToAddLabel;
        private TextBox nameTextBox;
        private Button browseButton;
        private Label sidLabel;
        private TextBox sidTextBox;
        private Label actionLabel;
        private ComboBox actionComboBox;
        private Button okButton;
        private Button cancelButton;
    }
}
