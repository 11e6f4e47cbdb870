/*
 * Edits and previews the settings of the IE download message box: a delay in seconds, a percent
 * threshold and the cancel button text. A caller loads a stored GPOMessageBox through
 * SetControlData, then applies single edits through UpdateControl by property name. Both methods
 * write straight into the child controls, and those controls hold all the state. The Load handler
 * later forces the percent value to 90.
 */
using System;
using System.Windows.Forms;
using CymeTec.MessageBoxes.Data;
using JaldeRa.Resources;

namespace JaldeRa
{
	/// <summary>
    /// Summary description for IEDownloadDlgCtrl.
    /// </summary>
    public class IEDownloadDlgCtrl : UserControl
    {
        private System.Windows.Forms.Label lblIEDownload_ProgDlg;
        private System.Windows.Forms.Label lblIEDownload_PercComp;
        private System.Windows.Forms.Label lblIEDownload_CancelBtn;
        private System.Windows.Forms.TextBox txtIEDownload_CancelBtn;
        /// <summary>
        /// Delay value; the designer limits it to 1 through 10 and starts it at 1.
        /// </summary>
        private System.Windows.Forms.NumericUpDown mmIEDownload_ProgDlg;
        /// <summary>
        /// Percent value; Maximum is 90, and Minimum stays at the NumericUpDown default of 0.
        /// </summary>
        private System.Windows.Forms.NumericUpDown mmIEDownload_PercComp;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public IEDownloadDlgCtrl()
        {
            // Creates every child control. The fields are null until this runs, so it must come
            // before any other member is used.
            InitializeComponent();
        }

        #region IEDownload Control Events
        /// <summary>
        /// This event is called when the control is loaded.
        /// </summary>
        private void onLoad(object sender, System.EventArgs e)
        {
            // Load is raised when the control is first shown, so any percentage set earlier by
            // SetControlData or UpdateControl is replaced with 90 at that point.
            mmIEDownload_PercComp.Value = 90;
        }
        #endregion

        #region IEDownload Control Methods
        /// <summary>
        /// This method sets all the properties of the coltrol to the selected message.
        /// </summary>
        /// <param name="selectedMessage">Stores the selected message in list view</param>
        public void SetControlData(GPOMessageBox selectedMessage)
        {
            // Set the form elements
            if (!String.IsNullOrEmpty(selectedMessage.IEDownloadMsgBox.CancelBtn))
            {
                txtIEDownload_CancelBtn.Text = selectedMessage.IEDownloadMsgBox.CancelBtn;
            }
            // An empty or null field keeps the current value. Convert.ToInt32 throws
            // FormatException for non-integer text. No range check is made here, so a number such
            // as 95 against the 0..90 range makes the Value setter throw
            // ArgumentOutOfRangeException.
            if (!String.IsNullOrEmpty(selectedMessage.IEDownloadMsgBox.PercentComplete))
            {
                mmIEDownload_PercComp.Value = Convert.ToInt32(selectedMessage.IEDownloadMsgBox.PercentComplete);
            }
            if (!String.IsNullOrEmpty(selectedMessage.IEDownloadMsgBox.ProgressDialog))
            {
                mmIEDownload_ProgDlg.Value = Convert.ToInt32(selectedMessage.IEDownloadMsgBox.ProgressDialog);
            }
        }

        /// <summary>
        /// This method updates value of the property passed in parameters.
        /// </summary>
        /// <param name="ctrlName">Name of the control to be updated.</param>
        /// <param name="ctrlValue">Value of the control to be updated.</param>
        public void UpdateControl(string ctrlName, string ctrlValue)
        {
            // Names are compared case-sensitively. A name that matches no branch does nothing, and
            // a null name throws NullReferenceException.
            if (ctrlName.Equals("ProgressDialog"))
            {
                Decimal txtProgressDialog;
                // Convert.ToDecimal uses the current culture and throws FormatException on
                // non-numeric text. A null value becomes 0, which is below Minimum, so the message
                // is shown.
                txtProgressDialog = Convert.ToDecimal(ctrlValue);
                // Only values from Minimum to Maximum (1 to 10 seconds) are applied; another one
                // shows the error and keeps the current value. The OK/Cancel result is not read, so
                // either button has the same effect.
                if (txtProgressDialog >= mmIEDownload_ProgDlg.Minimum && txtProgressDialog <= mmIEDownload_ProgDlg.Maximum)
                {
                    mmIEDownload_ProgDlg.Value = txtProgressDialog;
                    return;
                }
                MessageBox.Show(MineVel.Error_Value_Exceeds_Max_ProgressDialog, MineVel.Dlg_Caption, MessageBoxButtons.OKCancel);
				return;
            }

            if (ctrlName.Equals("PercentComplete"))
            {
                Decimal txtPercentComplete;
                txtPercentComplete = Convert.ToDecimal(ctrlValue);
                // The same check runs against 0..90: "45" is applied, "120" shows the message and
                // keeps the old value, and null converts to 0 and is accepted.
                if (txtPercentComplete >= mmIEDownload_PercComp.Minimum && txtPercentComplete <= mmIEDownload_PercComp.Maximum)
                {
                    mmIEDownload_PercComp.Value = txtPercentComplete;
                    return;
                }
                MessageBox.Show(MineVel.Error_Value_Exceeds_Max_PercentComplete, MineVel.Dlg_Caption, MessageBoxButtons.OKCancel);
				return;
            }

            if (ctrlName.Equals("CancelBtn"))
            {
                // Null or empty text is ignored, so the button text cannot be cleared through this
                // method.
                if (!String.IsNullOrEmpty(ctrlValue))
                {
                    txtIEDownload_CancelBtn.Text = ctrlValue;
                }
            }
        }
        #endregion

