/*
 * Keeps two per-user choices in the registry: whether to show this introductory wizard page again,
 * and whether to disable the wizard. Both are stored as DWORD values under one key. The static
 * properties read them back, so callers can query them without creating a page. The checkbox
 * handlers write a value each time a box changes. The constructor seeds both boxes from the stored
 * values, so the page opens showing the current settings.
 */
#region Using Directives
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

using CymeTec.Wizard.Framework;
using CymeTec.Wizard.RuleWizard.Properties;

using Microsoft.Win32;
#endregion Using Directives

namespace CymeTec.Wizard.RuleWizard
{
    public partial class BeforeYouStartPage : WizardPage, IRuleWizardPage
    {
        #region Constructors
        public BeforeYouStartPage(WizardForm wiz, string Id)
            : base(wiz)
        {
            InitializeComponent();

            base.Id = Id;
            base.Name = Id;
            base.Logo = global::CymeTec.Wizard.RuleWizard.ResourcesNeutral.rulelogo;

            this.Headline = Resources.BeforeYouStartHeadline;
            this.StepTitle = Resources.BeforeYouStartStepTitle;

            beforeYouStartPageLabel.Text = Resources.BeforeYouStartPageLabel;
            neverShowAgainButton.Text = Resources.BeforeYouStartPageDontShowAgain;
            disableWizardChkBox.Text = Resources.DisableWizardChkBox;
            // The CheckedChanged handlers are wired in InitializeComponent before this runs.
            // Setting Checked to true here raises NeverShowAgainButton_CheckedChanged, which
            // writes back the value just read (0). False is the default, so it raises no event.
            neverShowAgainButton.Checked = !BeforeYouStartPage.ShouldPageBeShown;
            disableWizardChkBox.Checked = WizardDisabled;

            // The help link stays hidden until HelpLinkText assigns it text.
            beforeYouStartHelpLinkLabel.Visible = false;

            // The text panel is anchored to the left for left-to-right UI cultures and to the
            // right for right-to-left ones.
            if (!CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                flowLayoutPanel2.Anchor = AnchorStyles.Left | AnchorStyles.Top;
            }
            else
            {
                flowLayoutPanel2.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            }
        }

        /// <summary>
        /// The reader properties and the writer handlers share these key parts and value names. If
        /// one side changes without the other, the page can no longer find its stored choices.
        /// </summary>
        private const string _subKeyCymeTec = @"Software\CymeTec";
        private const string _keyAppID = "PBWDRuleWizard";
        private const string _valueShowBeforeYouStartPage = "ShowBeforeYouStartPage";
        private const string _valueDisableWizard = "DisableWizard";

        /// <summary>
        /// Reads HKCU\Software\CymeTec\PBWDRuleWizard\ShowBeforeYouStartPage. Only a stored 0 hides
        /// the page; a missing key or value, any other number, or any read or conversion failure
        /// leaves the page shown.
        /// </summary>
        static public bool ShouldPageBeShown
        {
            get
            {
                // By default, we want to show this dialog
                bool shouldPageBeShown = true;

                try
                {
                    // Path.Combine joins the two parts with the platform directory separator. On
                    // Windows that is the backslash the registry expects.
                    string ParentKeyName = Path.Combine(_subKeyCymeTec, _keyAppID);
                    RegistryKey key = Registry.CurrentUser.OpenSubKey(ParentKeyName);
                    if (key != null)
                    {
                        object result = key.GetValue(_valueShowBeforeYouStartPage, 1);
                        if (Convert.ToInt32(result) == 0)
                        {
                            shouldPageBeShown = false;
                        }
                    }
                }
                catch (Exception)
                {
                }
                return shouldPageBeShown;
            }
        }

        /// <summary>
        /// Only a stored 1 disables the wizard. A missing key or value, any other number such as 2,
        /// or any read or conversion failure returns false.
        /// </summary>
        static public bool WizardDisabled
        {
            get
            {
                // By default, wizard is active
                bool wizardDisabled = false;

                try
                {
                    string ParentKeyName = Path.Combine(_subKeyCymeTec, _keyAppID);
                    RegistryKey key = Registry.CurrentUser.OpenSubKey(ParentKeyName);
                    if (key != null)
                    {
                        object result = key.GetValue(_valueDisableWizard, 0);
                        if (Convert.ToInt32(result) == 1)
                        {
                            wizardDisabled = true;
                        }
                    }
                }
                catch (Exception)
                {
                }
                return wizardDisabled;
            }
        }

        #endregion

        #region Properties
        /// <summary>
        /// This property is write-only. Once text is set, the link stays visible, because nothing
        /// in this class hides it again.
        /// </summary>
        internal string HelpLinkText
        {
            set
            {
                beforeYouStartHelpLinkLabel.Text = value;
                beforeYouStartHelpLinkLabel.Visible = true;
            }
        }
        #endregion Properties

        #region Private Methods

        #region IRuleWizardPage Members
        /// <summary>
        /// The page asks the owning form to manage the following pages, then puts focus on the
        /// first checkbox. If the owning form does not implement IRuleWizardForm, the cast throws.
        /// </summary>
        public override void OnActivated()
        {
            base.OnActivated();

            ((IRuleWizardForm)Wizard).ManageNextPages();

            neverShowAgainButton.Focus();
        }

        public override void OnDeactivated()
        {
            base.OnDeactivated();
        }

        /// <summary>
        /// The page has no input that can block moving on, so validation always succeeds.
        /// </summary>
        public bool Validates()
        {
            return true;
        }
        #endregion IRuleWizardPage Members

        #endregion Private Methods

        /// <summary>
        /// The page's HelpKeyword is passed to the owning form's help handler.
        /// </summary>
        private void BeforeYouStartHelpLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ((IRuleWizardForm)Wizard).InvokeHelp(HelpKeyword);
        }

        /// <summary>
        /// Writes 0 when the box is checked and 1 when it is cleared, which is the encoding
        /// ShouldPageBeShown reads. CreateSubKey creates any missing key along the path. Any
        /// exception is ignored, and the checkbox keeps its new state either way.
        /// </summary>
        private void NeverShowAgainButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                RegistryKey key = Registry.CurrentUser.CreateSubKey(_subKeyCymeTec);
                if (key != null)
                {
                    RegistryKey subkey = key.CreateSubKey(_keyAppID, RegistryKeyPermissionCheck.ReadWriteSubTree);
                    if (subkey != null)
                    {
                        subkey.SetValue(_valueShowBeforeYouStartPage,
                            neverShowAgainButton.Checked ? 0 : 1, RegistryValueKind.DWord);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes 1 when the box is checked and 0 when it is cleared, which WizardDisabled reads
        /// back. Failures are ignored, as in the other handler.
        /// </summary>
        private void DisableWizardChkBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                RegistryKey key = Registry.CurrentUser.CreateSubKey(_subKeyCymeTec);
                if (key != null)
                {
                    RegistryKey subkey = key.CreateSubKey(_keyAppID, RegistryKeyPermissionCheck.ReadWriteSubTree);
                    if (subkey != null)
                    {
                        subkey.SetValue(_valueDisableWizard,
                            disableWizardChkBox.Checked ? 1 : 0, RegistryValueKind.DWord);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
