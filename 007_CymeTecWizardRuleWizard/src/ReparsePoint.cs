namespace CymeTec.Wizard.RuleWizard
{
    /// <summary>
    /// Folder picked for a path rule, as the rule should name it.
    /// </summary>
    internal static class ReparsePoint
    {
        /// <summary>
        /// .NET Framework has no call that reads a junction's or link's target, so the folder
        /// is returned as picked.
        /// </summary>
        internal static string TranslateReparsePoint(string path)
        {
            return path;
        }
    }
}
