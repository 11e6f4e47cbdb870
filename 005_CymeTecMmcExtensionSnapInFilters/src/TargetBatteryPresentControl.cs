using System.Windows.Forms;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
	/// <summary>
	/// Editor of the battery present item, which has no settings of its own.
	/// </summary>
	public class TargetBatteryPresentControl : TargetControl
	{
		private Label lblDescription;

		public TargetBatteryPresentControl()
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
			this.lblDescription.Text = "Battery present: the item matches when the computer has a battery.";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.lblDescription);
			this.Name = "TargetBatteryPresentControl";
			this.ResumeLayout(false);
		}
	}
}
