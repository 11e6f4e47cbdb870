using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CymeTec.Wizard.Framework
{
    /// <summary>
    /// Wizard page that can hold ordered subpages. When those subpages are BranchPages, one of them
    /// is selected through OnBranchChange and supplies the next steps. Each page that qualifies
    /// under OKToInsertNavStep is mirrored by a step in the navigation guide.
    /// </summary>
    public class WizardPage : UserControl
    {
        #region constructors
        /// <summary>
        /// Leaves Wizard null. Headline and Logo cope with that, but the subpage add,
        /// insert and remove methods dereference Wizard.
        /// </summary>
        public WizardPage()
        {
            // Overwritten with a new GUID by Initialize at the end of every constructor.
            _pageId = string.Empty;                             //by default create an empty page id, this will be populated when the page is added
            _headlineText = string.Empty;                       //create an empty string, only create a string when it is needed (and save memory)
            _stepTitle = string.Empty;                          //create an empty string, only create a string when it is needed (and save memory)
            _branchPageId = String.Empty;
            _helpKeyword = String.Empty;
            _cancelable = true;
            //do not create lists or info structures, only create these items when they are needed (to save memory)
            Initialize();
        }

        public WizardPage(WizardForm wizard)
        {
            _pageId = string.Empty;                             //by default create an empty page id, this will be populated when the page is added
            _headlineText = string.Empty;                       //create an empty string, only create a string when it is needed (and save memory)
            _stepTitle = string.Empty;                          //create an empty string, only create a string when it is needed (and save memory)
            _branchPageId = String.Empty;
            _helpKeyword = String.Empty;
            _cancelable = true;
            //do not create lists or info structures, only create these items when they are needed (to save memory)
            if (wizard == null)
                throw new ArgumentNullException("wizard");
            _wizard = wizard;
            Initialize();
        }

        /// <summary>
        /// Setting the parent here does not register this page in the parent's subpage lists. Only
        /// AddSubPage and the InsertSubPage methods do that.
        /// </summary>
        public WizardPage(WizardForm wizard, WizardPage parentPage)
        {
            _pageId = string.Empty;                             //by default create an empty page id, this will be populated when the page is added
            _headlineText = string.Empty;                       //create an empty string, only create a string when it is needed (and save memory)
            _stepTitle = string.Empty;                          //create an empty string, only create a string when it is needed (and save memory)
            _branchPageId = String.Empty;
            _helpKeyword = string.Empty;
            _cancelable = true;
            //do not create lists or info structures, only create these items when they are needed (to save memory)
            if (wizard == null)
                throw new ArgumentNullException("wizard");
            _wizard = wizard;
            _parentPage = parentPage;
            Initialize();
        }
        #endregion constructors

        #region public methods
        //activates the page
        internal bool Activate()
        {
            //do not activate page if the OnActivate method failed
            if (!OnActivate()) return false;

            //set the active page of the page's parent to this page
            if (ParentPage != null)
            {
                // OnActivate returning false leaves all state untouched. Only the direct parent
                // points here; ancestors higher up keep pointing at their own child, and
                // HasActiveSubPage follows that chain.
                ParentPage._activeSubPage = this;
            }

            //set the info panel visible state to the page's ShowInfoPanel value
            _infoRTBox.Visible = ShowInfoPanel;
            _infoDummyBox.Visible = ShowInfoPanel;
            _infoPictureBox.Visible = ShowInfoPanel;
            this.infoPanel.Visible = ShowInfoPanel;

            //set the visited state of the page
            _visited = true;

            //ensure the page is visible
            this.Visible = true;

            //set the active page of the wizard to this page
            this.Wizard.ActivatePage(this);

            // Runs only after activation succeeded and the wizard has been told about this page.
            OnActivated();
            return true;
        }

        //add an action
        protected bool AddAction(WizardAction action)
        {
            //initialize the list if the list is empty or null
            if (_actions == null) _actions = new List<WizardAction>();

            // Duplicates are found with List.IndexOf, so they depend on WizardAction equality, not
            // on ids. Two actions whose ids differ only in case are both accepted, but the id
            // lookups below only ever reach the first of them.
            if (_actions.IndexOf(action) >= 0)
                throw new WizardFrameworkException(Framework.Properties.Resources.DuplicateWizardAction);
            int count = _actions.Count;
            _actions.Add(action);
            // True when the list grew.
            return (_actions.Count > count);
        }
        //add an action
        protected bool AddAction(string actionId, string title, string description, bool isGroup, WizardActionStatus status)
        {
            //create an action
            WizardAction action = new WizardAction(actionId, title, description, isGroup, status);
            //add the action
            return AddAction(action);
        }

        //add a corrective step to an action
        protected void AddActionCorrection(string actionId, string correction)
        {
            //make sure the action list is initialized and contains actions
            if (_actions == null || _actions.Count == 0)
                throw new WizardFrameworkException(Framework.Properties.Resources.WizardActionStatusListEmpty);

            //find the action in the action list
            //look for the action in the list using case insensitive compare
            foreach (WizardAction action in _actions)
            {
                // Ids match case-insensitively under the current culture. Only the first match is
                // updated, and an unknown id is ignored without error.
                int found = String.Compare(action.Id, actionId, true, System.Globalization.CultureInfo.CurrentCulture);
                if (found == 0)
                {
                    action.AddCorrectiveStep(correction);
                    break;
                }
            }
        }

        //add an failure to an action
        protected void AddActionFailure(string actionId, string failure)
        {
            //make sure the action list is initialized and contains actions
            if (_actions == null || _actions.Count == 0)
                throw new WizardFrameworkException(Framework.Properties.Resources.WizardActionStatusListEmpty);

            //find the action in the action list
            //look for the action in the list using case insensitive compare
            foreach (WizardAction action in _actions)
            {
                // Same lookup rules as AddActionCorrection: first case-insensitive match, unknown
                // id ignored.
                int found = String.Compare(action.Id, actionId, true, System.Globalization.CultureInfo.CurrentCulture);
                if (found == 0)
                {
                    action.AddFailure(failure);
                    break;
                }
            }
        }

        //add a warning to an action
        protected void AddActionWarning(string actionId, string warning)
        {
            //make sure the action list is initialized and contains actions
            if (_actions == null || _actions.Count == 0)
                throw new WizardFrameworkException(Framework.Properties.Resources.WizardActionStatusListEmpty);

            //find the action in the action list
            //look for the action in the list using case insensitive compare
            foreach (WizardAction action in _actions)
            {
                // Same lookup rules as AddActionCorrection: first case-insensitive match, unknown
                // id ignored.
                int found = String.Compare(action.Id, actionId, true, System.Globalization.CultureInfo.CurrentCulture);
                if (found == 0)
                {
                    action.AddWarning(warning);
                    break;
                }
            }
        }

        // Adds the specified current navigation step and all of its subordinate substeps, 
        // to the navigation guide, in its proper place.

        internal void AddBranchNavSteps(ref WizardPage precPage, WizardPage page)
        {
            // Each step goes right after precPage. precPage then moves to this page, so the next
            // call lands after it and the order is kept.
            _navStep.NavGuide.InsertStepAfterPage(precPage, page);
            precPage = page;

            // Insert any subordinate nav steps for this page (and its children).

            if (page._subPages != null && page._subPages.Count > 0)
            {

                // Don't iterate children of page if it is a BranchPage

                WizardPage firstChild = page._subPages[page._subPageList[0]];
                if (firstChild.GetType() != typeof(BranchPage))
                {
                    foreach (string id in page._subPageList)
                    {
                        AddBranchNavSteps(ref precPage, page._subPages[id]);
                    }
                }
            }
        }

        /// <summary>
        /// Appends a subpage and returns its position in display order. A page already present
        /// under the same id makes SortedList.Add throw ArgumentException. This page must have a
        /// wizard, because the validation update dereferences it.
        /// </summary>
        public int AddSubPage(WizardPage page)
        {
            page = page ?? throw new ArgumentNullException("page");

            //make sure page cannot be sub page of confirmationpage
            //parent page should be confirmation page, but is checked against type since confirmation page parameterless constructor is private
            CheckForConfirmationPage();

            //initialize the subpages list and info structures if it is not already
            CreateLists();

            //check to see if we are adding to a page that has a branch as a subpage, 
            //then we must only accept branch pages
            CheckForBranchPage(page);

            //add the page to the subpage sorted list
            _subPages.Add(page._pageId, page);

            //create the cached name of the subpages (the id of the pages)
            var indexAdded = _subPageList.Count;
            _subPageList.Add(page._pageId);

            // -1 means not added
            if (_subPageList.Count <= indexAdded)
                return -1;

            //set the parent of the page
            page._parentPage = this;

            //insert the nav step for the page
            if (OKToInsertNavStep(page))
            {
                // The parent link is set above first, because OKToInsertNavStep and InsertNavStep
                // walk ParentPage.
                InsertNavStep(indexAdded, page);
                //update the validation state of the pages since the subpage is new
                Wizard.OnValidationStateChanged(null);
            }

            //let the page know it is added if visible in the wizard
            if ((!(page is BranchPage)) && IsDisplayedInWizard)
            {
                // Pages added before this page is shown, or inside a branch, are notified later:
                // by DisplayedInWizard on this page, or by OnBranchChange when their branch is
                // selected.
                page.DisplayedInWizard();
            }

            return indexAdded;
        }

        /// <summary>
        /// Once the first subpage is a BranchPage, only BranchPages may follow. The match is on the
        /// exact type, so a class derived from BranchPage is refused here.
        /// </summary>
        private void CheckForBranchPage(WizardPage page)
        {
            if (HasBranchPage() && (page.GetType() != typeof(BranchPage)))
                WizardForm.ThrowException(Framework.Properties.Resources.CouldNotAddNonBranchPage);
        }

        private void CheckForConfirmationPage()
        {
            //make sure page cannot be sub page of confirmationpage
            //parent page should be confirmation page, but is checked against type since confirmation page parameterless constructor is private
            if (GetType() == typeof(ConfirmationPage))
            {
                throw new WizardFrameworkException(Framework.Properties.Resources.ConfirmationPageNoSubPage);
            }
        }

        /// <summary>
        /// The lists are created on first use, and RemoveSubPage sets them back to null when
        /// emptied. Null therefore means no subpages, and every reader must check for it.
        /// </summary>
        private void CreateLists()
        {
            if (_subPages == null)
            {
                _subPages = new SortedList<string, WizardPage>();
            }

            if (_subPageList == null)
            {
                _subPageList = new List<string>();
            }
        }

        //deactivates a page
        internal bool Deactivate()
        {
            //do not deactivate page if the OnDeactivate method failed
            if (!OnDeactivate()) return false;

            //clear the active page of the page's parent
            if (ParentPage != null)
            {
                // Cleared even if the parent was pointing at another child. The next line assumes
                // this page has a nav step.
                ParentPage._activeSubPage = null;
            }
            //remove the selected step
            _navStep.Selected = false;

            //clear the visible state of the page
            this.Visible = false;

            //call the on deactivated method
            OnDeactivated();
            return true;
        }

        //let page and its child
        internal void DisplayedInWizard()
        {
            //call on displayed in wizard for parent
            OnDisplayedInWizard();

            //display sub pages if available and not a branch page
            //currently there should be all branches as sub pages or all sub pages
            //if the subpages has a child page the subpages must be BranchPages
            if ((_subPageList != null) && (!HasBranchPage()))
            {
                //go through the sub pages and call DisplayedInWizard on each of them
                foreach (string id in _subPageList)
                {
                    // The parent's OnDisplayedInWizard runs before its children's. Subpages that
                    // are branches are skipped here.
                    _subPages[id].DisplayedInWizard();
                }
            }
        }

        /// <summary>
        /// Assumes this page has a nav step; BranchPages and pages in an unselected branch have
        /// none.
        /// </summary>
        public void EnableStep(bool enable)
        {
            //set the enable state of the navstep (make the step inaccessible or accessible) for this page
            _navStep.Enabled = enable;
        }

        /// <summary>
        /// Looks only at the direct children, in collection order rather than TabIndex order.
        /// Returns null when none is a visible, enabled tab stop.
        /// </summary>
        private static Control FirstSelectableControl(Control.ControlCollection controls)
        {
            if (controls != null)
            {
                foreach (Control c in controls)
                {
                    if (c.TabStop && c.Visible && c.Enabled)
                    {
                        return c;
                    }
                }
            }
            return null;
        }

        //get the sub page with the specified index
        public WizardPage GetSubPage(int index)
        {
            //make sure there are sub pages before checking sub pages
            if ((_subPageList == null) || (_subPageList.Count == 0))
            {
                // An index past the end throws ArgumentOutOfRangeException from the list.
                WizardForm.ThrowException(Framework.Properties.Resources.CouldNotGetSubPageListEmptyIndex, index);
            }
            //get the page id within the subpage, then call GetSubPage with string parameter
            return GetSubPage(_subPageList[index]);
        }

        //get the sub page with the specified id
        public WizardPage GetSubPage(string pageId)
        {
            //if pageId is null, throw argument exception
            if (pageId == null)
            {
                throw new ArgumentNullException("pageId");
            }

            //check if sub page is the subpage of this page
            if ((_subPages == null) || (_subPages.Count == 0))
            {
                WizardForm.ThrowException(Framework.Properties.Resources.CouldNotGetSubPageListEmpty, pageId);
            }

            //check if the requested page is one of this page's subpages
            if (_subPages.ContainsKey(pageId))
            {
                //the pageId was one of the subpages of this page
                return _subPages[pageId];
            }

            //recurse into the page's subpages until the sub page is found or until the last sub page has no more sub pages.
            for (int i = 0; i < _subPages.Count; i++)
            {
                // Depth-first, in display order, and direct children are checked before any deeper
                // level. Each child is searched by this same method; a child without subpages
                // is skipped.
                WizardPage page = _subPages[_subPageList[i]];
                if (page.SubPageCount == 0) continue;
                page = page.GetSubPage(pageId);
                if (page != null) return page;
            }

            //if the code reach this point, the page was not found, this should happen
            //null is a valid return value for GetSubPage(string pageId)
            return null;
        }

        //get the sub page after the specified page
        internal virtual WizardPage GetSubPageAfter(string pageId)
        {
            //if the first subpage is a branch page the next page is a page on the parent page level
            if (_subPages[_subPageList[0]] is BranchPage)
            {
                //this is a branch page and the parent page is always a page on the wizard level (or null)
                if (this.ParentPage == null)
                {
                    // Needs at least one subpage, which holds when called on a parent with one of
                    // its own children's ids. The branches are alternatives, not a sequence, so
                    // the next page is the one after this page one level up.
                    return Wizard.GetPageAfter(this.Id);
                }
                else
                {
                    return ParentPage.GetSubPageAfter(this.Id);
                }
            }

            //go through subpages after the branch has been determined to NOT be a branch page
            //note that there will never be more than one branch per branchpage as ensured by wizard.insert and wizardpage.addsubpage
            for (int i = 0; i < _subPageList.Count; i++)
            {
                //check if the page id passed is equal to an item in the subpagelist
                if (_subPageList[i] == pageId)
                {
                    //check if the page exists (it should be in the collection, as check is done on the sortedlist (_subPagelist)
                    //get the subpages of the sub page with the id _subPageList[i+1]

                    //find if there is a sub page after the subpage id, if not find the page after the parent
                    if ((i + 1) != _subPageList.Count)
                    {
                        // The id comparison is ordinal. The last sibling climbs a level, and an id
                        // that is not a direct child yields null.
                        return _subPages[_subPageList[i + 1]];    //return subpage with the id 
                    }
                    else
                    {
                        //this is the last page at the current level and does not have a page after it
                        //we must find the next page at the next level
                        if (ParentPage == null)
                        {
                            //this is the top level of subpages (just below the wizard itself)
                            return Wizard.GetPageAfter(this.Id);
                        }
                        else
                        {
                            //this is not wizard level of subpages
                            return ParentPage.GetSubPageAfter(this.Id);
                        }

                        
                    }
                }
            }

            //null is a valid return value for GetSubPageAfter (there is only a new page after the confirmation page or a cancel page)
            return null;
        }

        //get the number of sub pages
        public int GetSubPageCount()
        {
            if (_subPageList != null)
            {
                return _subPageList.Count;
            }

            return 0;
        }

        public bool HasActiveSubPage()
        {
            //check if the active page of the wizard is a subpage of this page
            if (_subPages != null && _subPages.Count > 0)
            {
                //check if this page has the active page
                if (_activeSubPage == Wizard.ActivePage)
                {
                    // _activeSubPage is only the direct child on the path to the active page, so
                    // deeper levels are checked by recursion.
                    return true;
                }

                //loop while subpages has active page on some level
                foreach (WizardPage page in _subPages.Values)
                {
                    if (page.HasActiveSubPage())
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public bool HasBranchPage()
        {
            if ((_subPages == null) || (_subPages.Count == 0))
            {
                return false;
            }

            // The first subpage alone decides. CheckForBranchPage keeps later ones consistent with
            // it.
            WizardPage subPage = _subPages[_subPageList[0]];
            return (subPage is BranchPage);
        }

        //handle initialization on the form
        private void Initialize()
        {
            // Runs last in every constructor, so each page starts with a unique GUID id. Replace
            // it through Id only before the page is added; parents key both lists by the id at add
            // time.
            InitializeComponent();

            //create a new page id by default (this value is used for the id of sub pages of this page
            _pageId = Guid.NewGuid().ToString();

            //initialize the page logo
            _logo = Framework.ResourcesNeutral.Placeholder;
        }

        /// <summary>
        /// Walks up to the nearest BranchPage ancestor. Returns true only when that branch is the
        /// one selected by its own parent. The flag reports whether such an ancestor exists at all.
        /// Example: Root &gt; Branch B &gt; P &gt; Q, with Root.BranchPageId == B.Id, gives true
        /// and a set flag for Q. With no BranchPage above, the result is false and the flag stays
        /// clear. Every path through the loop returns on its first pass.
        /// </summary>
        private bool InSelectedBranch(ref bool HasBranchParentPage)
        {
            HasBranchParentPage = false;
            while (this.ParentPage != null)
            {
                if (this.ParentPage.GetType() != typeof(BranchPage))
                {
                    return this.ParentPage.InSelectedBranch(ref HasBranchParentPage);
                }
                HasBranchParentPage = true;
                if (this.ParentPage.ParentPage != null)
                {
                    // Ordinal, case-sensitive comparison, unlike the case-insensitive one in
                    // IsSelectedBranch.
                    return (this.ParentPage.ParentPage.BranchPageId == this.ParentPage._pageId);
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        //inserts the NavStep for the page in order after the preceding subpage
        private void InsertNavStep(int index, WizardPage page)
        {
            //make sure the parent navstep is set.
            //for branch pages, use the parent page navstep
            var parentNavStep = this is BranchPage ? ParentPage._navStep : _navStep;

            //check if the parent nav step is the first, if it is not the first add to the navguide before the parent page
            if (parentNavStep != null)
            {
                //find the page before the current subpage and use it as anchor on the step to insert
                WizardPage prevPage = null;
                //check if the page to be added is not the last page in the nav step

                if (index < (this.SubPageCount - 1))
                {
                    //page to be added is not the last page, find the page after the page
                    prevPage = _subPages[_subPageList[index + 1]];
                }
                else
                {
                    //page to be added is the last page, find the parent page and ask it for its cached subpages
                    if (this.ParentPage == null) //wizard has not parent page
                    {
                        // Reached when the new page is last among this page's subpages.
                        // SubPageCount already counts the new page, so with 3 subpages, index 2
                        // lands here and index 1 takes the sibling at index 2. The step must then
                        // go before whatever follows this page one level up.
                        try
                        {
                            // Used only as a probe. A page not found among the wizard's top-level
                            // pages gets no step.
                            Wizard.GetPage(this.Id);
                        }
                        //this page is not the first page and cannot be found at the top leve, do not insert navstep
                        catch (WizardFrameworkException)
                        {
                            return;
                        }
                        prevPage = Wizard.GetPageAfter(this.Id);
                    }
                    else
                    {
                        //parent page was not null, ask for pages after this page on the parent level
                        //first check if this page is a subpage of the parent before trying to get the page after the current page
                        //if the page is not subpage of the parent the page has been moved and must be inserted at the new position
                        try
                        {
                            ParentPage.GetSubPage(this.Id);
                        }
                        //this page is not the first page and cannot be found at the parent page, do not insert navstep
                        catch (WizardFrameworkException)
                        {
                            return;
                        }
                        //find the page after the current page at the parent page (could return null) and add a page after
                        prevPage = ParentPage.GetSubPageAfter(this.Id);
                    }
                }

                // prevPage holds the page that will follow the new one, and the step is inserted
                // before it. Null means nothing follows, so the step is appended at the end.
                if (prevPage != null)
                {
                    //the page after navstep was found for the page, insert before this page
                    parentNavStep.NavGuide.InsertStepBeforePage(prevPage, page);
                }
                else
                {
                    parentNavStep.NavGuide.AddStep(page); //there is no page after this page, add on the navguide
                }
            }
        }

        //insert a sub page after the specified page
        public int InsertSubPageAfter(int index, WizardPage page)
        {
            // This page must already have a subpage at index. With no subpages the list is null.
            return InsertSubPageAfter(_subPageList[index], page);
        }

        //insert a sub page after the specified page
        public int InsertSubPageAfter(string pageId, WizardPage page)
        {
            //if page is null, throw argument exception
            page = page ?? throw new ArgumentNullException("page");

            //make sure page cannot be sub page of confirmationpage
            //parent page should be confirmation page, but is checked against type since confirmation page parameterless constructor is private
            CheckForConfirmationPage();

            //initialize the subpages list and info structures if it is not already
            CreateLists();

            //check to see if we are adding to a page that has a branch as a subpage, then we must only accept branch pages
            CheckForBranchPage(page);

            //make sure the page doesn't already exist
            if (_subPages.ContainsKey((page.Id)))
            {
                // Checked before anything changes, so a rejected page leaves both lists and the
                // guide untouched.
                WizardForm.ThrowException(Framework.Properties.Resources.CouldNotInsertSubPageExists, page.Id);
            }

            //find the item in the cached name of the subpages (the id of the pages)
            int index = _subPageList.IndexOf(pageId);

            //make sure the page to insert after exists
            if ((index < 0) || (index > (_subPageList.Count - 1)))
            {
                WizardForm.ThrowException(Framework.Properties.Resources.CouldNotInsertSubPageBeforeNotExist, page.Id, pageId, pageId);
            }

            //add the page to the subpage sorted list
            _subPages.Add(page._pageId, page);

            //add the page to the name of the subpages (the id of the pages) after the dest index
            _subPageList.Insert(index + 1, page.Id);

            //set the parent of the page
            page._parentPage = this;

            //insert the nav step for the page
            if (OKToInsertNavStep(page))
            {
                InsertNavStep(index + 1, page);
                //update the validation state of the pages since the subpage is new
                Wizard.OnValidationStateChanged(null);
            }

            //let the page know it is added if visible in the wizard
            if ((!(page is BranchPage)) && IsDisplayedInWizard)
            {
                page.DisplayedInWizard();
            }
            // Position of the new page. The anchor keeps its index.
            return index + 1;
        }

        //insert a sub page before the specified page
        public int InsertSubPageBefore(int index, WizardPage page)
        {
            // This page must already have a subpage at index. With no subpages the list is null.
            return InsertSubPageBefore(_subPageList[index], page);
        }

        //insert a sub page before the specified page
        public int InsertSubPageBefore(string pageId, WizardPage page)
        {
            //if page is null, throw argument exception
            if (page == null)
            {
                throw new ArgumentNullException("page");
            }

            //make sure page cannot be sub page of confirmationpage
            //parent page should be confirmation page, but is checked against type since confirmation page parameterless constructor is private
            CheckForConfirmationPage();

            //initialize the subpages list and info structures if it is not already
            CreateLists();

            //check to see if we are adding to a page that has a branch as a subpage, then we must only accept branch pages
            CheckForBranchPage(page);
            
            //make sure the page doesn't already exist
            if (_subPages.ContainsKey((page.Id)))
            {
                WizardForm.ThrowException(Framework.Properties.Resources.CouldNotInsertSubPageExists, page.Id);
            }

            //find the item in the cached name of the subpages (the id of the pages)
            int index = _subPageList.IndexOf(pageId);

            //make sure the page to insert before exists
            if ((index < 0) || (index > (_subPageList.Count - 1)))
            {
                WizardForm.ThrowException(Framework.Properties.Resources.CouldNotInsertSubPageBeforeNotExist, page.Id, pageId, pageId);
            }

            //add the page to the subpage sorted list
            _subPages.Add(page._pageId, page);

            //add the page to the name of the subpages (the id of the pages) at the dest index
            _subPageList.Insert(index, page.Id);

            //set the parent of the page
            page._parentPage = this;

            //insert the nav step for the page
            if (OKToInsertNavStep(page))
            {
                InsertNavStep(index, page);
                //update the validation state of the pages since the subpage is new
                Wizard.OnValidationStateChanged(null);
            }

            //let the page know it is added if visible in the wizard
            if ((!(page is BranchPage)) && IsDisplayedInWizard)
            {
                page.DisplayedInWizard();
            }
            // The new page takes the anchor's old position, and the anchor moves to index + 1.
            return index;
        }

        //check whether the page can be removed
        public bool IsRemovable()
        {
            // Same active-page conditions that RemoveSubPage refuses on.
            return (this.Wizard.ActivePage != this) && (!HasActiveSubPage());
        }

        //check if this page is the selected branch
        public bool IsSelectedBranch()
        {
            // Case-insensitive under the current culture, while IsDisplayedInWizard and
            // InSelectedBranch compare ids ordinally.
            return (_parentPage != null) && (GetType() == typeof(BranchPage)) 
                && (System.String.Compare(_parentPage._branchPageId, _pageId, true, System.Globalization.CultureInfo.CurrentCulture) == 0);
        }

        //check if a page is a subpage (on any level) of this page
        public bool IsSubPage(WizardPage page)
        {
            if (page == null)
            {
                // A plain Exception, so callers catching ArgumentNullException will not see it.
                throw new Exception("page is null");
            }

            if (this.SubPageCount > 0)
            {
                if (_subPages.ContainsKey(page.Id))
                {
                    return true;
                }

                for (int i = 0; i < _subPageList.Count; i++)
                {
                    if (_subPages[_subPageList[i]].IsSubPage(page))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Decides whether a page gets a step in the navigation guide. A page whose type is exactly
        /// BranchPage never does. A page below a BranchPage gets one only when that branch is
        /// selected. A page with no BranchPage above it always gets one. ParentPage must already be
        /// set when this is called.
        /// </summary>
        internal static bool OKToInsertNavStep(WizardPage page)
        {
            //Never insert a nav step for BranchPage objects.

            if (page.GetType() == typeof(BranchPage))
            {
                return false;
            }

            //Get a reference to the page's parent. If it doesn't have one return true.

            WizardPage parentPage = page.ParentPage;
            if (parentPage != null)
            {

                //Is the parent in the selected branch? If it is return true.

                bool HasBranchParentPage = false;
                if (page.InSelectedBranch(ref HasBranchParentPage))
                {
                    return true;
                }
                
                //Is the parent a BranchPage? If it is don't return true.

                if (HasBranchParentPage)
                {
                    return false;
                }

            }
            return true;
        }

        public virtual bool OnActivate()
        {
            return true;
        }

        /// <summary>
        /// Overrides should call base, or SkipToWizardPage is never reset.
        /// </summary>
        public virtual void OnActivated()
        {
            //reset the skip state
            this.Wizard.SkipToWizardPage = null;

            //set the focus on the next control
            if (_parentChanged)
            {
                // Focus moves only on the first activation after the page was re-parented. Later
                // visits leave focus where it is.
                _parentChanged = false;
                Control control = FirstSelectableControl(this.Controls);
                if (control == null)
                {
                    // AcceptButton is an IButtonControl. "as" yields null rather than throwing
                    // when it is not a Control.
                    control = this.Wizard.AcceptButton as Control;
                }
                if (control != null)
                {
                    control.Focus();
                }
            }
        }

        /// <summary>
        /// Selects which BranchPage subpage supplies the following steps. Passing the id that is
        /// already selected does nothing; the comparison is ordinal.
        /// </summary>
        public void OnBranchChange(string branchPageId)
        {
            //only change branch if the current branch is not the same as the new branch

            if (_branchPageId != branchPageId)
            {

                //ensure that all objects are in order before changing branches

                if ((_subPages == null) || (_subPages.Count == 0))
                {
                    WizardForm.ThrowException(Framework.Properties.Resources.NoBranchPage, Id);
                }

                BranchPage newBranch;

                try
                {

                    //get a reference to the new branch

                    newBranch = (BranchPage)_subPages[branchPageId];

                    // The indexer throws KeyNotFoundException for an unknown id. The cast throws
                    // InvalidCastException when the subpage is not a BranchPage. Both reach the
                    // catch below.
                    if (newBranch == null)
                    {
                        WizardForm.ThrowException(Framework.Properties.Resources.BranchNotExist, branchPageId);
                    }
                    // A branch without subpages would add no steps after this page, so it is
                    // rejected before anything changes.
                    if (newBranch.SubPageCount == 0)
                    {
                        WizardForm.ThrowException(Framework.Properties.Resources.BranchNoSubpage, branchPageId);
                    }

                    //remove NavSteps for the current branch, if there is a current branch

                    if (!(string.IsNullOrEmpty(_branchPageId)))
                    {
                        // The old branch's steps must go while _branchPageId still names it,
                        // before the new id is stored.
                        RemoveBranchNavSteps((BranchPage)_subPages[_branchPageId]);
                    }

                    //cache the branch id of this page and remove the child nav steps from the nav step list

                    _branchPageId = branchPageId;

                    //add new nav steps, and hook up the branchpages for all nav steps

                    WizardPage prec = this;

                    // prec advances with each insert, so the new branch's pages follow this page
                    // in their display order.
                    foreach (string id in newBranch._subPageList)
                    {
                        AddBranchNavSteps(ref prec, newBranch._subPages[id]);
                    }

                    Wizard.OnValidationStateChanged(null);
                    Wizard.UpdateTitle();

                    // Tell each of the new child nav steps to perform Deferred Initialization.
                    foreach (string id in newBranch._subPageList)
                    {
                        // Pages inside a branch are skipped by DisplayedInWizard until their
                        // branch is selected, so they are notified here, after their steps exist.
                        newBranch._subPages[id].DisplayedInWizard();
                    }

                }
                catch
                {
                    // On any failure the selection is cleared to null, not restored to the old
                    // branch, and the old branch's steps stay removed.
                    _branchPageId = null;
                    throw;
                }
            }
        }

        public virtual bool OnDeactivate()
        {
            return true;
        }

        public virtual void OnDeactivated()
        {
        }

        public virtual void OnDisplayedInWizard()
        {
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            _parentChanged = true;
        }

        public virtual bool OnSkip(WizardPage fromPage, WizardPage toPage)
        {
            //default is to not perform any action when skipping
            return true;
        }

        //Remove all sub pages and sub pages of the sub pages until the base objects are clean
        public void RemoveAllSubPages()
        {
            // Ends when RemoveSubPage nulls _subPages after the last removal. If a removal throws,
            // for example on the active page, the loop stops and earlier removals remain.
            while (_subPages != null)
            {
                RemoveSubPage(0);
            }
        }

        // Removes all steps and substeps contained in the specified page.

        private void RemoveBranchNavSteps(WizardPage page)
        {
            //Remove any curent nav steps
            if (page._subPageList != null)
            {
                // Descendants' steps go first, then the page's own. This page's nav step supplies
                // the guide, so it must exist.
                for (int i = 0; i < page._subPageList.Count; i++)
                {
                    RemoveBranchNavSteps(page._subPages[page._subPageList[i]]);
                }
            }
            _navStep.NavGuide.RemoveStep(page);
        }

        //remove a subpage of a subpage with the index (including subpages in the subpage to the subpage)
        public void RemoveSubPage(int index)
        {
            //make sure there are sub pages before checking sub pages
            if ((_subPages == null) || (_subPages.Count == 0))
            {
                // Maps the index through display order. An index past the end throws
                // ArgumentOutOfRangeException.
                WizardForm.ThrowException(Framework.Properties.Resources.CouldNotRemoveSubPageListEmptyIndex, index);
            }

            if ((_subPageList == null) || (_subPageList.Count == 0))
            {
                WizardForm.ThrowException(Framework.Properties.Resources.CouldNotRemoveSubPageListEmptyIndex, index);
            }

            //get the pageid from the subpage list
            string id = _subPageList[index];

            RemoveSubPage(id);
        }

        //remove the subpage of a subpage with the id
        public void RemoveSubPage(string pageId)
        {
            //if pageId is null, throw argument exception
            if (pageId == null)
            {
                throw new ArgumentNullException("pageId");
            }

            //make sure there are sub pages before checking sub pages
            if ((_subPages == null) || (_subPages.Count == 0))
            {
                WizardForm.ThrowException(Framework.Properties.Resources.CouldNotRemoveSubPageListEmpty, pageId);
            }

            if ((_subPageList == null) || (_subPageList.Count == 0))
            {
                WizardForm.ThrowException(Framework.Properties.Resources.CouldNotRemoveSubPageListEmpty, pageId);
            }

            //ensure that the page to be deleted exists before trying to remove it from the collection
            WizardPage page = _subPages[pageId];
            // An unknown id already throws KeyNotFoundException from the indexer above, before
            // this check.
            if (page == null)
            {
                WizardForm.ThrowException(Framework.Properties.Resources.CouldNotRemoveSubPageNotInList, pageId);
            }
            else if (page == Wizard.ActivePage)
            {
                WizardForm.ThrowException(Framework.Properties.Resources.CouldNotRemoveActiveSubPage, pageId);
            }
            else if (page.HasActiveSubPage())
            {
                WizardForm.ThrowException(Framework.Properties.Resources.CouldNotRemoveSubPageWithActiveSubPage, pageId);
            }

            // Descendants are removed first, so each level gets the same active-page checks and
            // loses its steps.
            if (page.SubPageCount > 0)
            {
                //remove the subpages of the sub page to be delted
                page.RemoveAllSubPages();
            }
            
            if (page._navStep != null)
            {
                //remove the nav step for the page
                page._navStep.NavGuide.RemoveStep(page);
            }

            page._parentPage = null;

            //find the sub page in the subpage list of the page
            _subPages.Remove(pageId);

            //find the sub page id in the cached name of the sub pages (the id of the pages)
            _subPageList.Remove(pageId);

            //set the subpage list and subpages to null if removed last element so next call will be faster
            if (_subPageList.Count == 0)
            {
                // Keeps the null-means-empty rule that the rest of the class checks for.
                _subPageList = null;
                _subPages = null;
            }
            //update the validation state of the pages since the subpages are updated
            Wizard.OnValidationStateChanged(null);

            //set branch page id to null when removing occurs
            if (this.SubPageCount == 0 || pageId == _branchPageId)
            {
                // The branch selection is cleared once no subpages remain or the selected branch is removed.
                this.BranchPageId = null;
            }
        }
        //set the focus to the first focusable control on the page
        public virtual void SetFocus()
        {
            //set focus to the first possible control in the page, if no control can focus, just set focus on the accept button
            foreach (Control child in Controls)
            {
                // Depth-first over all nested controls, taking the first that can focus and be
                // selected. Unlike FirstSelectableControl, it ignores TabStop.
                if (SetFocusWalk(child))
                {
                    //focus has been set
                    return;
                }
            }

            //no control has been found (or wizardpage has no controls), set focus on accept button
            Control c = (Control)this.Wizard.AcceptButton;
            // An explicit cast, so an AcceptButton that is not a Control throws
            // InvalidCastException here.
            if (c != null)
            {
                c.Focus();
            }
        }

        private bool SetFocusWalk(Control child)
        {
            //try to set focus on the control if it has sub controls set on child controls
            if (child.CanFocus && child.CanSelect)
            {
                child.Focus();
                return true;
            }
            else
            {
                foreach (Control subchild in child.Controls)
                {
                    if (SetFocusWalk(subchild))
                    {
                        //focus has been set, return true;
                        return true;
                    }
                }
                return false;
            }
        }

        protected bool UpdateActionStatus(string actionId, WizardActionStatus status)
        {
            //make sure the action list is initialized and contains actions
            if (_actions == null || _actions.Count == 0)
                throw new WizardFrameworkException(Framework.Properties.Resources.WizardActionStatusListEmpty);

            //find the action in the action list
            //look for the action in the list using case insensitive compare
            foreach (WizardAction action in _actions)
            {
                // Same lookup as the Add methods, but it reports the outcome: false when no id
                // matches. It throws only when there are no actions at all.
                int found = String.Compare(action.Id, actionId, true, System.Globalization.CultureInfo.CurrentCulture);
                if (found == 0)
                {
                    action.Status = status;
                    return true;
                }
            }
            return false;
        }
        #endregion public methods

        #region public properties

        internal List<WizardAction> Actions
        {
            get { return _actions; }
        }

        public WizardPage ActiveSubPage
        {
            get
            {
                return _activeSubPage;
            }
        }

        //Gets or sets the id of the active subpage (there can only be one active branch on a branchpage)
        internal string BranchPageId
        {
            // Both null and empty mean no branch selected; OnBranchChange tests with
            // IsNullOrEmpty.
            get
            {
                return _branchPageId;
            }
            set
            {
                _branchPageId = value;
            }
        }

        public virtual bool CanActivate
        {
            get
            {
                return true;
            }
        }

        public bool Cancelable
        {
            get
            {
                return _cancelable;
            }
            set
            {
                _cancelable = value;
            }
        }

        public virtual bool CanDeactivate
        {
            get
            {
                return true;
            }
        }

        public string Headline
        {
            // ReSharper disable once UnusedMember.Global
            get => _headlineText;
            set 
            {
                _headlineText = value;
                // Pushed to the wizard only while this page is active. A page without a wizard
                // just stores the text.
                if (Wizard != null && (Wizard.ActivePage == this))
                {
                    Wizard.HeadlineText = _headlineText;
                }
            }
        }
        
        public string HelpKeyword
        {
            get { return _helpKeyword; }
            set { _helpKeyword = value; }
        }

        /// <summary>
        /// Gets or sets the auto assigned id of the wizard page.
        /// </summary>
        public string Id
        {
            // Changing this after the page was added leaves the parent's lists keyed by the old
            // id.
            set
            {
                _pageId = value;
            }
            get
            {
                return _pageId;
            }
        }

        public int IndentationLevel
        {
            get
            {
                // BranchPages are not counted, so a branch adds no indent. Example: Root > Branch
                // > P gives P a level of 1.
                int ilevel = 0;
                WizardPage pg = ParentPage;
                while (pg != null)
                {
                    if (pg.GetType() != typeof(BranchPage))
                        ilevel++;
                    pg = pg.ParentPage;
                }
                return ilevel;
            }
        }

        public Bitmap InfoRTBoxIcon
        {
            get
            {
                // An image that is not a Bitmap makes this cast throw InvalidCastException.
                return (Bitmap)_infoPictureBox.Image;
            }
            set
            {
                _infoPictureBox.Image = value;
            }
        }

        public Size InfoRTBoxSize
        {
            get
            {
                return _infoRTBox.Size;
            }
            set
            {
                _infoRTBox.Size = value;
                // The backing box is kept 2 pixels smaller in each direction. Setting 400x60 gives
                // 398x58.
                _infoDummyBox.Size = new Size(value.Width - 2, value.Height - 2);
            }
        }

        public string InfoRTBoxText
        {
            get 
            {
                return _infoRTBox.Text;
            }
            set 
            {
                // The value is wrapped in a resource format, so the getter returns the formatted
                // text. Assigning it back wraps it twice.
                _infoRTBox.Text = string.Format(Properties.Resources.InfoRTBoxText, value);
            }
        }

        public virtual bool IsDataValid
        {
            //checks if the page having data to validate is valid (has all programmatic checks performed)

            get
            {
                //check all subpages if they are fsubpages exit
                if (_subPages != null)
                {
                    // Includes every subpage, including those in unselected branches, in id order.
                    // Overrides should also check base to keep the subpage checks.
                    foreach (WizardPage page in _subPages.Values)
                    {
                        if (!page.IsDataValid)
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
        }

        //check if the page is placed in a wizard as one of the wizard pages
        public bool IsDisplayedInWizard
        {
            get
            {
                //this page is a wizard page if the parent is null and this page exists in the wizard
                var parentPage = ParentPage;
                if (parentPage == null)
                {
                    try
                    {
                        // A WizardFrameworkException from the lookup means this page is not one of
                        // the wizard's pages.
                        return Wizard.GetPage(Id) != null;
                    }
                    catch (WizardFrameworkException)
                    {
                        return false;
                    }
                }
                else //this page is displayed if the parent page is displayed in the wizard
                {
                    //this is a branch page and the parent page has the branch as the branch page
                    if (parentPage is BranchPage)
                    {
                        // A page in a branch is shown only while that branch is selected (ordinal
                        // compare) and the branch's parent is itself shown.
                        return parentPage.ParentPage != null && (parentPage.ParentPage._branchPageId == parentPage.Id) && parentPage.ParentPage.IsDisplayedInWizard;
                    }

                    //this page is displayed if the parent page is displayed in the wizard
                    return parentPage.IsDisplayedInWizard;
                }
            }
        }

        /// <summary>
        /// Gets or sets the logo of a page.
        /// </summary>
        public Bitmap Logo
        {
            get
            {
                return _logo;
            }
            set
            {
                _logo = value;
                // A page without a wizard just stores the logo.
                if (Wizard != null && Wizard.ActivePage == this)
                {
                    Wizard.RefreshPageLogo();
                }
            }
        }

        internal OrientationPanel.Step NavStep
        {
            // ReSharper disable once UnusedMember.Global
            get
            {
                return _navStep;
            }
            set
            {
                _navStep = value;
            }
        }

        public WizardPage NextSubPage
        {
            get 
            {
                // A page without subpages hands the question to its parent. A page with subpages
                // does not climb when its last one is active; it returns null.
                if (_subPageList == null || _subPageList.Count == 0)
                {
                    if (ParentPage != null)
                    {
                        return ParentPage.NextSubPage;
                    }
                    else
                    {
                        return null;
                    }
                }
                //start searching from beginning
                int currentPos = 0;
                //determine start value if there is an active navstep for subpage
                if (_activeSubPage != null)
                {
                    // An active page that cannot be found, or is the last one, also gives null.
                    currentPos = _subPageList.IndexOf(_activeSubPage.Id);
                    //this is last page, return null
                    if (currentPos < 0 || currentPos >= _subPageList.Count - 1)
                    {
                        return null;
                    }
                    //jump to the next element and start searching from that element
                    currentPos++;
                }

                WizardPage page = null;
                //search for the first page after the current page that is a valid page (the first)
                for (int i = currentPos; i < _subPageList.Count; i++)
                {
                    //get the page that has been checked
                    page = _subPages[_subPageList[i]];
                    //check if the subpage is a branchpage
                    if (page.GetType() == typeof(BranchPage))
                    {
                        //the page found is a BranchPage, if the branchpage has the active branch (all checks are not necessary on later steps)
                        if (this.BranchPageId == page.Id)
                        {
                            // Only the selected branch is entered; other BranchPages are skipped.
                            // If the selected branch yields nothing, the search continues with the
                            // next sibling.
                            WizardPage pageAfter = page.NextSubPage;
                            if (pageAfter != null)
                            {
                                return pageAfter;
                            }
                        }
                    }
                    else
                    {
                        return page;
                    }

                }
                return null;
            }
        }

        public WizardPage ParentPage
        {
            get
            {
                return _parentPage;
            }
            set
            {
                _parentPage = value;
            }
        }

        public WizardPage PreviousSubPage
        {
            get
            {
                // The first subpage steps back to the grandparent only when the parent is a
                // BranchPage. Otherwise, and whenever no subpage is active, the result is null.
                return _activeSubPage != null
                    ? _subPageList.IndexOf(_activeSubPage.Id) is var index && index != 0
                        ? _subPages[_subPageList[index - 1]]
                        : ParentPage != null && (ParentPage.GetType() == typeof(BranchPage))
                            ? ParentPage.ParentPage
                            : null
                    : null;
            }
        }

        //Gets or sets a value indicating whether the infopanel is visible
        public bool ShowInfoPanel
        {
            // ReSharper disable once UnusedMember.Global
            get
            {
                return _showInfoPanel;
            }
            set
            {
                // Takes effect immediately, and Activate applies it again each time the page is
                // shown.
                _showInfoPanel = value;

                _infoRTBox.Visible = _showInfoPanel;
                _infoDummyBox.Visible = _showInfoPanel;
                _infoPictureBox.Visible = _showInfoPanel;
                this.infoPanel.Visible = _showInfoPanel;
            }
        }
        
        public bool Skippable
        {
            get 
            {
                return _skippable;
            }
            set
            {
                _skippable = value;
            }
        }

        public string StepTitle
        {
            get { return _stepTitle; }
            set { _stepTitle = value;
            if (_navStep != null)
            {
                // Pages without a nav step keep the title until one is assigned. The step text is
                // not refreshed then by this setter.
                _navStep.Text = _stepTitle;
            }
            }
        }

        public int SubPageCount
        {
            get
            {
                if (_subPageList == null)
                {
                    return 0;
                }
                else
                {
                    return _subPageList.Count;
                }

            }
        }

        public WizardPage TopMostPage
        {
            get
            {
                if (ParentPage == null)
                {
                    return this;
                }
                else
                {
                    return ParentPage.TopMostPage;
                }
            }
        }

        public bool Visited
        {
            get
            {
                return _visited;
            }  //get stauts of the visited cache (was it visted when moving forward, but not when moving backward
            set
            {
                // Activate sets this to true, and nothing else in this class clears it.
                _visited = value;
            }  //set status of the visited cache (can be cleared to force validation when moving forward that should normally be skipped
        }

        protected WizardForm Wizard
        {
            get
            {
                // Null for pages built with the parameterless constructor.
                return _wizard;
            }
        }
        #endregion public properties


        #region protected item override functions
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region component designer generated code
        private void InitializeComponent()
        {
            this.infoPanel = new System.Windows.Forms.Panel();
            this._infoPictureBox = new System.Windows.Forms.PictureBox();
            this._infoRTBox = new System.Windows.Forms.RichTextBox();
            this._infoDummyBox = new System.Windows.Forms.TextBox();
            this.infoPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._infoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // infoPanel
            // 
            this.infoPanel.AutoSize = true;
            this.infoPanel.Controls.Add(this._infoPictureBox);
            this.infoPanel.Controls.Add(this._infoRTBox);
            this.infoPanel.Controls.Add(this._infoDummyBox);
            this.infoPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.infoPanel.Location = new System.Drawing.Point(0, 0);
            this.infoPanel.Name = "infoPanel";
            this.infoPanel.Size = new System.Drawing.Size(500, 304);
            this.infoPanel.TabIndex = 0;
            // 
            // _infoPictureBox
            // 
            this._infoPictureBox.BackColor = System.Drawing.SystemColors.Info;
            this._infoPictureBox.Image = Framework.ResourcesNeutral.WarningIcon;
            this._infoPictureBox.Location = new System.Drawing.Point(1, 256);
            this._infoPictureBox.Name = "_infoPictureBox";
            this._infoPictureBox.Size = new System.Drawing.Size(16, 16);
            this._infoPictureBox.TabIndex = 0;
            this._infoPictureBox.TabStop = false;
            // 
            // _infoRTBox
            // 
            this._infoRTBox.BackColor = System.Drawing.SystemColors.Info;
            this._infoRTBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this._infoRTBox.Location = new System.Drawing.Point(1, 256);
            this._infoRTBox.Name = "_infoRTBox";
            this._infoRTBox.ReadOnly = true;
            this._infoRTBox.Size = new System.Drawing.Size(500, 44);
            this._infoRTBox.TabIndex = 0;
            this._infoRTBox.Text = "";
            // 
            // _infoDummyBox
            // 
            this._infoDummyBox.Enabled = false;
            this._infoDummyBox.Location = new System.Drawing.Point(0, 255);
            this._infoDummyBox.Multiline = true;
            this._infoDummyBox.Name = "_infoDummyBox";
            this._infoDummyBox.ReadOnly = true;
            this._infoDummyBox.Size = new System.Drawing.Size(502, 46);
            this._infoDummyBox.TabIndex = 1;
            this._infoDummyBox.TabStop = false;
            // 
            // WizardPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.infoPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "WizardPage";
            this.Size = new System.Drawing.Size(500, 304);
            this.infoPanel.ResumeLayout(false);
            this.infoPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._infoPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region private class fields
        private List<WizardAction> _actions;         //this page's action status
        private WizardPage _activeSubPage;   //child page containing the active page
        private string _branchPageId;
        private bool _cancelable;             //can the page be canceled if so the cancel button is visible
        private string _headlineText;        //single line text describing the page
        private string _helpKeyword;
        private OrientationPanel.Step _navStep;          //the step that represent this page in the nav panel
        private string _pageId;                 //a id that is unique for this page
        private bool _parentChanged;            //parent page is changed and focus can be reset to first control, when parentpage is changing
        private WizardPage _parentPage;         //parent page of page 
        private bool _showInfoPanel;
        private bool _skippable;
        private string _stepTitle;           //title on the step as shown on the navguide
        /// <summary>
        /// Holds the subpage ids in display order. Every insert and remove keeps it in step with
        /// _subPages, and both become null together once the last subpage is removed.
        /// </summary>
        private List<string> _subPageList;          //cached page names for all subpages (the same name as string keys in _subpages)
        /// <summary>
        /// Keyed and sorted by page id, so enumerating Values (as HasActiveSubPage and IsDataValid
        /// do) follows id order, not display order. Use _subPageList whenever order matters.
        /// </summary>
        private SortedList<string, WizardPage> _subPages;           //sorted list of subpages for this page
        private bool _visited;                //has user been navigating to this page
        private WizardForm _wizard;             //page's parent wizard (this is set by the constructor and always valid
        private System.Drawing.Bitmap _logo;   //the page logo
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox _infoDummyBox;
        private System.Windows.Forms.PictureBox _infoPictureBox;
        private System.Windows.Forms.RichTextBox _infoRTBox;
        protected System.Windows.Forms.Panel infoPanel;
        #endregion
    }
}
