using System;
using System.Windows.Forms;

namespace CymeTec.Wizard.RuleWizard
{
    /// <summary>
    /// Lists the path variables the rules understand (F3 in a path or argument box); the chosen
    /// one, e.g. "%WINDIR%", is inserted at the caret.
    /// </summary>
    public class SelectVariableForm : Form
    {
        private static readonly string[] Variables =
        {
            "%PROGRAMFILES%", "%SYSTEM32%", "%WINDIR%", "%OSDRIVE%", "%REMOVABLE%", "%SYSTEMROOT%"
        };

        public SelectVariableForm()
        {
            InitializeComponent();

            this.Text = Properties.Resources.SelectVariableFormTitle;
            selectVariableGrpBx.Text = Properties.Resources.SelectVariableGrpBx;
            okButton.Text = Properties.Resources.SelectButton;
            cancelButton.Text = Properties.Resources.CancelButton;

            variableListBox.Items.AddRange(Variables);
            variableListBox.SelectedIndex = 0;
        }

        public string SelectedVariable
        {
            get { return variableListBox.SelectedItem as string ?? string.Empty; }
        }

        private void VariableListBox_DoubleClick(object sender, EventArgs e)
        {
            if (variableListBox.SelectedItem != null)
            {
                DialogResult = DialogResult.OK;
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
            this.selectVariableGrpBx = new System.Windows.Forms.GroupBox();
            this.variableListBox = new System.Windows.Forms.ListBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.selectVariableGrpBx.SuspendLayout();
            this.SuspendLayout();
            // 
            // selectVariableGrpBx
            // 
            this.selectVariableGrpBx.Controls.Add(this.variableListBox);
            this.selectVariableGrpBx.Location = new System.Drawing.Point(12, 12);
            this.selectVariableGrpBx.Name = "selectVariableGrpBx";
            this.selectVariableGrpBx.Size = new System.Drawing.Size(260, 140);
            this.selectVariableGrpBx.TabIndex = 0;
            this.selectVariableGrpBx.TabStop = false;
            // 
            // variableListBox
            // 
            this.variableListBox.Location = new System.Drawing.Point(6, 19);
            this.variableListBox.Name = "variableListBox";
            this.variableListBox.Size = new System.Drawing.Size(248, 108);
            this.variableListBox.TabIndex = 0;
            this.variableListBox.DoubleClick += new System.EventHandler(this.VariableListBox_DoubleClick);
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(76, 160);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(95, 23);
            this.okButton.TabIndex = 1;
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(177, 160);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(95, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // SelectVariableForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(284, 195);
            this.Controls.Add(this.selectVariableGrpBx);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectVariableForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.selectVariableGrpBx.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private GroupBox selectVariableGrpBx;
        private ListBox variableListBox;
        private Button okButton;
        private Button cancelButton;
    }
}
