namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
	/// <summary>
	/// Editor of the battery present item, which has no settings of its own.
	/// </summary>
	public class TargetBatteryPresentControl : TargetUnknownControl
	{
		public TargetBatteryPresentControl()
		{
			this.lblDescription.Text = "Battery present: the item matches when the computer has a battery.";
			this.Name = "TargetBatteryPresentControl";
		}
	}
}
