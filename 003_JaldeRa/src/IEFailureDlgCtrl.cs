/*
 * Shows the IE failure message box settings: whether the dialog is shown, plus its title, message,
 * administrator email and OK button text. SetControlData loads them from a GPOMessageBox, and
 * UpdateControl changes one field picked by name. The Load handler restores defaults for the
 * title, message and OK button but leaves the email and check box alone. Every field is read-only
 * or disabled, so only these methods change them.
 */
using System;
using System.Windows.Forms;
using CymeTec.MessageBoxes.Data;
using JaldeRa.Resources;

namespace JaldeRa
{
	/// <summary>
    /// Summary description for IEFailureDlgCtrl.
    /// </summary>
    public class IEFailureDlgCtrl : UserControl
    {
        private System.Windows.Forms.Label lblIEFailure_DlgTitle;
        private System.Windows.Forms.Label lblIEFailure_DialogMsg;
        private System.Windows.Forms.Label lblIEFailure_EmailAddr;
        private System.Windows.Forms.Label lblIEFailure_OKBtn;
        private System.Windows.Forms.TextBox txtIEFailure_DlgTitle;
        private System.Windows.Forms.TextBox txtIEFailure_DlgMsg;
        private System.Windows.Forms.TextBox txtIEFailure_EmailAddr;
        private System.Windows.Forms.TextBox txtIEFailure_OKBtn;
        /// <summary>
        /// The designer disables this box and starts it checked, so it only reflects stored data.
        /// </summary>
        private System.Windows.Forms.CheckBox chkIEFailure_ShowMsg;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public IEFailureDlgCtrl()
        {
            InitializeComponent();
        }

        #region IEFailure Control Events
        /// <summary>
        /// This event is called when the control is loaded.
        /// </summary>
        private void onLoad(object sender, System.EventArgs e)
        {
            txtIEFailure_DlgTitle.Text = MineVel.IEFailure_Default_Title;
            txtIEFailure_DlgMsg.Text = MineVel.IEFailure_Default_DlgMsg;
            // Load fires on first display, so these defaults overwrite any title, message or OK
            // text set earlier. The email text and check box keep whatever was set.
            txtIEFailure_OKBtn.Text = MineVel.IEFailure_Default_OKBtn;
        }
        #endregion

        #region IEFailure Control Methods
        /// <summary>
        /// This method updates value of the property passed in parameters.
        /// </summary>
        /// <param name="ctrlName">Name of the control to be updated.</param>
        /// <param name="ctrlValue">Value of the control to be updated.</param>
        public void UpdateControl(string ctrlName, string ctrlValue)
        {
            // Names are matched case-sensitively, and an unmatched name is ignored.
            if (ctrlName.Equals("Title"))
            {
                txtIEFailure_DlgTitle.Text = ctrlValue;
                return;
            }
            if (ctrlName.Equals("MessageBody"))
            {
                txtIEFailure_DlgMsg.Text = ctrlValue;
                return;
            }
            if (ctrlName.Equals("OKBtn"))
            {
                txtIEFailure_OKBtn.Text = ctrlValue;
                return;
            }
            if (ctrlName.Equals("EmailAddress"))
            {
                txtIEFailure_EmailAddr.Text = ctrlValue;
                return;
            }
            if (ctrlName.Equals("ShowDialog"))
            {
                // Only the exact string "True" checks the box; "true", "1" or any other text
                // clears it. A null value throws NullReferenceException.
                if (ctrlValue.Equals("True"))
                {
                    chkIEFailure_ShowMsg.Checked = true;
                }
                else
                {
                    chkIEFailure_ShowMsg.Checked = false;
                }
                return;
            }
        }

