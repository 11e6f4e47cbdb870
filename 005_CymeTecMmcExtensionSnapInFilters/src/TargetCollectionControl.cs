namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
	/// <summary>
	/// Editor of the collection item, which has no settings of its own.
	/// </summary>
	public class TargetCollectionControl : TargetUnknownControl
	{
		public TargetCollectionControl()
		{
			this.lblDescription.Text = Resources.Common.FilterCollectionDescription;
			this.Name = "TargetCollectionControl";
		}
	}
}
