using System;

namespace CymeTec.Wizard.RuleWizard
{
    /// <summary>
    /// Raised by a rule control when its input changes; Validates tells whether the input is
    /// complete enough to move on.
    /// </summary>
    public class RuleControlChangedEventArgs : EventArgs
    {
        private bool _validates;

        public RuleControlChangedEventArgs(bool validates)
        {
            _validates = validates;
        }

        public bool Validates
        {
            get { return _validates; }
        }
    }
}
