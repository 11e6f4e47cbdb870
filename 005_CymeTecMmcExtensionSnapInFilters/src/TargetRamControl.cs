/*
 * Edits a megabyte threshold in an editable combo box, loaded by SetData and reported through the
 * TextChanged handler passed to AddEventHandlers.
 */
using System;
using System.Windows.Forms;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
	public partial class TargetRamControl : TargetControl
	{
		public TargetRamControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public void SetData(String totalMB)
		{
			cmbTotalMB.Text = totalMB;
		}

		public void AddEventHandlers(EventHandler totalMB)
		{
			cmbTotalMB.TextChanged += totalMB;	
		}

		/// <summary>
		/// On F3, replaces the box text with the selector result for this control's handle, and
		/// clears the box when that result is null or empty.
		/// </summary>
		private void onF3KeyDown(object sender, KeyEventArgs e)
		{
			Keys keyCode = e.KeyCode;

			if (Global.IsF3(keyCode))
			{
				string varNames = Global.resolveVariableSelector(Handle.ToInt32());

				if (!String.IsNullOrEmpty(varNames))
				{
					cmbTotalMB.Text = varNames;
				}
				else
				{
					cmbTotalMB.Text = "";
				}
			}
		}
	}
}
