/*
 * Presents five mutually exclusive radio buttons inside one group box and turns the selected one
 * into an integrity level constant. The constructor builds the designer layout, replaces the
 * placeholder captions with resource strings and preselects the high button. Callers read
 * IntegrityLevel and Validates, and the RuleControlChanged event is raised only through
 * OnRuleControlChanged.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CymeTec.GPO.Policy;
using System.Security.Permissions;

namespace CymeTec.Wizard.RuleWizard
{
    public partial class IntegrityLevelControl : UserControl
    {
        #region Events

        ///////////////////////////////////////////////////////////////////////
		/// <summary>
		/// Rule Control Changed event.  It is fired when the control has changed.
		/// </summary>
		/////////////////////////////////////////////////////////////////////
        public event RuleControlChangedEventHandler RuleControlChanged;
		#endregion

        #region Constructors
        //////////////////////////////////////////////////////////////////////////////
        /// <summary>
        /// Integrity Level Control constructor.
        /// </summary>
        ///////////////////////////////////////////////////////////////////////////
        public IntegrityLevelControl()
        {
            // Must run first, because the caption assignments below use the controls it creates.
            InitializeComponent();
            // Resource strings replace the designer's placeholder captions, such as "Low Radio
            // Btn".
            integrityLevelCntrInfo1Label.Text = Properties.Resources.IntegrityLevelCntrInfo1Label;
            integrityLevelGrpBx.Text = Properties.Resources.IntegrityLevelGrpBx;
            untrustedRadioBtn.Text = Properties.Resources.UntrustedRadioBtn;
            lowRadioBtn.Text = Properties.Resources.LowRadioBtn;
            mediumRadioBtn.Text = Properties.Resources.MedRadioBtn;
            highRadioBtn.Text = Properties.Resources.HighRadioBtn;
            systemRadioBtn.Text = Properties.Resources.SystemRadioBtn;
            // Makes High the initial selection, so IntegrityLevel returns the high constant until
            // the user picks another button.
            highRadioBtn.Checked = true;
        }
        #endregion

        #region Properties

        /// <summary>
        /// Get Integrity Level Name
        /// </summary>
        public string IntegrityLevel
        {
            get
            {
                // Untrusted is the fallback: it is returned when the untrusted button is checked,
                // and also when no button is checked at all.
                String integLvl = Constants.UntrustedIntegrityConst;
                // The buttons share one group box, so checking one clears the others and at most
                // one of these tests is true.
                if (lowRadioBtn.Checked)
                {
                    integLvl = Constants.LowIntegrityConst;
                }
                else if(mediumRadioBtn.Checked)
                {
                    integLvl = Constants.MediumIntegrityConst;
                }
                else if(highRadioBtn.Checked)
                {
                    integLvl = Constants.HighIntegrityConst;
                }
                else if(systemRadioBtn.Checked)
                {
                    integLvl = Constants.SystemIntegrityConst;
                }
                return integLvl;
            }
        }

        /// <summary>
        /// Check whether validated or not.
        /// </summary>
        public bool Validates
        {
            get
            {
                return true;
            }
        }
        #endregion

        #region Event Processing

        ///////////////////////////////////////////////////////////////////////
		/// <summary>
		/// OnRuleControlChanged event wrapper method.  It fires the event
        /// if someone has registered on it.
		/// </summary>
		/////////////////////////////////////////////////////////////////////
        protected virtual void OnRuleControlChanged(RuleControlChangedEventArgs e)
        {
            // The null test skips raising the event when nothing has subscribed, since invoking a
            // null delegate would throw.
            if (RuleControlChanged != null)
            {
                RuleControlChanged(this, e);
            }
        }
        #endregion
    }
}
