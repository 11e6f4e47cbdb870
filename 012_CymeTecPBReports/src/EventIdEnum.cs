namespace CymeTec.PBReports
{
    /// <summary>
    /// The event ids the product writes to the log, 28691 to 28699.
    /// </summary>
    public enum EventIdEnum
    {
        Publisher = 28691,
        Applications = 28692,
        BlockPathRule = 28693,
        ShellScript = 28694,
        BlockWebControl = 28695,
        ActiveX = 28696,
        UACPrompt = 28697,
        DeniedApp = 28698,
        SilentBlock = 28699
    }
}
