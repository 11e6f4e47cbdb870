using System;
using System.Diagnostics;
using System.IO;
using CymeTec.Exceptions;
using CymeTec.Logging;
using Xunit;

namespace CymeTec.Logs.Tests
{
  public class LoggingTests
  {
    [Fact]
    public void LogWrite_AppendsTheEntryToTheConfiguredFile_AndDropsUnhandledSeverities()
    {
      string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CymeTec.Logs.Tests.log");
      string written = "written " + Guid.NewGuid();
      string dropped = "dropped " + Guid.NewGuid();

      Log.Write(written, LogCategories.Error, TraceEventType.Warning);
      Log.Write(dropped, LogCategories.Error, TraceEventType.Start);

      string text = File.ReadAllText(file);
      Assert.Contains("Warning [Error] " + written, text);
      Assert.DoesNotContain(dropped, text);
    }

    [Fact]
    public void GlobalPolicy_WritesTheExceptionToTheEventLogAndAsksForARethrow()
    {
      string eventLog = Path.Combine(Path.GetTempPath(), "CymeTec.Logs.Tests-events-" + Guid.NewGuid().ToString("N"));
      Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + eventLog);
      try
      {
        ExceptionHelper.Init();

        Assert.True(ExceptionHelper.HandleException(new InvalidOperationException("Receiver stopped")));

        string entry = File.ReadAllText(Directory.GetFiles(Path.Combine(eventLog, "Application"))[0]);
        Assert.Contains("Source: CymeTec Reporting Console", entry);
        Assert.Contains("InstanceID: 400", entry);
        Assert.Contains("Message : Receiver stopped", entry);
        Assert.Contains("System.InvalidOperationException", entry);
      }
      finally
      {
        Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", null);
        Directory.Delete(eventLog, true);
      }
    }
  }
}
