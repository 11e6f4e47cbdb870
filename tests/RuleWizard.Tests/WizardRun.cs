using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CymeTec.Wizard.Framework;
using WinFormsTimer = System.Windows.Forms.Timer;

// One wizard at a time: libgdiplus fails when two threads draw forms at once.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace RuleWizard.Tests
{
    /// <summary>
    /// Runs the rule wizard the way the snap-in does (RuleWizard.LaunchIt) on its own STA thread,
    /// and plays the steps one by one against the form on top: the wizard or a dialog it opened.
    /// A step that finds the screen not ready yet returns false and is tried again on the next tick.
    /// </summary>
    internal static class WizardRun
    {
        public static string LaunchIt(string data, params Func<Form, bool>[] steps)
        {
            return Run(wizard => wizard.LaunchIt(data), steps);
        }

        /// <summary>As LaunchIt, for another call the snap-in makes on the wizard.</summary>
        public static string Run(Func<CymeTec.Wizard.RuleWizard.RuleWizard, string> call, params Func<Form, bool>[] steps)
        {
            string result = null;
            string waiting = null;
            Exception failure = null;
            var thread = new Thread(() =>
            {
                var queue = new Queue<Func<Form, bool>>(steps);
                var timer = new WinFormsTimer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    Form top = Top();
                    if (top == null || !top.Visible || !top.Enabled || queue.Count == 0 || failure != null) return;
                    try
                    {
                        waiting = top.GetType().Name;
                        if (queue.Peek()(top)) queue.Dequeue();
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                        foreach (Form f in Application.OpenForms) f.BeginInvoke((Action)f.Close);
                    }
                };
                timer.Start();
                try
                {
                    result = call(new CymeTec.Wizard.RuleWizard.RuleWizard());
                }
                catch (Exception ex)
                {
                    failure = failure ?? ex;
                }
                timer.Stop();
            });
            thread.SetApartmentState(ApartmentState.STA);
            // A wizard that never closes does not keep the test run from ending.
            thread.IsBackground = true;
            thread.Start();
            if (!thread.Join(TimeSpan.FromSeconds(180)))
            {
                throw new TimeoutException("the wizard did not close; last screen " + waiting);
            }
            if (failure != null)
            {
                throw new Exception("wizard step failed", failure);
            }
            return result;
        }

        static Form Top()
        {
            Form top = null;
            foreach (Form f in Application.OpenForms) top = f;
            return top;
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            if (root.Name == name && root is T) return (T)root;
            foreach (Control child in root.Controls)
            {
                T found = Find<T>(child, name);
                if (found != null) return found;
            }
            return null;
        }

        /// <summary>
        /// Clicks once the button can be pressed, after the tick returns, so that a dialog the
        /// click opens runs its own loop.
        /// </summary>
        public static bool Click(Control root, string name)
        {
            Button button = Find<Button>(root, name);
            if (button == null) throw new InvalidOperationException("no button " + name + " on " + root.Name);
            return Press(button);
        }

        public static bool Press(Button button)
        {
            if (!button.Enabled) return false;
            button.BeginInvoke((Action)button.PerformClick);
            return true;
        }

        /// <summary>A key pressed in the control, as its PreviewKeyDown handlers see it.</summary>
        public static bool PressKey(Control control, Keys key)
        {
            MethodInfo onPreviewKeyDown = typeof(Control).GetMethod("OnPreviewKeyDown", BindingFlags.Instance | BindingFlags.NonPublic);
            control.BeginInvoke((Action)(() => onPreviewKeyDown.Invoke(control, new object[] { new PreviewKeyDownEventArgs(key) })));
            return true;
        }

        /// <summary>
        /// When the wizard shows the given page, fills it and presses Next (or the given button).
        /// </summary>
        public static Func<Form, bool> On(string pageId, Action<Control> fill, string button = "_btnNext")
        {
            bool filled = false;
            return form =>
            {
                WizardPage page = (form as WizardForm)?.ActivePage;
                if (page == null || page.Id != pageId) return false;
                if (!filled)
                {
                    fill(page);
                    filled = true;
                }
                return Click(form, button);
            };
        }

        /// <summary>Acts on the given page once the wizard shows it.</summary>
        public static Func<Form, bool> At(string pageId, Func<Control, bool> act)
        {
            return form =>
            {
                WizardPage page = (form as WizardForm)?.ActivePage;
                return page != null && page.Id == pageId && act(page);
            };
        }

        /// <summary>Next past the Before You Start page when it is shown; done on the rule type page.</summary>
        public static Func<Form, bool> PastStart()
        {
            return form =>
            {
                string id = ((WizardForm)form).ActivePage.Id;
                if (id == "BeforeYouStartPage") Click(form, "_btnNext");
                return id == "RuleTypePage";
            };
        }

        /// <summary>Next on each page left, then Finish on the name page.</summary>
        public static Func<Form, bool> ToFinish()
        {
            return form =>
            {
                WizardPage page = (form as WizardForm)?.ActivePage;
                if (page == null) return false;
                bool last = page.Id == "RuleNamePage";
                return Click(form, last ? "_btnFinish" : "_btnNext") && last;
            };
        }

        /// <summary>Acts once a dialog of the given type is on top.</summary>
        public static Func<Form, bool> InDialog(string typeName, Func<Form, bool> act)
        {
            return form => form.GetType().Name == typeName && act(form);
        }
    }
}
