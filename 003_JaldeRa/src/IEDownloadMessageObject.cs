/*
 * Holds three string settings for a download progress box: progress dialog, percent complete and
 * cancel-button text. SetData replaces all three from the IEDownloadMsgBox section of a
 * GPOMessageBox.
 */
using CymeTec.MessageBoxes.Data;
using JaldeRa.Resources;

namespace JaldeRa
{
	public class IEDownloadMessageObject
	{
		public string ProgressDialog
		{
			get
			{
				return _progressDialog;
			}
			set
			{
				_progressDialog = value;
			}
		}

		public string PercentComplete
		{
			get
			{
				return _percentComplete;
			}
			set
			{
				_percentComplete = value;
			}
		}

		public string CancelBtn
		{
			get
			{
				return _cancelButton;
			}
			set
			{
				_cancelButton = value;
			}
		}
		
		public void SetData(GPOMessageBox gpoMessageBox)
		{
			CancelBtn = gpoMessageBox.IEDownloadMsgBox.CancelBtn;
			PercentComplete = gpoMessageBox.IEDownloadMsgBox.PercentComplete;
			ProgressDialog = gpoMessageBox.IEDownloadMsgBox.ProgressDialog;
		}

		/// <summary>
		/// These two defaults are kept as strings. SetData overwrites them with the stored values
		/// without parsing or range checks.
		/// </summary>
		private string _progressDialog = "1";
		private string _percentComplete = "90";
		private string _cancelButton = MineVel.IEDownload_Default_CancelBtn;
	}
}
