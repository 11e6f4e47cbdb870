using System;
using System.Windows.Forms;

namespace CymeTec.Wizard.RuleWizard
{
    /// <summary>
    /// Path of the Windows Installer package or transform an MSI path rule matches, typed or
    /// picked with Browse.
    /// </summary>
    public class MSIRuleControl : UserControl
    {
        string _filter;

        RuleWizard _ruleWizard;

        public event RuleControlChangedEventHandler RuleControlChanged;

        public MSIRuleControl()
        {
            this.InitializeComponent();
            this.msiInfo1Label.Text = Properties.Resources.MSIInfo1Label;
            this.MSIRulePathLabel.Text = Properties.Resources.MSIRulePathLabel;
            this.MSIRuleBrowseButton.Text = Properties.Resources.PathRuleBrowseButton;
        }

        public RuleWizard RuleWizard
        {
            set
            {
                this._ruleWizard = value;
            }
        }

        public string Filter
        {
            set
            {
                this._filter = value;
            }
        }

        /// <summary>
        /// Null is ignored by the setter, as in the path rule control.
        /// </summary>
        public string FilePath
        {
            get
            {
                return MSIRuleTextBox.Text;
            }
            set
            {
                if (value != null)
                {
                    MSIRuleTextBox.Text = value;
                }
            }
        }

        public Boolean Validates
        {
            get
            {
                return !String.IsNullOrEmpty(this.MSIRuleTextBox.Text);
            }
        }

        protected virtual void OnRuleControlChanged(RuleControlChangedEventArgs e)
        {
            if (RuleControlChanged != null)
                RuleControlChanged(this, e);
        }

        private void MSIRuleBrowseButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.CheckFileExists = true;
            openFileDialog.Multiselect = false;
            openFileDialog.RestoreDirectory = true;

            if (this._filter != null)
            {
                openFileDialog.Filter = this._filter;
            }

            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                this.MSIRuleTextBox.Text = openFileDialog.FileName;
            }
        }

        private void MSIRuleTextBox_TextChanged(object sender, EventArgs e)
        {
            this.OnRuleControlChanged(new RuleControlChangedEventArgs(Validates));
        }

        private void MSIRuleTextBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (((Keys)e.KeyCode) == Keys.F3)  // Select Variable
            {
                Utilities.DisplaySelectVariableForm(this.MSIRuleTextBox);
            }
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
            this.msiInfo1Label = new System.Windows.Forms.Label();
            this.MSIRulePathLabel = new System.Windows.Forms.Label();
            this.MSIRuleTextBox = new System.Windows.Forms.TextBox();
            this.MSIRuleBrowseButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // msiInfo1Label
            // 
            this.msiInfo1Label.Location = new System.Drawing.Point(15, 8);
            this.msiInfo1Label.Name = "msiInfo1Label";
            this.msiInfo1Label.Size = new System.Drawing.Size(410, 45);
            this.msiInfo1Label.TabIndex = 0;
            // 
            // MSIRulePathLabel
            // 
            this.MSIRulePathLabel.AutoSize = true;
            this.MSIRulePathLabel.Location = new System.Drawing.Point(15, 59);
            this.MSIRulePathLabel.Name = "MSIRulePathLabel";
            this.MSIRulePathLabel.TabIndex = 1;
            // 
            // MSIRuleTextBox
            // 
            this.MSIRuleTextBox.Location = new System.Drawing.Point(18, 77);
            this.MSIRuleTextBox.MaxLength = 260;
            this.MSIRuleTextBox.Name = "MSIRuleTextBox";
            this.MSIRuleTextBox.Size = new System.Drawing.Size(380, 20);
            this.MSIRuleTextBox.TabIndex = 2;
            this.MSIRuleTextBox.TextChanged += new System.EventHandler(this.MSIRuleTextBox_TextChanged);
            this.MSIRuleTextBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.MSIRuleTextBox_PreviewKeyDown);
            // 
            // MSIRuleBrowseButton
            // 
            this.MSIRuleBrowseButton.AutoSize = true;
            this.MSIRuleBrowseButton.Location = new System.Drawing.Point(18, 105);
            this.MSIRuleBrowseButton.Name = "MSIRuleBrowseButton";
            this.MSIRuleBrowseButton.Size = new System.Drawing.Size(95, 23);
            this.MSIRuleBrowseButton.TabIndex = 3;
            this.MSIRuleBrowseButton.UseVisualStyleBackColor = true;
            this.MSIRuleBrowseButton.Click += new System.EventHandler(this.MSIRuleBrowseButton_Click);
            // 
            // MSIRuleControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.msiInfo1Label);
            this.Controls.Add(this.MSIRulePathLabel);
            this.Controls.Add(this.MSIRuleTextBox);
            this.Controls.Add(this.MSIRuleBrowseButton);
            this.Name = "MSIRuleControl";
            this.Size = new System.Drawing.Size(440, 263);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label msiInfo1Label;
        private Label MSIRulePathLabel;
        private TextBox MSIRuleTextBox;
        private Button MSIRuleBrowseButton;
    }
}
