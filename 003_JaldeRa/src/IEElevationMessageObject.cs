/*
 * Holds the title, status-bar and navigation-bar text for an elevation box. It starts from
 * resource defaults, and SetData copies all three from the IEElevationMsgBox section of a
 * GPOMessageBox.
 */
using CymeTec.MessageBoxes.Data;
using JaldeRa.Resources;

namespace JaldeRa
{
	public class IEElevationMessageObject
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

		public string StatusBar
		{
			get
			{
				return _statusBar;
			}
			set
			{
				_statusBar = value;
			}
		}

		public string NavigationBar
		{
			get
			{
				return _navigationBar;
			}
			set
			{
				_navigationBar = value;
			}
		}

		public void SetData(GPOMessageBox gpoMessageBox)
		{
			// The strings are assigned as stored, so an empty or null value replaces the resource
			// default.
			Title = gpoMessageBox.IEElevationMsgBox.Title;
			NavigationBar = gpoMessageBox.IEElevationMsgBox.NavigationBar;
			StatusBar = gpoMessageBox.IEElevationMsgBox.StatusBar;
		}

		private string _title = MineVel.IEElevation_Default_Title;
		private string _statusBar = MineVel.IEElevation_Default_StatusBar;
		private string _navigationBar = MineVel.IEElevation_Default_NavBar;
	}
}
