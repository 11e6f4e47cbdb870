/*
 * Delegate signature for handlers that receive a sender and RuleControlChangedEventArgs.
 */
using System;

namespace CymeTec.Wizard.RuleWizard
{
    public delegate void RuleControlChangedEventHandler(Object sender, RuleControlChangedEventArgs e);
}
