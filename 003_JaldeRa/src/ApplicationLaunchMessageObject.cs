/*
 * Holds the title, header, logo, body, display flags and button text for an application-launch
 * message box, starting from resource defaults in the field initializers. SetData overwrites every
 * property from a GPOMessageBox. It picks the body by matching the box name against three default
 * names, and copies the rest from the AppLaunchMsgBox section.
 */
using CymeTec.MessageBoxes.Data;
using JaldeRa.Resources;

namespace JaldeRa
{
	public class ApplicationLaunchMessageObject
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

		public bool PromptAuthentication
		{
			get
			{
				return _promptAuthentication;
			}
			set
			{
				_promptAuthentication = value;
			}
		}

		public bool PromptJustification
		{
			get
			{
				return _promptJustification;
			}
			set
			{
				_promptJustification = value;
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
			// Name is compared with case-sensitive string.Equals, so it must be non-null. A name
			// matching one of the three default names gets that resource body. Any other name,
			// including a differently cased one, takes the body stored in AppLaunchMsgBox.
			if (gpoMessageBox.Name.Equals(MineVel.Default_Auth_MsgName))
				MessageBody = MineVel.Auth_Default_MsgBody;
			else if (gpoMessageBox.Name.Equals(MineVel.Default_AuthJust_MsgName))
				MessageBody = MineVel.AuthJust_Default_MsgBody;
			else if (gpoMessageBox.Name.Equals(MineVel.Default_Just_MsgName))
				MessageBody = MineVel.Just_Default_MsgBody;
			else
				MessageBody = gpoMessageBox.AppLaunchMsgBox.MessageBody;

			// These properties are copied from AppLaunchMsgBox even when a default name matched,
			// so a stored title or header still replaces the resource default.
			Title = gpoMessageBox.AppLaunchMsgBox.Title;
			Header = gpoMessageBox.AppLaunchMsgBox.Header;
			Logo = gpoMessageBox.AppLaunchMsgBox.Logo;
			// Each flag goes through Convert.ToInt32 and then Convert.ToBoolean, so 0 becomes
			// false and any other number, such as 1 or 2, becomes true. A value that can't be
			// converted throws after the earlier properties have already changed.
			DisplayProgramName = System.Convert.ToBoolean(System.Convert.ToInt32(gpoMessageBox.AppLaunchMsgBox.DisplayProgramName));
			DisplayProgramPublisher = System.Convert.ToBoolean(System.Convert.ToInt32(gpoMessageBox.AppLaunchMsgBox.DisplayProgramPublisher));
			DisplayProgramPath = System.Convert.ToBoolean(System.Convert.ToInt32(gpoMessageBox.AppLaunchMsgBox.DisplayProgramPath));
			PromptJustification = System.Convert.ToBoolean(System.Convert.ToInt32(gpoMessageBox.AppLaunchMsgBox.PromptJustification));
			PromptAuthentication = System.Convert.ToBoolean(System.Convert.ToInt32(gpoMessageBox.AppLaunchMsgBox.PromptAuthentication));
			CancelBtn = gpoMessageBox.AppLaunchMsgBox.CancelBtn;
			OKBtn = gpoMessageBox.AppLaunchMsgBox.OKBtn;
		}

		private string _title = MineVel.Default_Title;
		/// <summary>
		/// The header and body defaults use the AuthJust resource entries, the same body SetData
		/// picks for the Default_AuthJust_MsgName case, and all five flags start true.
		/// </summary>
		private string _header = MineVel.AuthJust_Default_Title;
		private string _logo = string.Empty;
		private string _messageBody = MineVel.AuthJust_Default_MsgBody;
		private bool _promptAuthentication = true;
		private bool _promptJustification = true;
		private bool _displayProgramName = true;
		private bool _displayProgramPublisher = true;
		private bool _displayProgramPath = true;
		private string _okBtn = MineVel.OKBtn;
		private string _cancelBtn = MineVel.CancelBtn;
	}
}
