/*
 * Holds the title, header, body, logo, three program-detail flags, email details and close-button
 * text for a blocked-application message box. Field initializers supply resource defaults, and
 * SetData overwrites all ten properties from the BlockedAppMsgBox section of a GPOMessageBox. It
 * copies strings as they are and turns stored numbers into flags.
 */
using CymeTec.MessageBoxes.Data;
using JaldeRa.Resources;

namespace JaldeRa
{
	public class BlockedAppMessageObject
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
			// gpoMessageBox and its BlockedAppMsgBox section must both be non-null, since every
			// line dereferences them.
			Title = gpoMessageBox.BlockedAppMsgBox.Title;
			Header = gpoMessageBox.BlockedAppMsgBox.Header;
			MessageBody = gpoMessageBox.BlockedAppMsgBox.MessageBody;
			Logo = gpoMessageBox.BlockedAppMsgBox.Logo;
			// Each flag is read as an integer and then as a boolean: 0 gives false, while 1 or any
			// other non-zero value gives true. If a conversion throws, the properties set above it
			// keep their new values and those below keep their old ones.
			DisplayProgramName = System.Convert.ToBoolean(System.Convert.ToInt32(gpoMessageBox.BlockedAppMsgBox.DisplayProgramName));
			DisplayProgramPublisher = System.Convert.ToBoolean(System.Convert.ToInt32(gpoMessageBox.BlockedAppMsgBox.DisplayProgramPublisher));
			DisplayProgramPath = System.Convert.ToBoolean(System.Convert.ToInt32(gpoMessageBox.BlockedAppMsgBox.DisplayProgramPath));
			EmailAddress = gpoMessageBox.BlockedAppMsgBox.EmailAddress;
			EmailSubject = gpoMessageBox.BlockedAppMsgBox.EmailSubject;
			CloseBtn = gpoMessageBox.BlockedAppMsgBox.CloseBtn;
		}

		private string _title = MineVel.Default_Title;
		private string _header = MineVel.Default_BlockedApp_MsgHeader;
		private string _logo = string.Empty;
		private string _messageBody = MineVel.Default_BlockedApp_MsgBody;
		/// <summary>
		/// All three program-detail flags start true, so a fresh object shows name, path and
		/// publisher until SetData says otherwise.
		/// </summary>
		private bool _displayProgramName = true;
		private bool _displayProgramPath = true;
		private bool _displayProgramPublisher = true;
		/// <summary>
		/// The email address and subject start from resource defaults, and SetData replaces both,
		/// including with an empty or null stored value.
		/// </summary>
		private string _emailAddress = MineVel.Default_Email_Addr;
		private string _emailSubject = MineVel.BlockedApp_DefaultEmailSubj;
		private string _closeBtn = MineVel.Default_CloseBtn;
	}
}
