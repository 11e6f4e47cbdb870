namespace CymeTec.Logging
{
    public enum LogCategories
    {
        General,
        Error,
        Trace,
    }
}
