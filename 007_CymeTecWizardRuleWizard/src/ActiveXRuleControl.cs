using System;
using System.Windows.Forms;

namespace CymeTec.Wizard.RuleWizard
{
    /// <summary>
    /// Source URL, control name, class ID and version range of the ActiveX control a rule
    /// matches, or all ActiveX controls.
    /// </summary>
    public class ActiveXRuleControl : UserControl
    {
        string _filter;

        RuleWizard _ruleWizard;

        public event RuleControlChangedEventHandler RuleControlChanged;

        public ActiveXRuleControl()
        {
            this.InitializeComponent();
            this.activeXInfo1Label.Text = Properties.Resources.ActiveXInfo1Label;
            this.activeXRuleURLLabel.Text = Properties.Resources.ActiveXRuleURLLabel;
            this.activeXRuleControlLabel.Text = Properties.Resources.ActiveXRuleControlLabel;
            this.activeXRuleCLSIDLabel.Text = Properties.Resources.ActiveXRuleCLSIDLabel;
            this.allActiveXCheckBox.Text = Properties.Resources.AllActiveXCheckBox;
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
        /// Null is ignored by the setter.
        /// </summary>
        public string SourceURL
        {
            get
            {
                return this.urlTextBox.Text;
            }
            set
            {
                if (value != null)
                {
                    this.urlTextBox.Text = value;
                }
            }
        }

        public string Control
        {
            get
            {
                return this.controlTextBox.Text;
            }
        }

        public string ClassId
        {
            get
            {
                return this.clsidTextBox.Text;
            }
        }

        public string MinimumVersion
        {
            get
            {
                return this.minVersionTextBox.Text;
            }
        }

        public string MaximumVersion
        {
            get
            {
                return this.maxVersionTextBox.Text;
            }
        }

        /// <summary>
        /// "1" when the minimum version itself matches, else "0".
        /// </summary>
        public string GTE
        {
            get
            {
                return this.gteCheckBox.Checked ? "1" : "0";
            }
        }

        /// <summary>
        /// "1" when the maximum version itself matches, else "0".
        /// </summary>
        public string LTE
        {
            get
            {
                return this.lteCheckBox.Checked ? "1" : "0";
            }
        }

        public bool AllActiveXControls
        {
            get
            {
                return this.allActiveXCheckBox.Checked;
            }
        }

        /// <summary>
        /// All controls, or at least one of URL, control and class ID.
        /// </summary>
        public Boolean Validates
        {
            get
            {
                return this.allActiveXCheckBox.Checked
                    || !String.IsNullOrEmpty(this.urlTextBox.Text)
                    || !String.IsNullOrEmpty(this.controlTextBox.Text)
                    || !String.IsNullOrEmpty(this.clsidTextBox.Text);
            }
        }

        /// <summary>
        /// Widens the text boxes to the width the page gives the control.
        /// </summary>
        public void SetSizes()
        {
            int width = this.ClientSize.Width - this.urlTextBox.Left - 15;
            if (width > 0)
            {
                this.urlTextBox.Width = width;
                this.controlTextBox.Width = width;
                this.clsidTextBox.Width = width;
            }
        }

        protected virtual void OnRuleControlChanged(RuleControlChangedEventArgs e)
        {
            if (RuleControlChanged != null)
                RuleControlChanged(this, e);
        }

        private void Field_Changed(object sender, EventArgs e)
        {
            this.OnRuleControlChanged(new RuleControlChangedEventArgs(Validates));
        }

        /// <summary>
        /// A rule for all controls names none, so the fields are emptied and locked.
        /// </summary>
        private void AllActiveXCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            bool all = this.allActiveXCheckBox.Checked;
            foreach (TextBox textBox in new TextBox[] { urlTextBox, controlTextBox, clsidTextBox, minVersionTextBox, maxVersionTextBox })
            {
                if (all)
                {
                    textBox.Text = string.Empty;
                }
                textBox.Enabled = !all;
            }
            this.gteCheckBox.Enabled = !all;
            this.lteCheckBox.Enabled = !all;
            this.OnRuleControlChanged(new RuleControlChangedEventArgs(Validates));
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
            this.activeXInfo1Label = new System.Windows.Forms.Label();
            this.activeXRuleURLLabel = new System.Windows.Forms.Label();
            this.urlTextBox = new System.Windows.Forms.TextBox();
            this.activeXRuleControlLabel = new System.Windows.Forms.Label();
            this.controlTextBox = new System.Windows.Forms.TextBox();
            this.activeXRuleCLSIDLabel = new System.Windows.Forms.Label();
            this.clsidTextBox = new System.Windows.Forms.TextBox();
            this.minVersionLabel = new System.Windows.Forms.Label();
            this.minVersionTextBox = new System.Windows.Forms.TextBox();
            this.gteCheckBox = new System.Windows.Forms.CheckBox();
            this.maxVersionLabel = new System.Windows.Forms.Label();
            this.maxVersionTextBox = new System.Windows.Forms.TextBox();
            this.lteCheckBox = new System.Windows.Forms.CheckBox();
            this.allActiveXCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // activeXInfo1Label
            // 
            this.activeXInfo1Label.Location = new System.Drawing.Point(15, 5);
            this.activeXInfo1Label.Name = "activeXInfo1Label";
            this.activeXInfo1Label.Size = new System.Drawing.Size(410, 30);
            this.activeXInfo1Label.TabIndex = 0;
            // 
            // activeXRuleURLLabel
            // 
            this.activeXRuleURLLabel.Location = new System.Drawing.Point(15, 42);
            this.activeXRuleURLLabel.Name = "activeXRuleURLLabel";
            this.activeXRuleURLLabel.Size = new System.Drawing.Size(110, 20);
            this.activeXRuleURLLabel.TabIndex = 1;
            // 
            // urlTextBox
            // 
            this.urlTextBox.Location = new System.Drawing.Point(130, 40);
            this.urlTextBox.Name = "urlTextBox";
            this.urlTextBox.Size = new System.Drawing.Size(295, 20);
            this.urlTextBox.TabIndex = 2;
            this.urlTextBox.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // activeXRuleControlLabel
            // 
            this.activeXRuleControlLabel.Location = new System.Drawing.Point(15, 70);
            this.activeXRuleControlLabel.Name = "activeXRuleControlLabel";
            this.activeXRuleControlLabel.Size = new System.Drawing.Size(110, 20);
            this.activeXRuleControlLabel.TabIndex = 3;
            // 
            // controlTextBox
            // 
            this.controlTextBox.Location = new System.Drawing.Point(130, 68);
            this.controlTextBox.Name = "controlTextBox";
            this.controlTextBox.Size = new System.Drawing.Size(295, 20);
            this.controlTextBox.TabIndex = 4;
            this.controlTextBox.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // activeXRuleCLSIDLabel
            // 
            this.activeXRuleCLSIDLabel.Location = new System.Drawing.Point(15, 98);
            this.activeXRuleCLSIDLabel.Name = "activeXRuleCLSIDLabel";
            this.activeXRuleCLSIDLabel.Size = new System.Drawing.Size(110, 20);
            this.activeXRuleCLSIDLabel.TabIndex = 5;
            // 
            // clsidTextBox
            // 
            this.clsidTextBox.Location = new System.Drawing.Point(130, 96);
            this.clsidTextBox.Name = "clsidTextBox";
            this.clsidTextBox.Size = new System.Drawing.Size(295, 20);
            this.clsidTextBox.TabIndex = 6;
            this.clsidTextBox.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // minVersionLabel
            // 
            this.minVersionLabel.Location = new System.Drawing.Point(15, 126);
            this.minVersionLabel.Name = "minVersionLabel";
            this.minVersionLabel.Size = new System.Drawing.Size(110, 20);
            this.minVersionLabel.TabIndex = 7;
            this.minVersionLabel.Text = "Minimum version:";
            // 
            // minVersionTextBox
            // 
            this.minVersionTextBox.Location = new System.Drawing.Point(130, 124);
            this.minVersionTextBox.Name = "minVersionTextBox";
            this.minVersionTextBox.Size = new System.Drawing.Size(150, 20);
            this.minVersionTextBox.TabIndex = 8;
            this.minVersionTextBox.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // gteCheckBox
            // 
            this.gteCheckBox.AutoSize = true;
            this.gteCheckBox.Checked = true;
            this.gteCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.gteCheckBox.Location = new System.Drawing.Point(290, 125);
            this.gteCheckBox.Name = "gteCheckBox";
            this.gteCheckBox.TabIndex = 9;
            this.gteCheckBox.Text = "Or equal";
            this.gteCheckBox.UseVisualStyleBackColor = true;
            // 
            // maxVersionLabel
            // 
            this.maxVersionLabel.Location = new System.Drawing.Point(15, 154);
            this.maxVersionLabel.Name = "maxVersionLabel";
            this.maxVersionLabel.Size = new System.Drawing.Size(110, 20);
            this.maxVersionLabel.TabIndex = 10;
            this.maxVersionLabel.Text = "Maximum version:";
            // 
            // maxVersionTextBox
            // 
            this.maxVersionTextBox.Location = new System.Drawing.Point(130, 152);
            this.maxVersionTextBox.Name = "maxVersionTextBox";
            this.maxVersionTextBox.Size = new System.Drawing.Size(150, 20);
            this.maxVersionTextBox.TabIndex = 11;
            this.maxVersionTextBox.TextChanged += new System.EventHandler(this.Field_Changed);
            // 
            // lteCheckBox
            // 
            this.lteCheckBox.AutoSize = true;
            this.lteCheckBox.Checked = true;
            this.lteCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.lteCheckBox.Location = new System.Drawing.Point(290, 153);
            this.lteCheckBox.Name = "lteCheckBox";
            this.lteCheckBox.TabIndex = 12;
            this.lteCheckBox.Text = "Or equal";
            this.lteCheckBox.UseVisualStyleBackColor = true;
            // 
            // allActiveXCheckBox
            // 
            this.allActiveXCheckBox.AutoSize = true;
            this.allActiveXCheckBox.Location = new System.Drawing.Point(18, 185);
            this.allActiveXCheckBox.Name = "allActiveXCheckBox";
            this.allActiveXCheckBox.TabIndex = 13;
            this.allActiveXCheckBox.UseVisualStyleBackColor = true;
            this.allActiveXCheckBox.CheckedChanged += new System.EventHandler(this.AllActiveXCheckBox_CheckedChanged);
            // 
            // ActiveXRuleControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.activeXInfo1Label);
            this.Controls.Add(this.activeXRuleURLLabel);
            this.Controls.Add(this.urlTextBox);
            this.Controls.Add(this.activeXRuleControlLabel);
            this.Controls.Add(this.controlTextBox);
            this.Controls.Add(this.activeXRuleCLSIDLabel);
            this.Controls.Add(this.clsidTextBox);
            this.Controls.Add(this.minVersionLabel);
            this.Controls.Add(this.minVersionTextBox);
            this.Controls.Add(this.gteCheckBox);
            this.Controls.Add(this.maxVersionLabel);
            this.Controls.Add(this.maxVersionTextBox);
            this.Controls.Add(this.lteCheckBox);
            this.Controls.Add(this.allActiveXCheckBox);
            this.Name = "ActiveXRuleControl";
            this.Size = new System.Drawing.Size(440, 263);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private Label activeXInfo1Label;
        private Label activeXRuleURLLabel;
        private TextBox urlTextBox;
        private Label activeXRuleControlLabel;
        private TextBox controlTextBox;
        private Label activeXRuleCLSIDLabel;
        private TextBox clsidTextBox;
        private Label minVersionLabel;
        private TextBox minVersionTextBox;
        private CheckBox gteCheckBox;
        private Label maxVersionLabel;
        private TextBox maxVersionTextBox;
        private CheckBox lteCheckBox;
        private CheckBox allActiveXCheckBox;
    }
}
