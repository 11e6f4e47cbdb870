namespace CymeTec.PBReports
{
    /// <summary>
    /// Used to indicate type of exclusion for Application Reporting.
    /// </summary>
    public enum ExcludeType
    {
        /// <summary>
        /// None, no exclusion
        /// </summary>
        None,

        /// <summary>
        /// Is a Publisher Rule
        /// </summary>
        Pub,

        /// <summary>
        /// Is an Application Rule
        /// </summary>
        App,

        /// <summary>
        /// Is an Everything Elevate Rule
        /// </summary>
        Flag
    }
}
