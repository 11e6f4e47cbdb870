namespace CymeTec.Logs
{
  /// <summary>
  /// Status ids of an incoming file (IncomingFile.IDStatus). They share ReceiverResults' numbering,
  /// after its own codes.
  /// </summary>
  public enum IncomingLogStates
  {
    RECEIVED = 10,
    PARSING = 11,
    PARSED = 12,
    ERROR = 13,
    DEPRECATED = 14,
  }

  /// <summary>
  /// Priority ids (IncomingFile.IDPriority); the next file handed out is one of the highest.
  /// </summary>
  public enum IncomingLogPriority
  {
    Low = 0,
    Normal = 1,
    High = 2,
  }

  public enum IncomingLogLocation
  {
    IncomingFolder,
  }
}
