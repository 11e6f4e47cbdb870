namespace CymeTec.Logs.Receiver
{
  /// <summary>
  /// What the receiver answers a client. CheckLog also answers with a file's stored status id cast
  /// to this type, so the states of IncomingLogStates are members here under the same numbers.
  /// </summary>
  public enum ReceiverResults
  {
    OK = 0,
    INEXISTANT_PUBLIC_KEY_HASH = 1,
    INVALID_PUBLIC_KEY_HASH = 2,
    SERVER_ERROR = 3,
    INEXISTANT_LOG_FILE = 4,

    RECEIVED = IncomingLogStates.RECEIVED,
    PARSING = IncomingLogStates.PARSING,
    PARSED = IncomingLogStates.PARSED,
    ERROR = IncomingLogStates.ERROR,
    DEPRECATED = IncomingLogStates.DEPRECATED,
  }

  public enum GetClientExcludedApplicationResults
  {
    ALREADY_UPDATED,
    UPDATE_NEEDED,
    PUBLIC_KEY_NOT_FOUND,
  }

  public enum GetClientExcludedActiveXResults
  {
    ALREADY_UPDATED,
    UPDATE_NEEDED,
    PUBLIC_KEY_NOT_FOUND,
  }
}
