namespace CymeTec.Logs.Packagers
{
  /// <summary>
  /// A package record's type: the low byte is its descriptor, the high byte its qualifier.
  /// </summary>
  public enum BBIFF1ContentTypes : short
  {
    EncryptedWithRSAAndSessionKey = 0x0101,
    InitializationVector = 0x0201,
    LogGZippedAndEncryptedWithAES = 0x0102,
  }
}
