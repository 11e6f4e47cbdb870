// Stands in for Enterprise Library's Logging.Formatters: TextFormatter fills a template's tokens
// ({timestamp} {message} {category} {priority} {eventid} {severity} {title} {machine} {appDomain}
// {processId} {processName} {win32ThreadId} {threadName} {dictionary(...{key}...{value}...)})
// from a LogEntry.
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Microsoft.Practices.EnterpriseLibrary.Logging.Formatters
{
  public interface ILogFormatter
  {
    string Format(LogEntry log);
  }

  public class TextFormatter : ILogFormatter
  {
    private const string dictionaryToken = "{dictionary(";
    private readonly string _template;

    public TextFormatter(string template)
    {
      _template = template;
    }

    public string Format(LogEntry log)
    {
      StringBuilder text = new StringBuilder(_template);
      int start = _template.IndexOf(dictionaryToken);
      int end = start < 0 ? -1 : _template.IndexOf(")}", start);
      if (end > start)
      {
        string itemTemplate = _template.Substring(start + dictionaryToken.Length, end - start - dictionaryToken.Length);
        StringBuilder items = new StringBuilder();
        if (log.ExtendedProperties != null)
        {
          foreach (KeyValuePair<string, object> pair in log.ExtendedProperties)
          {
            items.Append(itemTemplate.Replace("{key}", pair.Key).Replace("{value}", pair.Value + ""));
          }
        }
        text.Remove(start, end + 2 - start).Insert(start, items.ToString());
      }
      text.Replace("{timestamp}", log.TimeStamp.ToString(CultureInfo.CurrentCulture))
          .Replace("{message}", log.Message)
          .Replace("{category}", string.Join(", ", log.Categories))
          .Replace("{priority}", log.Priority.ToString())
          .Replace("{eventid}", log.EventId.ToString())
          .Replace("{severity}", log.Severity.ToString())
          .Replace("{title}", log.Title)
          .Replace("{machine}", log.MachineName)
          .Replace("{appDomain}", log.AppDomainName)
          .Replace("{processId}", log.ProcessId)
          .Replace("{processName}", log.ProcessName)
          .Replace("{win32ThreadId}", log.Win32ThreadId)
          .Replace("{threadName}", log.ManagedThreadName);
      return text.ToString();
    }
  }
}
