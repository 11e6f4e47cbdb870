/*
 * Holds the title, body, email address, show-dialog flag and OK-button text for a failure box. The
 * fields start at resource defaults with an empty email address. SetData copies all five from the
 * IEFailureMsgBox section of a GPOMessageBox, turning its stored number into the flag.
 */
using CymeTec.MessageBoxes.Data;
using JaldeRa.Resources;

namespace JaldeRa
{
	public class IEFailureMessageObject
	{
		public string Title
		{
			get
			{
				return _title;
			}
			set
			{
				_title = value;
			}
		}

		public string MessageBody
		{
			get
			{
				return _messageBody;
			}
			set
			{
				_messageBody = value;
			}
		}

		public string EmailAddress
		{
			get
			{
				return _emailAddress;
			}
			set
			{
				_emailAddress = value;
			}
		}

		public bool ShowDialog
		{
			get
			{
				return _showDialog;
			}
			set
			{
				_showDialog = value;
			}
		}

		public string OKBtn
		{
			get
			{
				return _okButton;
			}
			set
			{
				_okButton = value;
			}
		}

		public void SetData(GPOMessageBox gpoMessageBox)
		{
			Title = gpoMessageBox.IEFailureMsgBox.Title;
			MessageBody = gpoMessageBox.IEFailureMsgBox.MessageBody;
			EmailAddress = gpoMessageBox.IEFailureMsgBox.EmailAddress;
			// ShowDialog is 0 for false and any other number for true. An unconvertible value
			// throws before OKBtn is set.
			ShowDialog = System.Convert.ToBoolean(System.Convert.ToInt32(gpoMessageBox.IEFailureMsgBox.ShowDialog));
			// The source member is OKButton, while this class exposes OKBtn.
			OKBtn = gpoMessageBox.IEFailureMsgBox.OKButton;
		}

		private string _title = MineVel.IEFailure_Default_Title;
		private string _messageBody = MineVel.IEFailure_Default_DlgMsg;
		private string _emailAddress = string.Empty;
		private bool _showDialog = true;
		private string _okButton = MineVel.IEFailure_Default_OKBtn;
	}
}
