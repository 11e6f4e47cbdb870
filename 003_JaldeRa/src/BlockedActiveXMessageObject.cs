/*
 * Holds the title, header, body, logo, description flag, email details and close-button text for a
 * blocked-ActiveX message box. Fields start at resource defaults. SetData replaces all eight
 * properties from the BlockedActiveXMsgBox section of a GPOMessageBox, so a null in the source
 * becomes null here.
 */
using CymeTec.MessageBoxes.Data;
using JaldeRa.Resources;

namespace JaldeRa
{
	public class BlockedActiveXMessageObject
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

		public string Header
		{
			get
			{
				return _header;
			}
			set
			{
				_header = value;
			}
		}

		public string Logo
		{
			get
			{
				return _logo;
			}
			set
			{
				_logo = value;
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

		public bool DisplayDescription
		{
			get
			{
				return _displayDescription;
			}
			set
			{
				_displayDescription = value;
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

		public string EmailSubject
		{
			get
			{
				return _emailSubject;
			}
			set
			{
				_emailSubject = value;
			}
		}

		public string CloseBtn
		{
			get
			{
				return _closeBtn;
			}
			set
			{
				_closeBtn = value;
			}
		}

		public void SetData(GPOMessageBox gpoMessageBox)
		{
			Title = gpoMessageBox.BlockedActiveXMsgBox.Title;
			Header = gpoMessageBox.BlockedActiveXMsgBox.Header;
			MessageBody = gpoMessageBox.BlockedActiveXMsgBox.MessageBody;
			Logo = gpoMessageBox.BlockedActiveXMsgBox.Logo;
			// The Convert.ToInt32 then Convert.ToBoolean step turns 0 into false and any other
			// number into true. An unconvertible value throws, with Title through Logo already
			// overwritten.
			DisplayDescription = System.Convert.ToBoolean(System.Convert.ToInt32(gpoMessageBox.BlockedActiveXMsgBox.DisplayDescription));
			EmailAddress = gpoMessageBox.BlockedActiveXMsgBox.EmailAddress;
			EmailSubject = gpoMessageBox.BlockedActiveXMsgBox.EmailSubject;
			CloseBtn = gpoMessageBox.BlockedActiveXMsgBox.CloseBtn;
		}

		private string _title = MineVel.Default_Title;
		private string _header = MineVel.Default_ActiveX_Msg_Header;
		private string _logo = string.Empty;
		private string _messageBody = MineVel.Default_ActiveX_Msg_Body;
		/// <summary>
		/// Until SetData runs, the description is shown and the email fields carry resource
		/// defaults.
		/// </summary>
		private bool _displayDescription = true;
		private string _emailAddress = MineVel.Default_Email_Addr;
		private string _emailSubject = MineVel.BlockedActiveX_DefaultEmailSubj;
		private string _closeBtn = MineVel.Default_CloseBtn;
	}
}