        #region IEDownload Designer Methods
        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
        protected override void Dispose( bool disposing )
        {
            // InitializeComponent never assigns components, so it stays null; base.Dispose
            // disposes the child controls held in Controls.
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
            this.lblIEDownload_ProgDlg = new System.Windows.Forms.Label();
            this.lblIEDownload_PercComp = new System.Windows.Forms.Label();
            this.lblIEDownload_CancelBtn = new System.Windows.Forms.Label();
            this.txtIEDownload_CancelBtn = new System.Windows.Forms.TextBox();
            this.mmIEDownload_ProgDlg = new System.Windows.Forms.NumericUpDown();
            this.mmIEDownload_PercComp = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.mmIEDownload_ProgDlg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mmIEDownload_PercComp)).BeginInit();
            this.SuspendLayout();
            // 
            // lblIEDownload_ProgDlg
            // 
            this.lblIEDownload_ProgDlg.AutoSize = true;
            this.lblIEDownload_ProgDlg.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIEDownload_ProgDlg.Location = new System.Drawing.Point(5, 8);
            this.lblIEDownload_ProgDlg.Name = "lblIEDownload_ProgDlg";
            this.lblIEDownload_ProgDlg.Size = new System.Drawing.Size(217, 14);
            this.lblIEDownload_ProgDlg.TabIndex = 0;
            this.lblIEDownload_ProgDlg.Text = "Show Progress dialog after (seconds)";
            // 
            // lblIEDownload_PercComp
            // 
            this.lblIEDownload_PercComp.AutoSize = true;
            this.lblIEDownload_PercComp.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIEDownload_PercComp.Location = new System.Drawing.Point(6, 64);
            this.lblIEDownload_PercComp.Name = "lblIEDownload_PercComp";
            this.lblIEDownload_PercComp.Size = new System.Drawing.Size(209, 14);
            this.lblIEDownload_PercComp.TabIndex = 0;
            this.lblIEDownload_PercComp.Text = "If less than percentage (%) complete";
            // 
            // lblIEDownload_CancelBtn
            // 
            this.lblIEDownload_CancelBtn.AutoSize = true;
            this.lblIEDownload_CancelBtn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIEDownload_CancelBtn.Location = new System.Drawing.Point(8, 114);
            this.lblIEDownload_CancelBtn.Name = "lblIEDownload_CancelBtn";
            this.lblIEDownload_CancelBtn.Size = new System.Drawing.Size(109, 14);
            this.lblIEDownload_CancelBtn.TabIndex = 0;
            this.lblIEDownload_CancelBtn.Text = "Cancel Button Text";
            // 
            // txtIEDownload_CancelBtn
            // 
            this.txtIEDownload_CancelBtn.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIEDownload_CancelBtn.Location = new System.Drawing.Point(8, 132);
            this.txtIEDownload_CancelBtn.Name = "txtIEDownload_CancelBtn";
            this.txtIEDownload_CancelBtn.Size = new System.Drawing.Size(175, 20);
            this.txtIEDownload_CancelBtn.TabIndex = 9;
            this.txtIEDownload_CancelBtn.Text = "Cancel";
            // 
            // mmIEDownload_ProgDlg
            // 
            this.mmIEDownload_ProgDlg.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mmIEDownload_ProgDlg.Location = new System.Drawing.Point(8, 27);
            this.mmIEDownload_ProgDlg.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.mmIEDownload_ProgDlg.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mmIEDownload_ProgDlg.Name = "mmIEDownload_ProgDlg";
            this.mmIEDownload_ProgDlg.Size = new System.Drawing.Size(120, 20);
            this.mmIEDownload_ProgDlg.TabIndex = 7;
            this.mmIEDownload_ProgDlg.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // mmIEDownload_PercComp
            // 
            this.mmIEDownload_PercComp.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mmIEDownload_PercComp.Location = new System.Drawing.Point(8, 82);
            this.mmIEDownload_PercComp.Maximum = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.mmIEDownload_PercComp.Name = "mmIEDownload_PercComp";
            this.mmIEDownload_PercComp.Size = new System.Drawing.Size(120, 20);
            this.mmIEDownload_PercComp.TabIndex = 8;
            this.mmIEDownload_PercComp.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // IEDownloadDlgCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mmIEDownload_PercComp);
            this.Controls.Add(this.mmIEDownload_ProgDlg);
            this.Controls.Add(this.txtIEDownload_CancelBtn);
            this.Controls.Add(this.lblIEDownload_CancelBtn);
            this.Controls.Add(this.lblIEDownload_PercComp);
            this.Controls.Add(this.lblIEDownload_ProgDlg);
            this.Name = "IEDownloadDlgCtrl";
            this.Size = new System.Drawing.Size(440, 300);
            this.Load += new System.EventHandler(this.onLoad);
            ((System.ComponentModel.ISupportInitialize)(this.mmIEDownload_ProgDlg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mmIEDownload_PercComp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
