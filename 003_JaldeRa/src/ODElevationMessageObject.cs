/*
 * Holds the two context-menu item texts for executables and installer packages. It starts from
 * resource defaults, and SetData copies both from the ODElevationMsgBox section of a
 * GPOMessageBox.
 */
using CymeTec.MessageBoxes.Data;
using JaldeRa.Resources;

namespace JaldeRa
{
	public class ODElevationMessageObject
	{
		public string ExeContextMenuItem
		{
			get
			{
				return _exeMenuItem;
			}
			set
			{
				_exeMenuItem = value;
			}
		}

		public string MSIContextMenuItem
		{
			get
			{
				return _msiMenuItem;
			}
			set
			{
				_msiMenuItem = value;
			}
		}
				
		public void SetData(GPOMessageBox gpoMessageBox)
		{
			MSIContextMenuItem = gpoMessageBox.ODElevationMsgBox.MSIContextMenuItem;
			ExeContextMenuItem = gpoMessageBox.ODElevationMsgBox.ExeContextMenuItem;
		}
		
		private string _exeMenuItem = MineVel.ODE_RunElevated;
		private string _msiMenuItem = MineVel.ODE_InstallElevated;
	}
}
