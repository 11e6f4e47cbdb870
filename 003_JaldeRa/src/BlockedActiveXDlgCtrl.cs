/*
 * Fills a preview of a blocked ActiveX message box in two ways. SetControlData copies a whole
 * GPOMessageBox's BlockedActiveXMsgBox data at once, and UpdateControl changes one element, picked
 * by name. UpdateColorDialog tints the band behind the header. Defaults from InitializeComponent
 * stay in place wherever a stored value is empty.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CymeTec.MessageBoxes.Data;
using JaldeRa.Resources;

namespace JaldeRa
{
    public class BlockedActiveXDlgCtrl : UserControl
    {
        #region Variables
        private IContainer components = null;
        private Label lblEmailAddr;
        private Label lblDescription;
        private PictureBox picBoxLogo;
        private Button btnClose;
        /// <summary>
        /// A borderless multiline TextBox with the Control background colour, so it looks like a
        /// label. MaxLength 256 caps only typed input.
        /// </summary>
        private TextBox lblHeader;
        private TextBox lblMessageBody;
        private PictureBox pbTitleHeader;
        private Label lblTitle;        
        #endregion

        #region Constructor
        public BlockedActiveXDlgCtrl()
        {
            InitializeComponent();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// pbTitleHeader sits at lblHeader's location (16,41) and is added to Controls last, so it
        /// lies behind the header as a coloured band.
        /// </summary>
        public void UpdateColorDialog(Color selectedColor)
        {
            pbTitleHeader.BackColor = selectedColor;
        }
        
        /// <summary>
        /// Only non-empty values replace the designer text and logo. MessageBody is the exception
        /// and is always assigned, even when empty.
        /// </summary>
        public void SetControlData(GPOMessageBox selectedMessage)
        {
            if (!String.IsNullOrEmpty(selectedMessage.BlockedActiveXMsgBox.Title))
                lblTitle.Text = selectedMessage.BlockedActiveXMsgBox.Title;

            if (!String.IsNullOrEmpty(selectedMessage.BlockedActiveXMsgBox.Header))
                lblHeader.Text = selectedMessage.BlockedActiveXMsgBox.Header;

            lblMessageBody.Text = selectedMessage.BlockedActiveXMsgBox.MessageBody;

            if (!String.IsNullOrEmpty(selectedMessage.BlockedActiveXMsgBox.CloseBtn))
                btnClose.Text = selectedMessage.BlockedActiveXMsgBox.CloseBtn;

            // The flag must be exactly "1". Any other text, such as "0" or "true", hides the
            // description.
            if (selectedMessage.BlockedActiveXMsgBox.DisplayDescription.Equals("1"))
                lblDescription.Show();
            else lblDescription.Hide();            

            if (!String.IsNullOrEmpty(selectedMessage.BlockedActiveXMsgBox.EmailAddress))
                lblEmailAddr.Text = selectedMessage.BlockedActiveXMsgBox.EmailAddress;

            if (!String.IsNullOrEmpty(selectedMessage.BlockedActiveXMsgBox.Logo))
                picBoxLogo.ImageLocation = selectedMessage.BlockedActiveXMsgBox.Logo;
        }

        /// <summary>
        /// Names not listed leave the control unchanged. Title, Header, MessageBody and
        /// EmailAddress accept empty text, but CloseBtn does not.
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
                    // An empty path puts back the built-in Stop1 image. A path to a missing file
                    // only shows an error and keeps the current picture.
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
                case "DisplayDescription":
                    // Here the flag is the text "True", not "1" as in SetControlData.
                    if (ctrlValue.Equals("True"))
                        lblDescription.Show();
                    else lblDescription.Hide();
                    break;
                case "MessageBody":
                    lblMessageBody.Text = ctrlValue;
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
        /// Controls added earlier are stacked on top, which keeps pbTitleHeader behind lblHeader.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblEmailAddr = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblHeader = new System.Windows.Forms.TextBox();
            this.lblMessageBody = new System.Windows.Forms.TextBox();
            this.picBoxLogo = new System.Windows.Forms.PictureBox();
            this.pbTitleHeader = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitleHeader)).BeginInit();
            this.SuspendLayout();
            // 
            // lblEmailAddr
            // 
            this.lblEmailAddr.AutoSize = true;
            this.lblEmailAddr.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEmailAddr.Location = new System.Drawing.Point(16, 203);
            this.lblEmailAddr.Name = "lblEmailAddr";
            this.lblEmailAddr.Size = new System.Drawing.Size(212, 14);
            this.lblEmailAddr.TabIndex = 48;
            this.lblEmailAddr.Text = "System Administrator Email Address";
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescription.Location = new System.Drawing.Point(37, 93);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(70, 14);
            this.lblDescription.TabIndex = 45;
            this.lblDescription.Text = "Description";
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
            this.lblHeader.Text = "ActiveX control has been blocked from installation";            
            // 
            // lblMessageBody
            // 
            this.lblMessageBody.BackColor = System.Drawing.SystemColors.Control;
            this.lblMessageBody.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lblMessageBody.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessageBody.Location = new System.Drawing.Point(19, 143);
            this.lblMessageBody.MaxLength = 350;
            this.lblMessageBody.Multiline = true;
            this.lblMessageBody.Name = "lblMessageBody";
            this.lblMessageBody.Size = new System.Drawing.Size(406, 49);
            this.lblMessageBody.TabIndex = 51;
            this.lblMessageBody.Text = "To request authorization for this ActiveX control please click the link below to" +
    " email your system administrator.";            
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
            // BlockedActiveXDlgCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblMessageBody);
            this.Controls.Add(this.lblEmailAddr);
            this.Controls.Add(this.lblDescription);            
            this.Controls.Add(this.picBoxLogo);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblHeader);
            this.Controls.Add(this.pbTitleHeader);
            this.Name = "BlockedActiveXDlgCtrl";
            this.Size = new System.Drawing.Size(440, 300);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbTitleHeader)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
