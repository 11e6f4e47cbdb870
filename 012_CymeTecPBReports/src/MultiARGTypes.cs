namespace CymeTec.PBReports
{
    /// <summary>
    /// Text values of MULTIARG indicating launch type. Used for as filter Donut Chart for
    /// </summary>
    public enum MultiARGTypes
    {
        /// <summary>
        /// All
        /// </summary>
        All,
        /// <summary>
        /// ("<NONE>")
        /// </summary>
        Denied,
        /// <summary>
        /// ("ActiveX")
        /// </summary>
        ActiveX,
        /// <summary>
        /// ("MsiExec")
        /// </summary>
        MsiExec,
        /// <summary>
        /// ("MMC")
        /// </summary>
        MMC,
        /// <summary>
        /// ("RunDll")
        /// </summary>
        RunDll
    }
}
