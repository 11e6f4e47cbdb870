namespace CymeTec.PBReports
{
    /// <summary>
    /// This is used for when we filter with specific string matching against User or App , ie enter part of a name in User and apps
    /// and only have users that match this filter's events returned.
    /// </summary>
    public enum FilterDictEnum
    {
        /// <summary>
        /// Key for the user-name match filter.
        /// </summary>
        User,
        /// <summary>
        /// Key for the application-name match filter.
        /// </summary>
        App
    }
}
