/*
 * Holds the title, header, logo, body, display and prompt flags, and button text for a UAC
 * application-launch box. Resource defaults fill the fields until SetData overwrites all eleven
 * properties from the UACAppLaunchMsgBox section of a GPOMessageBox. Strings are copied as stored,
 * and numbers are turned into flags.
 */
using System;
using CymeTec.MessageBoxes.Data;
using JaldeRa.Resources;

namespace JaldeRa
{
	public class UACAppLaunchMessageObject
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
			// Unlike ApplicationLaunchMessageObject.SetData, the body is always taken from the
			// stored section, with no check against default names.
			Title = gpoMessageBox.UACAppLaunchMsgBox.Title;
			Header = gpoMessageBox.UACAppLaunchMsgBox.Header;
			MessageBody = gpoMessageBox.UACAppLaunchMsgBox.MessageBody;
			Logo = gpoMessageBox.UACAppLaunchMsgBox.Logo;
			// Each flag is read with Convert.ToInt32 and then Convert.ToBoolean, so a stored 0
			// gives false and 1 or any other non-zero value gives true. A value that can't be
			// converted throws partway through, leaving the earlier properties already replaced.
			DisplayProgramName = System.Convert.ToBoolean(System.Convert.ToInt32(gpoMessageBox.UACAppLaunchMsgBox.DisplayProgramName));
			DisplayProgramPublisher = System.Convert.ToBoolean(System.Convert.ToInt32(gpoMessageBox.UACAppLaunchMsgBox.DisplayProgramPublisher));
			DisplayProgramPath = System.Convert.ToBoolean(System.Convert.ToInt32(gpoMessageBox.UACAppLaunchMsgBox.DisplayProgramPath));
			PromptJustification = System.Convert.ToBoolean(System.Convert.ToInt32(gpoMessageBox.UACAppLaunchMsgBox.PromptJustification));
			PromptAuthentication = System.Convert.ToBoolean(System.Convert.ToInt32(gpoMessageBox.UACAppLaunchMsgBox.PromptAuthentication));
			CancelBtn = gpoMessageBox.UACAppLaunchMsgBox.CancelBtn;
			OKBtn = gpoMessageBox.UACAppLaunchMsgBox.OKBtn;
		}

		private string _title = MineVel.Default_Title;
		/// <summary>
		/// The header default is the app-launch header, but the body default is the AuthJust body,
		/// the same one ApplicationLaunchMessageObject starts with. All five flags start true.
		/// </summary>
		private string _header = MineVel.Default_AppLaunch_Header;
		private string _logo = string.Empty;
		private string _messageBody = MineVel.AuthJust_Default_MsgBody;
		private bool _displayProgramName = true;
		private bool _displayProgramPath = true;
		private bool _displayProgramPublisher = true;
		private bool _promptAuthentication = true;
		private bool _promptJustification = true;
		private string _okBtn = MineVel.OKBtn;
		private string _cancelBtn = MineVel.CancelBtn;
	}
}
