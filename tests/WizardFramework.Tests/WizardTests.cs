using System;
using System.Linq;
using System.Windows.Forms;
using CymeTec.Wizard.Framework;
using Xunit;

public class WizardTests
{
    class Wizard : WizardForm { }

    // A page of a caller's wizard that records one action with a warning and a failure.
    class WorkPage : InfiniteProgressPage
    {
        public WorkPage(WizardForm wizard) : base(wizard) { }

        public override void DoWizardAction()
        {
            AddAction("copy", "Copy the files", "", false, WizardActionStatus.Incomplete);
            AddActionWarning("copy", "one file was skipped");
            AddActionFailure("copy", "disk full");
            UpdateActionStatus("copy", WizardActionStatus.CompleteWithFailure);
            OnActionComplete();
        }
    }

    class PlanPage : WizardPage
    {
        public PlanPage(WizardForm wizard) : base(wizard)
        {
            AddAction("settings", "Settings", "", true, WizardActionStatus.NotStarted);
            AddAction("save", "Save the settings", "", false, WizardActionStatus.NotStarted);
        }
    }

    class CountingPage : FiniteProgressPage
    {
        public CountingPage(WizardForm wizard) : base(wizard) { EndStep = 3; StepIncrement = 1; }

        public override void OnActivated()
        {
            base.OnActivated();
            AddAction("count", "Count to three", "", false, WizardActionStatus.Incomplete);
            for (int i = 0; i < 3; i++) NextStep();
            AddActionWarning("count", "counted slowly");
            AddActionCorrection("count", "count faster");
            UpdateActionStatus("count", WizardActionStatus.CompleteWithWarning);
            Wizard.OnNext();
        }
    }

    static WizardPage Page(WizardForm wizard, string id)
    {
        return new WizardPage(wizard) { Id = id, Headline = id, StepTitle = id };
    }

    Exception _error;

    // Runs a step from the wizard's message loop; a failing step closes the wizard.
    void Queue(WizardForm wizard, Action step)
    {
        wizard.BeginInvoke((Action)(() =>
        {
            try { step(); }
            catch (Exception ex) { _error = ex; wizard.ForceClosedWizard(); }
        }));
    }

    // Starts the wizard modally and runs the script once it is shown; the script closes it.
    void Run(WizardForm wizard, Action script)
    {
        wizard.Shown += (s, e) => Queue(wizard, script);
        // A script that never closes the wizard fails the test instead of leaving it open.
        using (Timer watchdog = new Timer { Interval = 60000 })
        {
            watchdog.Tick += (s, e) => { _error = new TimeoutException("the wizard was still open after a minute"); wizard.ForceClosedWizard(); };
            watchdog.Start();
            wizard.Start();
        }
        if (_error != null) throw new Exception("wizard script failed", _error);
    }

    static string ConfirmationText(ConfirmationPage page)
    {
        return page.Controls.OfType<TextBox>().Single().Text;
    }

    [Fact]
    public void WizardGoesForwardAndBackAndFinishes()
    {
        Wizard wizard = new Wizard { Title = "Test" };
        wizard.AddPage(Page(wizard, "one"));
        wizard.AddPage(Page(wizard, "gone"));
        wizard.AddPage(Page(wizard, "two"));
        // A page removed before the start is left out of the steps.
        wizard.RemovePage("gone");
        Run(wizard, () =>
        {
            Assert.False(wizard.IsButtonEnabled(ButtonType.Previous));
            wizard.OnNext();
            Assert.Equal("two", wizard.ActivePage.Id);
            wizard.OnPrevious();
            Assert.Equal("one", wizard.ActivePage.Id);
            wizard.OnNext();
            Assert.True(wizard.IsButtonEnabled(ButtonType.Finish));
            wizard.OnFinish();
        });
        Assert.Equal(DialogResult.OK, wizard.DialogResult);
    }

    [Fact]
    public void BranchPageLeadsToTheChosenBranch()
    {
        Wizard wizard = new Wizard();
        WizardPage choice = Page(wizard, "choice");
        wizard.AddPage(choice);
        BranchPage left = new BranchPage(wizard, choice) { Id = "left" };
        BranchPage right = new BranchPage(wizard, choice) { Id = "right" };
        choice.AddSubPage(left);
        choice.AddSubPage(right);
        left.AddSubPage(Page(wizard, "leftPage"));
        right.AddSubPage(Page(wizard, "rightPage"));
        wizard.AddPage(Page(wizard, "end"));
        Run(wizard, () =>
        {
            choice.OnBranchChange("right");
            wizard.OnNext();
            Assert.Equal("rightPage", wizard.ActivePage.Id);
            wizard.OnNext();
            Assert.Equal("end", wizard.ActivePage.Id);
            wizard.ForceClosedWizard();
        });
    }

    [Fact]
    public void ConfirmationPageListsTheActionsOfThePages()
    {
        Wizard wizard = new Wizard();
        wizard.AddPage(new PlanPage(wizard));
        ConfirmationPage confirmation = new ConfirmationPage(wizard);
        wizard.AddPage(confirmation);
        Run(wizard, () =>
        {
            wizard.OnNext();
            Assert.Same(confirmation, wizard.ActivePage);
            Assert.Equal("Settings" + Environment.NewLine + "Save the settings" + Environment.NewLine + Environment.NewLine,
                ConfirmationText(confirmation));
            Assert.False(wizard.IsButtonEnabled(ButtonType.Previous));
            wizard.OnCancel();
        });
    }

    [Fact]
    public void InfiniteProgressPageRunsItsWorkAndShowsWarningsAndFailures()
    {
        Wizard wizard = new Wizard();
        wizard.AddPage(Page(wizard, "start"));
        wizard.AddPage(new WorkPage(wizard) { Id = "work" });
        ConfirmationPage confirmation = new ConfirmationPage(wizard);
        wizard.AddPage(confirmation);
        bool shown = false;
        Run(wizard, () =>
        {
            // Finish, the only way on to a progress page, leads to it and keeps the wizard open.
            wizard.OnFinish();
            Assert.Equal("work", wizard.ActivePage.Id);
            Timer later = new Timer { Interval = 500 };
            later.Tick += (s, e) => Queue(wizard, () =>
            {
                later.Stop();
                string text = ConfirmationText(confirmation);
                Assert.Contains("Warning 1: one file was skipped", text);
                Assert.Contains("Error 1: disk full", text);
                shown = true;
                wizard.OnCancel();
            });
            later.Start();
        });
        Assert.True(shown);
    }

    [Fact]
    public void FiniteProgressPageStepsToTheEndAndShowsWarningsAndCorrections()
    {
        Wizard wizard = new Wizard();
        CountingPage counting = new CountingPage(wizard) { Id = "count" };
        wizard.AddPage(Page(wizard, "start"));
        wizard.AddPage(counting);
        ConfirmationPage confirmation = new ConfirmationPage(wizard);
        wizard.AddPage(confirmation);
        Run(wizard, () =>
        {
            wizard.OnNext();
            Assert.Equal(3, counting.CurrentStep);
            Assert.Equal(3, counting.Controls.OfType<ProgressBar>().Single().Value);
            string text = ConfirmationText(confirmation);
            Assert.Contains("Warning 1: counted slowly", text);
            Assert.Contains("Step 1: count faster", text);
            wizard.OnCancel();
        });
    }
}