        /// <summary>
        /// This method sets all the properties of the coltrol to the selected message.
        /// </summary>
        /// <param name="selectedMessage">Stores the selected message in list view</param>
        public void SetControlData(GPOMessageBox selectedMessage)
        {
            txtIEFailure_DlgMsg.Text = selectedMessage.IEFailureMsgBox.MessageBody;
            txtIEFailure_OKBtn.Text = selectedMessage.IEFailureMsgBox.OKButton;
            txtIEFailure_DlgTitle.Text = selectedMessage.IEFailureMsgBox.Title;
            txtIEFailure_EmailAddr.Text = selectedMessage.IEFailureMsgBox.EmailAddress;
            // Here ShowDialog is read as an integer, not as the "True" text that UpdateControl
            // expects. "1" or any non-zero number checks the box and "0" clears it, while text
            // such as "True" makes Convert.ToInt32 throw FormatException. An empty or null value
            // clears the box, overriding the designer's checked default.
            if (!String.IsNullOrEmpty(selectedMessage.IEFailureMsgBox.ShowDialog))
            {
                chkIEFailure_ShowMsg.Checked = Convert.ToBoolean(Convert.ToInt32(selectedMessage.IEFailureMsgBox.ShowDialog));
            }
            else
            {
                chkIEFailure_ShowMsg.Checked = false;
            }
        }
        #endregion

        #region IEFailure Designer Methods
        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
        protected override void Dispose( bool disposing )
        {
            // InitializeComponent never creates components, so the only cleanup here is
            // base.Dispose disposing the child controls.
            if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
		}

