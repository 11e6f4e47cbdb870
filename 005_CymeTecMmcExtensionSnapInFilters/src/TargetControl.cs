using System.Windows.Forms;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
	/// <summary>
	/// Base of every item editor shown in the lower pane of FilterMain.
	/// </summary>
	public class TargetControl : UserControl
	{
		public TargetControl()
		{
		}
	}
}
