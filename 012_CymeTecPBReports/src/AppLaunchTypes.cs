namespace CymeTec.PBReports
{
    /// <summary>
    /// Types of queries to return specific query of app launch types.
    /// </summary>
    public enum AppLaunchTypes
    {
        /// <summary>
        /// No preference, returns all app events.
        /// </summary>
        All,

        /// <summary>
        /// When app is launched first time.
        /// </summary>
        First,

        /// <summary>
        /// When app is launched last time.
        /// </summary>
        Last,
    }
}
