namespace CymeTec.Logs.Resources
{
  using System.Globalization;
  using System.Resources;

  /// <summary>
  /// Strongly typed access to Misc.resx.
  /// </summary>
  internal class Misc
  {
    private static ResourceManager resourceMan;

    internal static ResourceManager ResourceManager
    {
      get
      {
        if (resourceMan == null)
        {
          resourceMan = new ResourceManager("CymeTec.Logs.Resources.Misc", typeof(Misc).Assembly);
        }
        return resourceMan;
      }
    }

    internal static CultureInfo Culture { get; set; }

    internal static string GalvozaPerformaceCounterCategory
    {
      get { return ResourceManager.GetString("GalvozaPerformaceCounterCategory", Culture); }
    }

    internal static string ReceiverPerformanceCounterName
    {
      get { return ResourceManager.GetString("ReceiverPerformanceCounterName", Culture); }
    }
  }
}
