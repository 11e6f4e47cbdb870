// Stands in for Enterprise Library's LogWriterFactory and its "loggingConfiguration" section. The
// section here is short: <loggingConfiguration fileName="..." formatter="..." />. With a fileName
// every entry is appended to that file; without one (or without the section) every entry goes to
// System.Diagnostics.Trace. formatter is a TextFormatter template.
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Logging.Filters;
using Microsoft.Practices.EnterpriseLibrary.Logging.Formatters;
using Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
  public class LogWriterFactory
  {
    private readonly IConfigurationSource _configurationSource;

    public LogWriterFactory()
      : this(new SystemConfigurationSource())
    {
    }

    public LogWriterFactory(IConfigurationSource configurationSource)
    {
      _configurationSource = configurationSource;
    }

    public LogWriter Create()
    {
      Configuration.LoggingSettings settings = _configurationSource.GetSection(Configuration.LoggingSettings.SectionName) as Configuration.LoggingSettings;
      TextFormatter formatter = new TextFormatter(settings != null && !string.IsNullOrEmpty(settings.Formatter)
                                                  ? settings.Formatter : "{timestamp} {severity} [{category}] {message}");
      LogSource allEvents = new LogSource("All Events", SourceLevels.All);
      if (settings != null && !string.IsNullOrEmpty(settings.FileName))
      {
        allEvents.Listeners.Add(new FlatFileTraceListener(settings.FileName, formatter));
      }
      else
      {
        allEvents.Listeners.Add(new SystemDiagnosticsTraceListener(formatter));
      }
      LogSource none = new LogSource("Unprocessed Category");
      return new LogWriter(new List<ILogFilter>(), new Dictionary<string, LogSource>(), allEvents, none, none, "General", false, false);
    }
  }
}

namespace Microsoft.Practices.EnterpriseLibrary.Logging.Configuration
{
  public class LoggingSettings : ConfigurationSection
  {
    public const string SectionName = "loggingConfiguration";

    [ConfigurationProperty("fileName", IsRequired = false)]
    public string FileName
    {
      get { return (string)this["fileName"]; }
      set { this["fileName"] = value; }
    }

    [ConfigurationProperty("formatter", IsRequired = false)]
    public string Formatter
    {
      get { return (string)this["formatter"]; }
      set { this["formatter"] = value; }
    }
  }
}
