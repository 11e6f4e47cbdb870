// Stands in for Enterprise Library's LogWriter and LogSource: an entry goes to the sources of its
// categories (or to the "not processed" source when none matches) and to the "all events" source.
// A listener that fails is reported to the errors source; a failure there is dropped, so writing a
// log entry never throws.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Microsoft.Practices.EnterpriseLibrary.Logging.Filters;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
  public class LogSource
  {
    private readonly List<TraceListener> _listeners = new List<TraceListener>();

    public LogSource(string name)
      : this(name, SourceLevels.All)
    {
    }

    public LogSource(string name, SourceLevels level)
    {
      Name = name;
      Level = level;
    }

    public string Name { get; private set; }
    public SourceLevels Level { get; private set; }

    public List<TraceListener> Listeners
    {
      get { return _listeners; }
    }

    public void TraceData(TraceEventType eventType, int id, LogEntry logEntry)
    {
      if (((int)Level & (int)eventType) == 0)
      {
        return;
      }
      foreach (TraceListener listener in _listeners)
      {
        listener.TraceData(new TraceEventCache(), Name, eventType, id, logEntry);
        listener.Flush();
      }
    }
  }

  public class LogWriter
  {
    private readonly ICollection<ILogFilter> _filters;
    private readonly IDictionary<string, LogSource> _traceSources;
    private readonly LogSource _allEvents;
    private readonly LogSource _notProcessed;
    private readonly LogSource _errors;
    private readonly string _defaultCategory;
    private readonly bool _logWarningsWhenNoCategoriesMatch;

    public LogWriter(ICollection<ILogFilter> filters, IDictionary<string, LogSource> traceSources, LogSource allEventsTraceSource,
                     LogSource notProcessedTraceSource, LogSource errorsTraceSource, string defaultCategory, bool tracingEnabled,
                     bool logWarningsWhenNoCategoriesMatch)
    {
      _filters = filters;
      _traceSources = traceSources;
      _allEvents = allEventsTraceSource;
      _notProcessed = notProcessedTraceSource;
      _errors = errorsTraceSource;
      _defaultCategory = defaultCategory;
      _logWarningsWhenNoCategoriesMatch = logWarningsWhenNoCategoriesMatch;
    }

    public void Write(LogEntry log)
    {
      foreach (ILogFilter filter in _filters)
      {
        if (!filter.Filter(log))
        {
          return;
        }
      }

      List<LogSource> sources = new List<LogSource>();
      foreach (string category in log.Categories)
      {
        LogSource source;
        if (_traceSources.TryGetValue(category, out source) && !sources.Contains(source))
        {
          sources.Add(source);
        }
      }
      if (sources.Count == 0)
      {
        if (_logWarningsWhenNoCategoriesMatch)
        {
          Report(TraceEventType.Warning, "No log source matches the categories " + string.Join(", ", log.Categories) + " of the entry: " + log.Message);
        }
        sources.Add(_notProcessed);
      }
      if (!sources.Contains(_allEvents))
      {
        sources.Add(_allEvents);
      }

      foreach (LogSource source in sources)
      {
        try
        {
          source.TraceData(log.Severity, log.EventId, log);
        }
        catch (Exception e)
        {
          Report(TraceEventType.Error, "Writing the entry to " + source.Name + " failed: " + e.Message + "\r\nEntry: " + log.Message);
        }
      }
    }

    private void Report(TraceEventType severity, string message)
    {
      try
      {
        LogEntry entry = new LogEntry(message, _defaultCategory, -1, 0, severity, "", new Dictionary<string, object>());
        _errors.TraceData(severity, 0, entry);
      }
      catch
      {
      }
    }
  }
}

namespace Microsoft.Practices.EnterpriseLibrary.Logging.Filters
{
  public interface ILogFilter
  {
    bool Filter(LogEntry log);
  }
}
