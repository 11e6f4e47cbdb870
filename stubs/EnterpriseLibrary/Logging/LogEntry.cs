// Stands in for Enterprise Library's Logging.LogEntry: one entry with its categories, severity and
// the process details the formatters show.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Microsoft.Practices.EnterpriseLibrary.Logging
{
  public class LogEntry
  {
    public LogEntry()
    {
      Categories = new List<string>();
      Message = "";
      Title = "";
      Severity = TraceEventType.Information;
      Priority = -1;
      ExtendedProperties = new Dictionary<string, object>();
      TimeStamp = DateTime.UtcNow;
      MachineName = Environment.MachineName;
      AppDomainName = AppDomain.CurrentDomain.FriendlyName;
      Process process = Process.GetCurrentProcess();
      ProcessId = process.Id.ToString();
      ProcessName = process.ProcessName;
      Win32ThreadId = Thread.CurrentThread.ManagedThreadId.ToString();
      ManagedThreadName = Thread.CurrentThread.Name;
    }

    public LogEntry(object message, string category, int priority, int eventId, TraceEventType severity, string title, IDictionary<string, object> properties)
      : this()
    {
      Message = message != null ? message.ToString() : "";
      Categories.Add(category);
      Priority = priority;
      EventId = eventId;
      Severity = severity;
      Title = title;
      ExtendedProperties = properties;
    }

    public ICollection<string> Categories { get; set; }
    public string Message { get; set; }
    public TraceEventType Severity { get; set; }
    public int EventId { get; set; }
    public int Priority { get; set; }
    public string Title { get; set; }
    public IDictionary<string, object> ExtendedProperties { get; set; }
    public DateTime TimeStamp { get; set; }
    public string MachineName { get; set; }
    public string AppDomainName { get; set; }
    public string ProcessId { get; set; }
    public string ProcessName { get; set; }
    public string Win32ThreadId { get; set; }
    public string ManagedThreadName { get; set; }
  }
}
