/*
 * Previews a blocked-application message box. SetControlData loads all values from a
 * GPOMessageBox's BlockedAppMsgBox data, and UpdateControl applies single edits by name. Three
 * labels for program name, publisher and path are shown or hidden by flags. Stored data marks a
 * shown label with "1", while single edits use "True". Any stored text or logo that is empty
 * leaves the designer default on screen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CymeTec.MessageBoxes.Data;
using JaldeRa.Properties;
using JaldeRa.Resources;

namespace JaldeRa
{
    public class BlockedAppDlgCtrl : UserControl
    {
        #region Variables
        private IContainer components = null;
        private Label lblEmailAddr;
        private Label lblProgramPath;
        private Label lblProgramPublisher;
        private Label lblProgramName;
        private PictureBox picBoxLogo;
        private Button btnClose;
        private TextBox lblHeader;
        private TextBox lblMessageBody;
        private PictureBox pbTitleHeader;
        /// <summary>
        /// Loaded from the class's resources in InitializeComponent; no method here changes it.
        /// </summary>
        private PictureBox exeIcon;
        private Label lblTitle;        
        #endregion

        #region Constructor
        public BlockedAppDlgCtrl()
        {
            InitializeComponent();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Colours the band at (16,41) that is added to Controls last and so lies behind the header
        /// text.
        /// </summary>
        public void UpdateColorDialog(Color selectedColor)
        {
            pbTitleHeader.BackColor = selectedColor;
        }

        /// <summary>
        /// Title, Header, CloseBtn, EmailAddress and Logo change only when non-empty, so the
        /// defaults survive blank settings. MessageBody is always assigned.
        /// </summary>
        public void SetControlData(GPOMessageBox selectedMessage)
        {
            if (!String.IsNullOrEmpty(selectedMessage.BlockedAppMsgBox.Title))
                lblTitle.Text = selectedMessage.BlockedAppMsgBox.Title;

            if (!String.IsNullOrEmpty(selectedMessage.BlockedAppMsgBox.Header))
                lblHeader.Text = selectedMessage.BlockedAppMsgBox.Header;

            lblMessageBody.Text = selectedMessage.BlockedAppMsgBox.MessageBody;

            if (!String.IsNullOrEmpty(selectedMessage.BlockedAppMsgBox.CloseBtn))
                btnClose.Text = selectedMessage.BlockedAppMsgBox.CloseBtn;

            // Each display flag must be exactly "1" to show its label. Each flag is checked on its
            // own, so for example "1","0","1" shows the name and path but hides the publisher.
            if (selectedMessage.BlockedAppMsgBox.DisplayProgramName.Equals("1"))
                lblProgramName.Show();
            else lblProgramName.Hide();

            if (selectedMessage.BlockedAppMsgBox.DisplayProgramPath.Equals("1"))
                lblProgramPath.Show();
            else lblProgramPath.Hide();

            if (selectedMessage.BlockedAppMsgBox.DisplayProgramPublisher.Equals("1"))
                lblProgramPublisher.Show();
            else lblProgramPublisher.Hide();

            if (!String.IsNullOrEmpty(selectedMessage.BlockedAppMsgBox.EmailAddress))
                lblEmailAddr.Text = selectedMessage.BlockedAppMsgBox.EmailAddress;

            if (!String.IsNullOrEmpty(selectedMessage.BlockedAppMsgBox.Logo))
                picBoxLogo.ImageLocation = selectedMessage.BlockedAppMsgBox.Logo;
        }

        /// <summary>
        /// Unknown names are ignored. CloseBtn skips empty text, but Title, Header, MessageBody and
        /// EmailAddress take it as given.
        /// </summary>
        public void UpdateControl(String ctrlName, String ctrlValue)
        {
            switch (ctrlName)
            {
                case "Title":
                    lblTitle.Text = ctrlValue;
                    break;
                case "Header":
                    lblHeader.Text = ctrlValue;
                    break;
                case "Logo":
                    // An empty path restores the built-in Stop1 image. A path to a missing file
                    // shows an error message box and leaves the previous image showing.
                    if (!String.IsNullOrEmpty(ctrlValue))
                    {
                        if (File.Exists(ctrlValue))
                        {
                            picBoxLogo.Show();
                            picBoxLogo.ImageLocation = ctrlValue;
                        }
                        else MessageBox.Show(MineVel.Error_No_Image_Found, MineVel.Dlg_Caption, MessageBoxButtons.OKCancel);
                    }
                    else picBoxLogo.Image = Properties.Resources.Stop1;
                    break;
                case "MessageBody":
                    lblMessageBody.Text = ctrlValue;
                    break;
                case "DisplayProgramName":
                    // These flag cases compare against "True", unlike the "1" used by
                    // SetControlData.
                    if (ctrlValue.Equals("True"))
                        lblProgramName.Show();
                    else lblProgramName.Hide();
                    break;
                case "DisplayProgramPublisher":
                    if (ctrlValue.Equals("True"))
                        lblProgramPublisher.Show();
                    else lblProgramPublisher.Hide();
                    break;
                case "DisplayProgramPath":
                    if (ctrlValue.Equals("True"))
                        lblProgramPath.Show();
                    else lblProgramPath.Hide();
                    break;                
                case "EmailAddress":
                    lblEmailAddr.Text = ctrlValue;
                    break;
                case "CloseBtn":
                    if (!String.IsNullOrEmpty(ctrlValue))
                        btnClose.Text = ctrlValue;
                    break;                
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// BeginInit and SuspendLayout defer picture initialisation and layout until every property
        /// is set. The order of Controls.Add sets stacking, with the first added on top.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BlockedAppDlgCtrl));
            this.lblEmailAddr = new System.Windows.Forms.Label();
            this.lblProgramPath = new System.Windows.Forms.Label();
            this.lblProgramPublisher = new System.Windows.Forms.Label();
            this.lblProgramName = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblHeader = new System.Windows.Forms.TextBox();
            this.lblMessageBody = new System.Windows.Forms.TextBox();
            this.picBoxLogo = new System.Windows.Forms.PictureBox();
            this.pbTitleHeader = new System.Windows.Forms.PictureBox();
            this.exeIcon = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitleHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.exeIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // lblEmailAddr
            // 
            this.lblEmailAddr.AutoSize = true;
            this.lblEmailAddr.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmailAddr.Location = new System.Drawing.Point(16, 210);
            this.lblEmailAddr.Name = "lblEmailAddr";
            this.lblEmailAddr.Size = new System.Drawing.Size(212, 14);
            this.lblEmailAddr.TabIndex = 48;
            this.lblEmailAddr.Text = "System Administrator Email Address";
            // 
            // lblProgramPath
            // 
            this.lblProgramPath.AutoSize = true;
            this.lblProgramPath.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProgramPath.Location = new System.Drawing.Point(104, 125);
            this.lblProgramPath.Name = "lblProgramPath";
            this.lblProgramPath.Size = new System.Drawing.Size(82, 14);
            this.lblProgramPath.TabIndex = 47;
            this.lblProgramPath.Text = "Program Path";
            // 
            // lblProgramPublisher
            // 
            this.lblProgramPublisher.AutoSize = true;
            this.lblProgramPublisher.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProgramPublisher.Location = new System.Drawing.Point(104, 107);
            this.lblProgramPublisher.Name = "lblProgramPublisher";
            this.lblProgramPublisher.Size = new System.Drawing.Size(111, 14);
            this.lblProgramPublisher.TabIndex = 46;
            this.lblProgramPublisher.Text = "Program Publisher";
            // 
            // lblProgramName
            // 
            this.lblProgramName.AutoSize = true;
            this.lblProgramName.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProgramName.Location = new System.Drawing.Point(104, 89);
            this.lblProgramName.Name = "lblProgramName";
            this.lblProgramName.Size = new System.Drawing.Size(89, 14);
            this.lblProgramName.TabIndex = 45;
            this.lblProgramName.Text = "Program Name";
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(342, 261);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(70, 25);
            this.btnClose.TabIndex = 42;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // lblHeader
            // 
            this.lblHeader.BackColor = System.Drawing.SystemColors.Control;
            this.lblHeader.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblHeader.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.Location = new System.Drawing.Point(16, 41);
            this.lblHeader.MaxLength = 256;
            this.lblHeader.Multiline = true;
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(343, 39);
            this.lblHeader.TabIndex = 50;
            this.lblHeader.Text = "This application has been blocked from execution.";            
            // 
            // lblMessageBody
            // 
            this.lblMessageBody.BackColor = System.Drawing.SystemColors.Control;
            this.lblMessageBody.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMessageBody.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessageBody.Location = new System.Drawing.Point(19, 150);
            this.lblMessageBody.MaxLength = 300;
            this.lblMessageBody.Multiline = true;
            this.lblMessageBody.Name = "lblMessageBody";
            this.lblMessageBody.Size = new System.Drawing.Size(406, 49);
            this.lblMessageBody.TabIndex = 51;
            this.lblMessageBody.Text = "To request authorization for this program please click the link below to email yo" +
    "ur system administrator.";            
            // 
            // picBoxLogo
            // 
            this.picBoxLogo.BackColor = System.Drawing.Color.Transparent;
            this.picBoxLogo.Image = JaldeRa.Properties.Resources.Stop1;
            this.picBoxLogo.ImageLocation = "";
            this.picBoxLogo.InitialImage = null;
            this.picBoxLogo.Location = new System.Drawing.Point(376, 41);
            this.picBoxLogo.Name = "picBoxLogo";
            this.picBoxLogo.Size = new System.Drawing.Size(32, 32);
            this.picBoxLogo.TabIndex = 44;
            this.picBoxLogo.TabStop = false;
            // 
            // pbTitleHeader
            // 
            this.pbTitleHeader.BackColor = System.Drawing.Color.Transparent;
            this.pbTitleHeader.Location = new System.Drawing.Point(16, 41);
            this.pbTitleHeader.Name = "pbTitleHeader";
            this.pbTitleHeader.Size = new System.Drawing.Size(343, 41);
            this.pbTitleHeader.TabIndex = 52;
            this.pbTitleHeader.TabStop = false;
            // 
            // exeIcon
            // 
            this.exeIcon.Image = ((System.Drawing.Image)(resources.GetObject("exeIcon.Image")));
            this.exeIcon.Location = new System.Drawing.Point(24, 96);
            this.exeIcon.Name = "exeIcon";
            this.exeIcon.Size = new System.Drawing.Size(36, 36);
            this.exeIcon.TabIndex = 53;
            this.exeIcon.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(3, 4);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(214, 14);
            this.lblTitle.TabIndex = 54;
            this.lblTitle.Text = "PowerBroker Desktops Authorization";
            // 
            // BlockedAppDlgCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.exeIcon);
            this.Controls.Add(this.lblMessageBody);
            this.Controls.Add(this.lblEmailAddr);
            this.Controls.Add(this.lblProgramPath);
            this.Controls.Add(this.lblProgramPublisher);
            this.Controls.Add(this.lblProgramName);
            this.Controls.Add(this.picBoxLogo);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.pbTitleHeader);
            this.Name = "BlockedAppDlgCtrl";
            this.Size = new System.Drawing.Size(440, 300);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitleHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.exeIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
