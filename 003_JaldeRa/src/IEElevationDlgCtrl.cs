/*
 * Shows the read-only title, status bar and navigation bar texts of the IE elevation message box.
 * SetControlData copies all three from a GPOMessageBox, and UpdateControl replaces one of them
 * chosen by name. The Load handler fills in the MineVel defaults, and the text boxes themselves
 * hold all the state.
 */
using System;
using System.Windows.Forms;
using CymeTec.MessageBoxes.Data;
using JaldeRa.Resources;

namespace JaldeRa
{
	/// <summary>
    /// Summary description for IEElevationDlgCtrl.
    /// </summary>
    public class IEElevationDlgCtrl : UserControl
    {
        private System.Windows.Forms.Label lblIEElevation_TitleBar;
        private System.Windows.Forms.Label lblIEElevation_StatusBar;
        private System.Windows.Forms.Label lblIEElevation_NavBar;
        private System.Windows.Forms.TextBox txtIEElevation_TitleBar;
        private System.Windows.Forms.TextBox txtIEElevation_StatusBar;
        private System.Windows.Forms.TextBox txtIEElevation_NavBar;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public IEElevationDlgCtrl()
        {
            InitializeComponent();
        }

        #region IEElevation Control Events
        /// <summary>
        /// This event is called when the control is loaded.
        /// </summary>
        private void onLoad(object sender, System.EventArgs e)
        {
            // Load runs when the control is first shown, so these defaults overwrite any texts set
            // before then by SetControlData or UpdateControl.
            txtIEElevation_TitleBar.Text = MineVel.IEElevation_Default_Title;
            txtIEElevation_StatusBar.Text = MineVel.IEElevation_Default_StatusBar;
            txtIEElevation_NavBar.Text = MineVel.IEElevation_Default_NavBar;
        }
        #endregion

        #region IEElevation Control Methods
        /// <summary>
        /// This method updates value of the property passed in parameters.
        /// </summary>
        /// <param name="ctrlName">Name of the control to be updated.</param>
        /// <param name="ctrlValue">Value of the control to be updated.</param>
        public void UpdateControl(string ctrlName, string ctrlValue)
        {
            // The property name is matched case-sensitively, and an unknown name leaves every box
            // unchanged. The boxes are read-only, so these assignments are the only way their text
            // changes.
            if (ctrlName.Equals("Title"))
            {
                txtIEElevation_TitleBar.Text = ctrlValue;
                return;
            }
            if (ctrlName.Equals("NavigationBar"))
            {
                txtIEElevation_NavBar.Text = ctrlValue;
                return;
            }
            if (ctrlName.Equals("StatusBar"))
            {
                txtIEElevation_StatusBar.Text = ctrlValue;
                return;
            }
        }

        /// <summary>
        /// This method sets all the properties of the coltrol to the selected message.
        /// </summary>
        /// <param name="selectedMessage">Stores the selected message in list view</param>
        public void SetControlData(GPOMessageBox selectedMessage)
        {
            // Values are assigned without checks. A null string leaves a box empty, while a null
            // selectedMessage or IEElevationMsgBox throws NullReferenceException.
            txtIEElevation_NavBar.Text = selectedMessage.IEElevationMsgBox.NavigationBar;
            txtIEElevation_StatusBar.Text = selectedMessage.IEElevationMsgBox.StatusBar;
            txtIEElevation_TitleBar.Text = selectedMessage.IEElevationMsgBox.Title;
        }
        #endregion