        /// <summary>
        /// Initializes the control and its child controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblIEFailure_DlgTitle = new System.Windows.Forms.Label();
            this.lblIEFailure_DialogMsg = new System.Windows.Forms.Label();
            this.lblIEFailure_EmailAddr = new System.Windows.Forms.Label();
            this.lblIEFailure_OKBtn = new System.Windows.Forms.Label();
            this.txtIEFailure_DlgTitle = new System.Windows.Forms.TextBox();
            this.txtIEFailure_DlgMsg = new System.Windows.Forms.TextBox();
            this.txtIEFailure_EmailAddr = new System.Windows.Forms.TextBox();
            this.txtIEFailure_OKBtn = new System.Windows.Forms.TextBox();
            this.chkIEFailure_ShowMsg = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblIEFailure_DlgTitle
            // 
            this.lblIEFailure_DlgTitle.AutoSize = true;
            this.lblIEFailure_DlgTitle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIEFailure_DlgTitle.Location = new System.Drawing.Point(7, 41);
            this.lblIEFailure_DlgTitle.Name = "lblIEFailure_DlgTitle";
            this.lblIEFailure_DlgTitle.Size = new System.Drawing.Size(67, 14);
            this.lblIEFailure_DlgTitle.TabIndex = 0;
            this.lblIEFailure_DlgTitle.Text = "Dialog Title";
            // 
            // lblIEFailure_DialogMsg
            // 
            this.lblIEFailure_DialogMsg.AutoSize = true;
            this.lblIEFailure_DialogMsg.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIEFailure_DialogMsg.Location = new System.Drawing.Point(7, 90);
            this.lblIEFailure_DialogMsg.Name = "lblIEFailure_DialogMsg";
            this.lblIEFailure_DialogMsg.Size = new System.Drawing.Size(94, 14);
            this.lblIEFailure_DialogMsg.TabIndex = 1;
            this.lblIEFailure_DialogMsg.Text = "Dialog Message";
            // 
            // lblIEFailure_EmailAddr
            // 
            this.lblIEFailure_EmailAddr.AutoSize = true;
            this.lblIEFailure_EmailAddr.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIEFailure_EmailAddr.Location = new System.Drawing.Point(7, 178);
            this.lblIEFailure_EmailAddr.Name = "lblIEFailure_EmailAddr";
            this.lblIEFailure_EmailAddr.Size = new System.Drawing.Size(177, 14);
            this.lblIEFailure_EmailAddr.TabIndex = 1;
            this.lblIEFailure_EmailAddr.Text = "Administrator\'s Email Address";
            // 
            // lblIEFailure_OKBtn
            // 
            this.lblIEFailure_OKBtn.AutoSize = true;
            this.lblIEFailure_OKBtn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIEFailure_OKBtn.Location = new System.Drawing.Point(7, 230);
            this.lblIEFailure_OKBtn.Name = "lblIEFailure_OKBtn";
            this.lblIEFailure_OKBtn.Size = new System.Drawing.Size(87, 14);
            this.lblIEFailure_OKBtn.TabIndex = 1;
            this.lblIEFailure_OKBtn.Text = "OK Button Text";
            // 
            // txtIEFailure_DlgTitle
            // 
            this.txtIEFailure_DlgTitle.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txtIEFailure_DlgTitle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIEFailure_DlgTitle.Location = new System.Drawing.Point(7, 58);
            this.txtIEFailure_DlgTitle.Name = "txtIEFailure_DlgTitle";
            this.txtIEFailure_DlgTitle.ReadOnly = true;
            this.txtIEFailure_DlgTitle.Size = new System.Drawing.Size(236, 20);
            this.txtIEFailure_DlgTitle.TabIndex = 8;
            // 
            // txtIEFailure_DlgMsg
            // 
            this.txtIEFailure_DlgMsg.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txtIEFailure_DlgMsg.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIEFailure_DlgMsg.Location = new System.Drawing.Point(7, 106);
            this.txtIEFailure_DlgMsg.Multiline = true;
            this.txtIEFailure_DlgMsg.Name = "txtIEFailure_DlgMsg";
            this.txtIEFailure_DlgMsg.ReadOnly = true;
            this.txtIEFailure_DlgMsg.Size = new System.Drawing.Size(236, 56);
            this.txtIEFailure_DlgMsg.TabIndex = 9;
            // 
            // txtIEFailure_EmailAddr
            // 
            this.txtIEFailure_EmailAddr.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txtIEFailure_EmailAddr.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIEFailure_EmailAddr.Location = new System.Drawing.Point(7, 194);
            this.txtIEFailure_EmailAddr.Name = "txtIEFailure_EmailAddr";
            this.txtIEFailure_EmailAddr.ReadOnly = true;
            this.txtIEFailure_EmailAddr.Size = new System.Drawing.Size(236, 20);
            this.txtIEFailure_EmailAddr.TabIndex = 10;
            // 
            // txtIEFailure_OKBtn
            // 
            this.txtIEFailure_OKBtn.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txtIEFailure_OKBtn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIEFailure_OKBtn.Location = new System.Drawing.Point(7, 246);
            this.txtIEFailure_OKBtn.Name = "txtIEFailure_OKBtn";
            this.txtIEFailure_OKBtn.ReadOnly = true;
            this.txtIEFailure_OKBtn.Size = new System.Drawing.Size(236, 20);
            this.txtIEFailure_OKBtn.TabIndex = 11;
            // 
            // chkIEFailure_ShowMsg
            // 
            this.chkIEFailure_ShowMsg.AutoSize = true;
            this.chkIEFailure_ShowMsg.Checked = true;
            this.chkIEFailure_ShowMsg.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIEFailure_ShowMsg.Enabled = false;
            this.chkIEFailure_ShowMsg.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkIEFailure_ShowMsg.Location = new System.Drawing.Point(7, 8);
            this.chkIEFailure_ShowMsg.Name = "chkIEFailure_ShowMsg";
            this.chkIEFailure_ShowMsg.Size = new System.Drawing.Size(308, 18);
            this.chkIEFailure_ShowMsg.TabIndex = 7;
            this.chkIEFailure_ShowMsg.Text = "Show dialog box when a control cannot be installed";
            this.chkIEFailure_ShowMsg.UseVisualStyleBackColor = true;
            // 
            // IEFailureDlgCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chkIEFailure_ShowMsg);
            this.Controls.Add(this.txtIEFailure_OKBtn);
            this.Controls.Add(this.txtIEFailure_EmailAddr);
            this.Controls.Add(this.txtIEFailure_DlgMsg);
            this.Controls.Add(this.txtIEFailure_DlgTitle);
            this.Controls.Add(this.lblIEFailure_OKBtn);
            this.Controls.Add(this.lblIEFailure_EmailAddr);
            this.Controls.Add(this.lblIEFailure_DialogMsg);
            this.Controls.Add(this.lblIEFailure_DlgTitle);
            this.Name = "IEFailureDlgCtrl";
            this.Size = new System.Drawing.Size(440, 300);
            this.Load += new System.EventHandler(this.onLoad);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
