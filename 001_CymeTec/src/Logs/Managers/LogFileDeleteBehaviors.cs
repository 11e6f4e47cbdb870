namespace CymeTec.Logs.Managers
{
  public enum LogFileDeleteBehaviors
  {
    DeleteNone,
    DeleteCorrectlyParsed,
  }
}
