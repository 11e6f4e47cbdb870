using System;
using System.Drawing;
using System.Windows.Forms;
using CymeTec.MessageBoxes.Data;
using JaldeRa.Resources;

namespace JaldeRa
{
    /// <summary>
    /// Preview of the UAC Prompt Detected message: the Application Launch dialog without the
    /// password and reason boxes, with the administrator's address and the UAC-on-cancel note.
    /// </summary>
    public class UACPromptDetectedDlgCtrl : ApplicationLaunchDlgCtrl
    {
        private Label lblEmailAddr;
        private Label lblUACOnCancel;

        public UACPromptDetectedDlgCtrl()
        {
            lblEmailAddr = new Label { AutoSize = true, Font = lblTitle.Font, Location = new Point(16, 210), Name = "lblEmailAddr", Text = MineVel.Default_Email_Addr };
            lblUACOnCancel = new Label { AutoSize = true, Location = new Point(16, 232), Name = "lblUACOnCancel", Text = "Cancel shows the UAC prompt", Visible = false };
            Controls.Add(lblEmailAddr);
            Controls.Add(lblUACOnCancel);
            ShowData(MineVel.Default_Title, MineVel.Elevation_Title_Default, string.Empty, MineVel.ElevationDlg_MessageBody,
                "1", "1", "1", "0", "0", MineVel.OKBtn, MineVel.CancelBtn);
            Name = "UACPromptDetectedDlgCtrl";
        }

        public new void SetControlData(GPOMessageBox selectedMessage)
        {
            UACPromptDetected_MessageBox msgBox = selectedMessage.UACPromptDetectedMsgBox;
            ShowData(msgBox.Title, msgBox.Header, msgBox.Logo, msgBox.MessageBody, msgBox.DisplayProgramName, msgBox.DisplayProgramPublisher,
                msgBox.DisplayProgramPath, "0", "0", msgBox.OKBtn, msgBox.CancelBtn);
            if (!String.IsNullOrEmpty(msgBox.EmailAddress))
                lblEmailAddr.Text = msgBox.EmailAddress;
            lblUACOnCancel.Visible = msgBox.DisplayUACOnCancel == "1";
        }

        public new void UpdateControl(String ctrlName, String ctrlValue)
        {
            if (ctrlName.Equals("EmailAddress"))
                lblEmailAddr.Text = ctrlValue;
            else if (ctrlName.Equals("DisplayUACOnCancel"))
                lblUACOnCancel.Visible = ctrlValue.Equals("True");
            else
                base.UpdateControl(ctrlName, ctrlValue);
        }
    }
}
