// Stands in for IPAddressControlLib.IPAddressControl, the IP address entry box that the terminal
// session editor (005) places on its form; no package registry serves it. A text box holding the
// dotted address, with the two designer properties the form sets.
using System.Windows.Forms;

namespace IPAddressControlLib
{
	public class IPAddressControl : TextBox
	{
		public bool AllowInternalTab { get; set; }

		public bool AutoHeight { get; set; }
	}
}
