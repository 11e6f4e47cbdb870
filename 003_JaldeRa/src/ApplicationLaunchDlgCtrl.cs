using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CymeTec.MessageBoxes.Data;
using JaldeRa.Resources;

namespace JaldeRa
{
    /// <summary>
    /// Preview of the Application Launch message: the password and reason boxes show as the
    /// message asks for authentication and justification.
    /// </summary>
    public class ApplicationLaunchDlgCtrl : UserControl
    {
        #region Variables
        private IContainer components = null;
        protected Label lblTitle;
        protected TextBox lblHeader;
        protected PictureBox picBoxLogo;
        protected Label lblProgramName;
        protected Label lblProgramPublisher;
        protected Label lblProgramPath;
        protected TextBox lblMessageBody;
        protected Label lblPassword;
        protected TextBox txtPassword;
        protected Label lblJustification;
        protected TextBox txtJustification;
        protected Button btnDlgOK;
        protected Button btnDlgCancel;
        #endregion

        #region Constructor
        public ApplicationLaunchDlgCtrl()
        {
            InitializeComponent();
            ShowData(MineVel.Default_Title, MineVel.AuthJust_Default_Title, string.Empty, MineVel.AuthJust_Default_MsgBody,
                "1", "1", "1", "1", "1", MineVel.OKBtn, MineVel.CancelBtn);
        }
        #endregion

        #region Public Methods
        public void SetControlData(GPOMessageBox selectedMessage)
        {
            AppLaunch_MessageBox msgBox = selectedMessage.AppLaunchMsgBox;
            ShowData(msgBox.Title, msgBox.Header, msgBox.Logo, msgBox.MessageBody, msgBox.DisplayProgramName, msgBox.DisplayProgramPublisher,
                msgBox.DisplayProgramPath, msgBox.PromptAuthentication, msgBox.PromptJustification, msgBox.OKBtn, msgBox.CancelBtn);
        }

        /// <summary>
        /// Applies one grid edit; the reason box then follows the message's PromptJustification.
        /// </summary>
        public void UpdateControl(String ctrlName, String ctrlValue, bool promptJustification)
        {
            UpdateControl(ctrlName, ctrlValue);
            lblJustification.Visible = txtJustification.Visible = promptJustification;
        }

