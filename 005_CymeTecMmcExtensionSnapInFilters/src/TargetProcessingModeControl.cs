/*
 * Shows ten processing-mode flags as check boxes. SetData loads them from strings, and
 * AddEventHandlers attaches caller handlers to each box's CheckedChanged event, with both methods
 * pairing arguments to boxes in the same order.
 */
using System;
using System.Windows.Forms;

namespace CymeTec.Mmc.ExtensionSnapIn.Filters
{
	public partial class TargetProcessingModeControl : TargetControl
	{
		public TargetProcessingModeControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		/// <summary>
		/// Only the exact string "1" checks a box. "0", "", "true" or any other value leaves it
		/// unchecked, and a null argument throws because Equals is called on it.
		/// </summary>
		public void SetData(String backgroundProc, String asynchProc, String synchProc, String forcedRefresh, String linkTransition, String noChanges, String rsopTransition, String slowLink, String safeBoot, String verboseLogging)
		{
			chkBackground.Checked = backgroundProc.Equals("1");
			chkAsynchronous.Checked = asynchProc.Equals("1");
			chkSynchronous.Checked = synchProc.Equals("1");

			chkForcedRefresh.Checked = forcedRefresh.Equals("1");
			chkLinkTransition.Checked = linkTransition.Equals("1");
			chkNoChanges.Checked = noChanges.Equals("1");
			chkrsopTransition.Checked = rsopTransition.Equals("1");
			chkSlowLink.Checked = slowLink.Equals("1");
			chkSafeBoot.Checked = safeBoot.Equals("1");
			chkVerboseLogging.Checked = verboseLogging.Equals("1");
		}

		/// <summary>
		/// Each call adds handlers rather than replacing them, so calling this twice fires each
		/// handler twice. If SetData runs after this, every box whose state it changes raises its
		/// handler.
		/// </summary>
		public void AddEventHandlers(EventHandler backgroundProc, EventHandler asynchProc, EventHandler synchProc, EventHandler forcedRefresh, EventHandler linkTransition, EventHandler noChanges, EventHandler rsopTransition, EventHandler slowLink, EventHandler safeBoot, EventHandler verboseLogging)
		{
			chkBackground.CheckedChanged += backgroundProc;
			chkAsynchronous.CheckedChanged += asynchProc;
			chkSynchronous.CheckedChanged += synchProc;

			chkForcedRefresh.CheckedChanged += forcedRefresh;
			chkLinkTransition.CheckedChanged += linkTransition;
			chkNoChanges.CheckedChanged += noChanges;
			chkrsopTransition.CheckedChanged += rsopTransition;
			chkSlowLink.CheckedChanged += slowLink;
			chkSafeBoot.CheckedChanged += safeBoot;
			chkVerboseLogging.CheckedChanged += verboseLogging;
		}
	}
}