        #region IEElevation Designer Methods
        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
        protected override void Dispose( bool disposing )
        {
            // components stays null because InitializeComponent never creates it; base.Dispose
            // disposes the child text boxes and labels.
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
            this.lblIEElevation_TitleBar = new System.Windows.Forms.Label();
            this.lblIEElevation_StatusBar = new System.Windows.Forms.Label();
            this.lblIEElevation_NavBar = new System.Windows.Forms.Label();
            this.txtIEElevation_TitleBar = new System.Windows.Forms.TextBox();
            this.txtIEElevation_StatusBar = new System.Windows.Forms.TextBox();
            this.txtIEElevation_NavBar = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblIEElevation_TitleBar
            // 
            this.lblIEElevation_TitleBar.AutoSize = true;
            this.lblIEElevation_TitleBar.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIEElevation_TitleBar.Location = new System.Drawing.Point(7, 7);
            this.lblIEElevation_TitleBar.Name = "lblIEElevation_TitleBar";
            this.lblIEElevation_TitleBar.Size = new System.Drawing.Size(78, 14);
            this.lblIEElevation_TitleBar.TabIndex = 0;
            this.lblIEElevation_TitleBar.Text = "Title Bar Text";
            // 
            // lblIEElevation_StatusBar
            // 
            this.lblIEElevation_StatusBar.AutoSize = true;
            this.lblIEElevation_StatusBar.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIEElevation_StatusBar.Location = new System.Drawing.Point(7, 86);
            this.lblIEElevation_StatusBar.Name = "lblIEElevation_StatusBar";
            this.lblIEElevation_StatusBar.Size = new System.Drawing.Size(63, 14);
            this.lblIEElevation_StatusBar.TabIndex = 0;
            this.lblIEElevation_StatusBar.Text = "Status Bar";
            // 
            // lblIEElevation_NavBar
            // 
            this.lblIEElevation_NavBar.AutoSize = true;
            this.lblIEElevation_NavBar.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIEElevation_NavBar.Location = new System.Drawing.Point(7, 166);
            this.lblIEElevation_NavBar.Name = "lblIEElevation_NavBar";
            this.lblIEElevation_NavBar.Size = new System.Drawing.Size(177, 14);
            this.lblIEElevation_NavBar.TabIndex = 0;
            this.lblIEElevation_NavBar.Text = "Cancel Navigation Title Bar Text";
            // 
            // txtIEElevation_TitleBar
            // 
            this.txtIEElevation_TitleBar.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txtIEElevation_TitleBar.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIEElevation_TitleBar.Location = new System.Drawing.Point(7, 26);
            this.txtIEElevation_TitleBar.Multiline = true;
            this.txtIEElevation_TitleBar.Name = "txtIEElevation_TitleBar";
            this.txtIEElevation_TitleBar.ReadOnly = true;
            this.txtIEElevation_TitleBar.Size = new System.Drawing.Size(281, 47);
            this.txtIEElevation_TitleBar.TabIndex = 7;
            // 
            // txtIEElevation_StatusBar
            // 
            this.txtIEElevation_StatusBar.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txtIEElevation_StatusBar.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIEElevation_StatusBar.Location = new System.Drawing.Point(7, 104);
            this.txtIEElevation_StatusBar.Multiline = true;
            this.txtIEElevation_StatusBar.Name = "txtIEElevation_StatusBar";
            this.txtIEElevation_StatusBar.ReadOnly = true;
            this.txtIEElevation_StatusBar.Size = new System.Drawing.Size(281, 47);
            this.txtIEElevation_StatusBar.TabIndex = 8;
            // 
            // txtIEElevation_NavBar
            // 
            this.txtIEElevation_NavBar.BackColor = System.Drawing.SystemColors.HighlightText;
            this.txtIEElevation_NavBar.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIEElevation_NavBar.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtIEElevation_NavBar.Location = new System.Drawing.Point(7, 184);
            this.txtIEElevation_NavBar.Multiline = true;
            this.txtIEElevation_NavBar.Name = "txtIEElevation_NavBar";
            this.txtIEElevation_NavBar.ReadOnly = true;
            this.txtIEElevation_NavBar.Size = new System.Drawing.Size(281, 47);
            this.txtIEElevation_NavBar.TabIndex = 9;
            // 
            // IEElevationDlgCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtIEElevation_NavBar);
            this.Controls.Add(this.txtIEElevation_StatusBar);
            this.Controls.Add(this.txtIEElevation_TitleBar);
            this.Controls.Add(this.lblIEElevation_NavBar);
            this.Controls.Add(this.lblIEElevation_StatusBar);
            this.Controls.Add(this.lblIEElevation_TitleBar);
            this.Name = "IEElevationDlgCtrl";
            this.Size = new System.Drawing.Size(440, 300);
            this.Load += new System.EventHandler(this.onLoad);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