        /// <summary>
        /// Applies one edit as the administrator makes it, as BlockedAppDlgCtrl does: flags come
        /// as "True"/"False", an empty logo restores the stop image, a missing logo file is refused.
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
                    if (!String.IsNullOrEmpty(ctrlValue))
                    {
                        if (File.Exists(ctrlValue))
                            picBoxLogo.ImageLocation = ctrlValue;
                        else MessageBox.Show(MineVel.Error_No_Image_Found, MineVel.Dlg_Caption, MessageBoxButtons.OKCancel);
                    }
                    else picBoxLogo.Image = Properties.Resources.Stop1;
                    break;
                case "MessageBody":
                    lblMessageBody.Text = ctrlValue;
                    break;
                case "DisplayProgramName":
                    lblProgramName.Visible = ctrlValue.Equals("True");
                    break;
                case "DisplayProgramPublisher":
                    lblProgramPublisher.Visible = ctrlValue.Equals("True");
                    break;
                case "DisplayProgramPath":
                    lblProgramPath.Visible = ctrlValue.Equals("True");
                    break;
                case "PromptAuthentication":
                    lblPassword.Visible = txtPassword.Visible = ctrlValue.Equals("True");
                    break;
                case "PromptJustification":
                    lblJustification.Visible = txtJustification.Visible = ctrlValue.Equals("True");
                    break;
                case "OKBtn":
                    if (!String.IsNullOrEmpty(ctrlValue))
                        btnDlgOK.Text = ctrlValue;
                    break;
                case "CancelBtn":
                    if (!String.IsNullOrEmpty(ctrlValue))
                        btnDlgCancel.Text = ctrlValue;
                    break;
            }
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Fills the preview from stored values: texts replace the shown ones only when non-empty,
        /// flags are "1" for shown.
        /// </summary>
        protected void ShowData(string title, string header, string logo, string messageBody, string displayProgramName,
            string displayProgramPublisher, string displayProgramPath, string promptAuthentication, string promptJustification,
            string okBtn, string cancelBtn)
        {
            if (!String.IsNullOrEmpty(title))
                lblTitle.Text = title;
            if (!String.IsNullOrEmpty(header))
                lblHeader.Text = header;
            if (!String.IsNullOrEmpty(logo))
                picBoxLogo.ImageLocation = logo;
            lblMessageBody.Text = messageBody;
            lblProgramName.Visible = displayProgramName == "1";
            lblProgramPublisher.Visible = displayProgramPublisher == "1";
            lblProgramPath.Visible = displayProgramPath == "1";
            lblPassword.Visible = txtPassword.Visible = promptAuthentication == "1";
            lblJustification.Visible = txtJustification.Visible = promptJustification == "1";
            if (!String.IsNullOrEmpty(okBtn))
                btnDlgOK.Text = okBtn;
            if (!String.IsNullOrEmpty(cancelBtn))
                btnDlgCancel.Text = cancelBtn;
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
        private void InitializeComponent()
        {
            Font boldFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle = new Label { AutoSize = true, Font = boldFont, Location = new Point(3, 4), Name = "lblTitle" };
            this.lblHeader = new TextBox { BackColor = SystemColors.Control, BorderStyle = BorderStyle.None, Font = boldFont, Location = new Point(16, 41),
                Multiline = true, Name = "lblHeader", Size = new Size(343, 39) };
            this.picBoxLogo = new PictureBox { Image = JaldeRa.Properties.Resources.Stop1, Location = new Point(376, 41), Name = "picBoxLogo", Size = new Size(32, 32) };
            this.lblProgramName = new Label { AutoSize = true, Font = boldFont, Location = new Point(104, 89), Name = "lblProgramName", Text = "Program Name" };
            this.lblProgramPublisher = new Label { AutoSize = true, Font = boldFont, Location = new Point(104, 107), Name = "lblProgramPublisher", Text = "Program Publisher" };
            this.lblProgramPath = new Label { AutoSize = true, Font = boldFont, Location = new Point(104, 125), Name = "lblProgramPath", Text = "Program Path" };
            this.lblMessageBody = new TextBox { BackColor = SystemColors.Control, BorderStyle = BorderStyle.None, Font = boldFont, Location = new Point(19, 150),
                Multiline = true, Name = "lblMessageBody", Size = new Size(406, 39) };
            this.lblPassword = new Label { AutoSize = true, Location = new Point(19, 199), Name = "lblPassword", Text = "Password:" };
            this.txtPassword = new TextBox { Location = new Point(104, 196), Name = "txtPassword", Size = new Size(200, 20), UseSystemPasswordChar = true };
            this.lblJustification = new Label { AutoSize = true, Location = new Point(19, 225), Name = "lblJustification", Text = "Reason:" };
            this.txtJustification = new TextBox { Location = new Point(104, 222), Name = "txtJustification", Size = new Size(308, 20) };
            this.btnDlgOK = new Button { Font = boldFont, Location = new Point(266, 261), Name = "btnDlgOK", Size = new Size(70, 25) };
            this.btnDlgCancel = new Button { Font = boldFont, Location = new Point(342, 261), Name = "btnDlgCancel", Size = new Size(70, 25) };
            this.SuspendLayout();
            this.Controls.AddRange(new Control[] { lblTitle, lblHeader, picBoxLogo, lblProgramName, lblProgramPublisher, lblProgramPath,
                lblMessageBody, lblPassword, txtPassword, lblJustification, txtJustification, btnDlgOK, btnDlgCancel });
            this.Name = "ApplicationLaunchDlgCtrl";
            this.Size = new System.Drawing.Size(440, 300);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
