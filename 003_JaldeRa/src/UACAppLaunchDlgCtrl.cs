using CymeTec.MessageBoxes.Data;
using JaldeRa.Resources;

namespace JaldeRa
{
    /// <summary>
    /// Preview of the UAC Application Launch message: the same dialog as Application Launch, filled
    /// from the message's UAC part.
    /// </summary>
    public class UACAppLaunchDlgCtrl : ApplicationLaunchDlgCtrl
    {
        public UACAppLaunchDlgCtrl()
        {
            lblHeader.Text = MineVel.Default_AppLaunch_Header;
            Name = "UACAppLaunchDlgCtrl";
        }

        public new void SetControlData(GPOMessageBox selectedMessage)
        {
            UACAppLaunch_MessageBox msgBox = selectedMessage.UACAppLaunchMsgBox;
            ShowData(msgBox.Title, msgBox.Header, msgBox.Logo, msgBox.MessageBody, msgBox.DisplayProgramName, msgBox.DisplayProgramPublisher,
                msgBox.DisplayProgramPath, msgBox.PromptAuthentication, msgBox.PromptJustification, msgBox.OKBtn, msgBox.CancelBtn);
        }
    }
}
