/*
 * Holds the title, header, logo, body, display flags, cancel-behaviour flag, email details and
 * button text for a box shown when a UAC prompt is detected. Field initializers give resource
 * defaults, and SetData overwrites all twelve properties from the UACPromptDetectedMsgBox section
 * of a GPOMessageBox.
 */
using CymeTec.MessageBoxes.Data;
using JaldeRa.Resources;

namespace JaldeRa
{
	public class UACPromptDetectedMessageObject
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

		public bool DisplayProgramName
		{
			get
			{
				return _displayProgramName;
			}
			set
			{
				_displayProgramName = value;
			}
		}

		public bool DisplayProgramPublisher
		{
			get
			{
				return _displayProgramPublisher;
			}
			set
			{
				_displayProgramPublisher = value;
			}
		}

		public bool DisplayProgramPath
		{
			get
			{
				return _displayProgramPath;
			}
			set
			{
				_displayProgramPath = value;
			}
		}

		public bool DisplayUACOnCancel
		{
			get
			{
				return _displayUACCancelBtn;
			}
			set
			{
				_displayUACCancelBtn = value;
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

		public string CancelBtn
		{
			get
			{
				return _cancelBtn;
			}
			set
			{
				_cancelBtn = value;
			}
		}

		public string OKBtn
		{
			get
			{
				return _okBtn;
			}
			set
			{
				_okBtn = value;
			}
		}

		public void SetData(GPOMessageBox gpoMessageBox)
		{
			Title = gpoMessageBox.UACPromptDetectedMsgBox.Title;
			Header = gpoMessageBox.UACPromptDetectedMsgBox.Header;
			MessageBody = gpoMessageBox.UACPromptDetectedMsgBox.MessageBody;
			Logo = gpoMessageBox.UACPromptDetectedMsgBox.Logo;
			DisplayProgramName = System.Convert.ToBoolean(System.Convert.ToInt32(gpoMessageBox.UACPromptDetectedMsgBox.DisplayProgramName));
			DisplayProgramPublisher = System.Convert.ToBoolean(System.Convert.ToInt32(gpoMessageBox.UACPromptDetectedMsgBox.DisplayProgramPublisher));
			DisplayProgramPath = System.Convert.ToBoolean(System.Convert.ToInt32(gpoMessageBox.UACPromptDetectedMsgBox.DisplayProgramPath));
			// DisplayUACOnCancel uses the same conversion as the other flags: 0 gives false and
			// non-zero gives true. An unconvertible value throws before the email and button
			// properties are copied.
			DisplayUACOnCancel = System.Convert.ToBoolean(System.Convert.ToInt32(gpoMessageBox.UACPromptDetectedMsgBox.DisplayUACOnCancel));
			EmailAddress = gpoMessageBox.UACPromptDetectedMsgBox.EmailAddress;
			EmailSubject = gpoMessageBox.UACPromptDetectedMsgBox.EmailSubject;
			CancelBtn = gpoMessageBox.UACPromptDetectedMsgBox.CancelBtn;
			OKBtn = gpoMessageBox.UACPromptDetectedMsgBox.OKBtn;
		}

		/// <summary>
		/// This flag has no initializer, so it starts false, unlike the program-detail flags, which
		/// start true. DisplayUACOnCancel reads and writes it.
		/// </summary>
		private bool _displayUACCancelBtn;
		private string _title = MineVel.Default_Title;
		private string _header = MineVel.Elevation_Title_Default;
		private string _logo = string.Empty;
		private string _messageBody = MineVel.ElevationDlg_MessageBody;
		private bool _displayProgramName = true;
		private bool _displayProgramPath = true;
		private bool _displayProgramPublisher = true;
		/// <summary>
		/// The email address and subject start from resource defaults, and SetData replaces both
		/// with the stored strings as they are.
		/// </summary>
		private string _emailAddress = MineVel.Default_Email_Addr;
		private string _emailSubject = MineVel.Default_Email_Subj;
		private string _okBtn = MineVel.OKBtn;
		private string _cancelBtn = MineVel.CancelBtn;
	}
}
