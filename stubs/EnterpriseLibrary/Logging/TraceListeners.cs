// Stands in for Enterprise Library's Logging.TraceListeners: the Windows event log listener, a flat
// file listener and one that hands formatted entries to System.Diagnostics.Trace.
using System;
using System.Diagnostics;
using System.IO;
using Microsoft.Practices.EnterpriseLibrary.Logging.Formatters;

namespace Microsoft.Practices.EnterpriseLibrary.Logging.TraceListeners
{
  /// <summary>Base of the listeners below: formats a LogEntry and writes the text.</summary>
  public abstract class FormattedTraceListenerBase : TraceListener
  {
    private readonly ILogFormatter _formatter;

    protected FormattedTraceListenerBase(ILogFormatter formatter)
    {
      _formatter = formatter;
    }

    public override void TraceData(TraceEventCache eventCache, string source, TraceEventType eventType, int id, object data)
    {
      LogEntry entry = data as LogEntry;
      if (entry != null)
      {
        WriteEntry(_formatter != null ? _formatter.Format(entry) : entry.Message, eventType, id);
      }
      else
      {
        WriteEntry(data + "", eventType, id);
      }
    }

    public override void Write(string message)
    {
      WriteEntry(message, TraceEventType.Information, 0);
    }

    public override void WriteLine(string message)
    {
      WriteEntry(message, TraceEventType.Information, 0);
    }

    protected abstract void WriteEntry(string text, TraceEventType eventType, int id);
  }

  /// <summary>
  /// Writes to the Windows event log under an event source. Where the source cannot be written
  /// (not registered, no rights) EventLog throws and the LogWriter drops the entry. Under Mono the
  /// entries go where MONO_EVENTLOG_TYPE says (local:DIR keeps them as files), else nowhere.
  /// </summary>
  public class FormattedEventLogTraceListener : FormattedTraceListenerBase
  {
    private readonly string _source;

    public FormattedEventLogTraceListener(string source, ILogFormatter formatter)
      : base(formatter)
    {
      _source = source;
    }

    protected override void WriteEntry(string text, TraceEventType eventType, int id)
    {
      EventLogEntryType type = eventType <= TraceEventType.Error ? EventLogEntryType.Error
                             : eventType == TraceEventType.Warning ? EventLogEntryType.Warning : EventLogEntryType.Information;
      EventLog.WriteEntry(_source, text, type, id);
    }
  }

  /// <summary>Appends each entry to a text file.</summary>
  public class FlatFileTraceListener : FormattedTraceListenerBase
  {
    private readonly string _fileName;

    public FlatFileTraceListener(string fileName, ILogFormatter formatter)
      : base(formatter)
    {
      _fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, fileName);
    }

    protected override void WriteEntry(string text, TraceEventType eventType, int id)
    {
      lock (this)
      {
        File.AppendAllText(_fileName, text + Environment.NewLine);
      }
    }
  }

  /// <summary>Hands each entry to System.Diagnostics.Trace.</summary>
  public class SystemDiagnosticsTraceListener : FormattedTraceListenerBase
  {
    public SystemDiagnosticsTraceListener(ILogFormatter formatter)
      : base(formatter)
    {
    }

    protected override void WriteEntry(string text, TraceEventType eventType, int id)
    {
      Trace.WriteLine(text);
    }
  }
}
