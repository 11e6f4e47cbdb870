namespace CymeTec.PBReports
{
    /// <summary>
    /// Used for Dictionary, to retrieve the filter string
    /// </summary>
    public enum FilterEnum
    {
        /// <summary>
        /// EventId of filter.
        /// </summary>
        EventId,

        /// <summary>
        /// If filter is 28692, boolean value generally, but 
        /// can be EFServiceRequiresPrivilege or PBServiceRequiresPrivilege.
        /// </summary>
        ReqPriv,

        /// <summary>
        /// Flagged status
        /// </summary>
        Flagged,

        /// <summary>
        /// User
        /// </summary>
        User,

        /// <summary>
        /// Group User
        /// </summary>
        GroupUsers,

        /// <summary>
        /// Computer
        /// </summary>
        Computer,

        /// <summary>
        /// Application
        /// </summary>
        Application,

        /// <summary>
        /// Publisher
        /// </summary>
        Publisher,

        /// <summary>
        /// RuleType
        /// </summary>
        RuleType,

        /// <summary>
        /// From which time to query
        /// </summary>
        FromDateTime,

        /// <summary>
        /// To which time to query
        /// </summary>
        ToDateTime,

        /// <summary>
        /// Local or UTC
        /// </summary>
        LocalTime,

        /// <summary>
        /// Key for the rule-exclusion filter string. Members take implicit values in declaration
        /// order, so inserting one above shifts the numbers below.
        /// </summary>
        ExcludeRules,

        /// <summary>
        /// Key for the application launch type filter string.
        /// </summary>
        AppLaunchType,

        /// <summary>
        /// Key for the MULTIARG launch type filter string.
        /// </summary>
        MultiArgType
    }
}
