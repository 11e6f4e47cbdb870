namespace CymeTec.Wizard.Framework.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("CymeTec.Wizard.Framework.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To correct the problems, do the following:.
        /// </summary>
        internal static string ActionCorrectionInstruction {
            get {
                return ResourceManager.GetString("ActionCorrectionInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The branch page {0} has no subpages..
        /// </summary>
        internal static string BranchNoSubpage {
            get {
                return ResourceManager.GetString("BranchNoSubpage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The branch page {0} does not exist..
        /// </summary>
        internal static string BranchNotExist {
            get {
                return ResourceManager.GetString("BranchNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A branch page cannot be a top-level page..
        /// </summary>
        internal static string BranchPageCannotBeTopPage {
            get {
                return ResourceManager.GetString("BranchPageCannotBeTopPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel.
        /// </summary>
        internal static string ButtonCancelText {
            get {
                return ResourceManager.GetString("ButtonCancelText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &amp;Finish.
        /// </summary>
        internal static string ButtonFinishText {
            get {
                return ResourceManager.GetString("ButtonFinishText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &amp;Next &gt;.
        /// </summary>
        internal static string ButtonNextText {
            get {
                return ResourceManager.GetString("ButtonNextText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt; &amp;Back.
        /// </summary>
        internal static string ButtonPreviousText {
            get {
                return ResourceManager.GetString("ButtonPreviousText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Are you sure you want to cancel the wizard?.
        /// </summary>
        internal static string CancelConfirmationMessage {
            get {
                return ResourceManager.GetString("CancelConfirmationMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cancel Wizard.
        /// </summary>
        internal static string CancelConfirmationTitle {
            get {
                return ResourceManager.GetString("CancelConfirmationTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Close.
        /// </summary>
        internal static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The confirmation message cannot be empty..
        /// </summary>
        internal static string ConfirmationMessageEmpty {
            get {
                return ResourceManager.GetString("ConfirmationMessageEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The wizard performed the following actions:.
        /// </summary>
        internal static string ConfirmationPageInstruction {
            get {
                return ResourceManager.GetString("ConfirmationPageInstruction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No page can follow a confirmation page..
        /// </summary>
        internal static string ConfirmationPageNoAfterPage {
            get {
                return ResourceManager.GetString("ConfirmationPageNoAfterPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A confirmation page cannot have subpages..
        /// </summary>
        internal static string ConfirmationPageNoSubPage {
            get {
                return ResourceManager.GetString("ConfirmationPageNoSubPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to   Step {0}: {1}.
        /// </summary>
        internal static string CorrectiveHeading {
            get {
                return ResourceManager.GetString("CorrectiveHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Only branch pages can be added as branches..
        /// </summary>
        internal static string CouldNotAddNonBranchPage {
            get {
                return ResourceManager.GetString("CouldNotAddNonBranchPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not add the page {0}: a page with this id already exists..
        /// </summary>
        internal static string CouldNotAddPageExists {
            get {
                return ResourceManager.GetString("CouldNotAddPageExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not display the wizard: it has no pages..
        /// </summary>
        internal static string CouldNotDisplayWizardNoPage {
            get {
                return ResourceManager.GetString("CouldNotDisplayWizardNoPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not get the page {0}: the page list is empty..
        /// </summary>
        internal static string CouldNotGetPageFromEmptyList {
            get {
                return ResourceManager.GetString("CouldNotGetPageFromEmptyList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not get the page {0}: it is not in the page list..
        /// </summary>
        internal static string CouldNotGetPageNotInList {
            get {
                return ResourceManager.GetString("CouldNotGetPageNotInList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not get the subpage {0}: the subpage list is empty..
        /// </summary>
        internal static string CouldNotGetSubPageListEmpty {
            get {
                return ResourceManager.GetString("CouldNotGetSubPageListEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not get the subpage at index {0}: the subpage list is empty..
        /// </summary>
        internal static string CouldNotGetSubPageListEmptyIndex {
            get {
                return ResourceManager.GetString("CouldNotGetSubPageListEmptyIndex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not insert the page {0}: the page {1} does not exist, so nothing can be inserted next to {2}..
        /// </summary>
        internal static string CouldNotInsertPageBeforeNotExist {
            get {
                return ResourceManager.GetString("CouldNotInsertPageBeforeNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not insert the page {0}: a page with this id already exists..
        /// </summary>
        internal static string CouldNotInsertPageExists {
            get {
                return ResourceManager.GetString("CouldNotInsertPageExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not insert the subpage {0}: the subpage {1} does not exist, so nothing can be inserted next to {2}..
        /// </summary>
        internal static string CouldNotInsertSubPageBeforeNotExist {
            get {
                return ResourceManager.GetString("CouldNotInsertSubPageBeforeNotExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not insert the subpage {0}: a subpage with this id already exists..
        /// </summary>
        internal static string CouldNotInsertSubPageExists {
            get {
                return ResourceManager.GetString("CouldNotInsertSubPageExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not remove the active page..
        /// </summary>
        internal static string CouldNotRemoveActivePage {
            get {
                return ResourceManager.GetString("CouldNotRemoveActivePage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not remove the subpage {0}: it is the active page..
        /// </summary>
        internal static string CouldNotRemoveActiveSubPage {
            get {
                return ResourceManager.GetString("CouldNotRemoveActiveSubPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not remove the page {0}: the page list is empty..
        /// </summary>
        internal static string CouldNotRemovePageListEmpty {
            get {
                return ResourceManager.GetString("CouldNotRemovePageListEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not remove the page {0}: it is not in the page list..
        /// </summary>
        internal static string CouldNotRemovePageNotInList {
            get {
                return ResourceManager.GetString("CouldNotRemovePageNotInList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not remove the page {0}: one of its subpages is active..
        /// </summary>
        internal static string CouldNotRemovePageWithActiveSubPage {
            get {
                return ResourceManager.GetString("CouldNotRemovePageWithActiveSubPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not remove the subpage {0}: the subpage list is empty..
        /// </summary>
        internal static string CouldNotRemoveSubPageListEmpty {
            get {
                return ResourceManager.GetString("CouldNotRemoveSubPageListEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not remove the subpage at index {0}: the subpage list is empty..
        /// </summary>
        internal static string CouldNotRemoveSubPageListEmptyIndex {
            get {
                return ResourceManager.GetString("CouldNotRemoveSubPageListEmptyIndex", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not remove the subpage {0}: it is not in the subpage list..
        /// </summary>
        internal static string CouldNotRemoveSubPageNotInList {
            get {
                return ResourceManager.GetString("CouldNotRemoveSubPageNotInList", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Could not remove the subpage {0}: one of its subpages is active..
        /// </summary>
        internal static string CouldNotRemoveSubPageWithActiveSubPage {
            get {
                return ResourceManager.GetString("CouldNotRemoveSubPageWithActiveSubPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Details:.
        /// </summary>
        internal static string DetailsHeading {
            get {
                return ResourceManager.GetString("DetailsHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The action has already been added to this page..
        /// </summary>
        internal static string DuplicateWizardAction {
            get {
                return ResourceManager.GetString("DuplicateWizardAction", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to   Error {0}: {1}.
        /// </summary>
        internal static string ErrorHeading {
            get {
                return ResourceManager.GetString("ErrorHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0}.
        /// </summary>
        internal static string InfoRTBoxText {
            get {
                return ResourceManager.GetString("InfoRTBoxText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The page id is not valid..
        /// </summary>
        internal static string InvalidPageId {
            get {
                return ResourceManager.GetString("InvalidPageId", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The page {0} has no branch page..
        /// </summary>
        internal static string NoBranchPage {
            get {
                return ResourceManager.GetString("NoBranchPage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A branch page cannot be displayed in the wizard..
        /// </summary>
        internal static string NoBranchPageDisplayedInWizard {
            get {
                return ResourceManager.GetString("NoBranchPageDisplayedInWizard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There is no user data with the key {0}..
        /// </summary>
        internal static string NoUserDataWithKey {
            get {
                return ResourceManager.GetString("NoUserDataWithKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Status:.
        /// </summary>
        internal static string ProgressStatusLabel {
            get {
                return ResourceManager.GetString("ProgressStatusLabel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to   Warning {0}: {1}.
        /// </summary>
        internal static string WarningHeading {
            get {
                return ResourceManager.GetString("WarningHeading", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This page has no actions..
        /// </summary>
        internal static string WizardActionStatusListEmpty {
            get {
                return ResourceManager.GetString("WizardActionStatusListEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} - Step {1}.
        /// </summary>
        internal static string WizardTitleNumber {
            get {
                return ResourceManager.GetString("WizardTitleNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} - Step {1} of {2}.
        /// </summary>
        internal static string WizardTitleNumberOfN {
            get {
                return ResourceManager.GetString("WizardTitleNumberOfN", resourceCulture);
            }
        }
    }
}
