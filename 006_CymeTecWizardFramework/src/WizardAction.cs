using System.Collections.Generic;

namespace CymeTec.Wizard.Framework
{
    /// <summary>
    /// An action a page performs, with its status and the warnings, failures and corrective steps
    /// the confirmation page lists for it.
    /// </summary>
    public class WizardAction
    {
        private string _id;
        private string _title;
        private bool _isGroup;
        private WizardActionStatus _status;
        private List<string> _warnings;
        private List<string> _failures;
        private List<string> _correctiveSteps;

        public WizardAction(string id, string title, string description, bool isGroup, WizardActionStatus status)
        {
            _id = id;
            _title = title;
            _isGroup = isGroup;
            _status = status;
        }

        public string Id
        {
            get { return _id; }
        }

        public string Title
        {
            get { return _title; }
        }

        public bool IsGroup
        {
            get { return _isGroup; }
        }

        public WizardActionStatus Status
        {
            get { return _status; }
            set { _status = value; }
        }

        // The lists stay null until their first item is added.
        public IEnumerable<string> Warnings
        {
            get { return _warnings; }
        }

        public IEnumerable<string> Failures
        {
            get { return _failures; }
        }

        public IEnumerable<string> CorrectiveSteps
        {
            get { return _correctiveSteps; }
        }

        public void AddWarning(string warning)
        {
            if (_warnings == null) _warnings = new List<string>();
            _warnings.Add(warning);
        }

        public void AddFailure(string failure)
        {
            if (_failures == null) _failures = new List<string>();
            _failures.Add(failure);
        }

        public void AddCorrectiveStep(string correctiveStep)
        {
            if (_correctiveSteps == null) _correctiveSteps = new List<string>();
            _correctiveSteps.Add(correctiveStep);
        }
    }
}
