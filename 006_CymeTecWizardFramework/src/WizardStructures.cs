/*
 * Enumerations shared across the wizard framework: action outcome states, navigation buttons, how
 * orientation panel steps are enabled, and how titles are numbered.
 */
using System.Windows.Forms;

namespace CymeTec.Wizard.Framework
{
    public enum WizardActionStatus
    {
        NotStarted,
        Incomplete,
        CompleteWithWarning,
        CompleteWithFailure,
        CompleteWithSuccess
    }

    /// <summary>
    /// None is the first member, so it is the default value of a ButtonType.
    /// </summary>
    public enum ButtonType
    {
        None,
        Previous,   // Back button
        Next,       // Next button
        Finish,     // Finish button
        Cancel      // Cancel button
    }

    public enum OrientationPanelStepMode
    {
        Automatic,
        AllEnabled,
        AllDisabled,
        SelectedEnabled,
        WebBrowser
    }

    public enum TitleType
    {
        None,
        Number,
        NumberOfN
    }
}
