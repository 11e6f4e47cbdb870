using System.Windows.Forms;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
	/// <summary>
	/// Base of every item editor shown in the lower pane of FilterMain. The editors are laid out
	/// for the pane's default size, 740 x 234, which anchored controls keep their distances to
	/// when FilterMain sizes the pane.
	/// </summary>
	public class TargetControl : UserControl
	{
		public TargetControl()
		{
			this.Size = new System.Drawing.Size(740, 234);
		}
	}
}
