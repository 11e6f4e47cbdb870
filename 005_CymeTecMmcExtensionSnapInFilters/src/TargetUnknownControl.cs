using System.Windows.Forms;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
	/// <summary>
	/// Editor shown for an unrecognized item, or when nothing is selected; the editors of the
	/// items with no settings of their own show their description in its label.
	/// </summary>
	public class TargetUnknownControl : TargetControl
	{
		protected Label lblDescription;

		public TargetUnknownControl()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lblDescription = new System.Windows.Forms.Label();
			this.SuspendLayout();
			this.lblDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.lblDescription.Location = new System.Drawing.Point(3, 9);
			this.lblDescription.Name = "lblDescription";
			this.lblDescription.Size = new System.Drawing.Size(720, 47);
			this.lblDescription.Text = "";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.lblDescription);
			this.Name = "TargetUnknownControl";
			this.ResumeLayout(false);
		}
	}
}
