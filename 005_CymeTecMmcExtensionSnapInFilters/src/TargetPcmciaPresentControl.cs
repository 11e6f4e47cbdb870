namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
	/// <summary>
	/// Editor of the PCMCIA present item, which has no settings of its own.
	/// </summary>
	public class TargetPcmciaPresentControl : TargetUnknownControl
	{
		public TargetPcmciaPresentControl()
		{
			this.lblDescription.Text = Resources.Common.FilterPCMCIADescription;
			this.Name = "TargetPcmciaPresentControl";
		}
	}
}
