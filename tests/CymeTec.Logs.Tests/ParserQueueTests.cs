using System;
using System.IO;
using CymeTec.Logs.Managers;
using CymeTec.Logs.Receiver;
using Xunit;

namespace CymeTec.Logs.Tests
{
  public class ParserQueueTests : Receiver
  {
    [Fact]
    public void ClaimDecodeAndSetParsed_GivesTheClientsLinesAndDeletesTheFile()
    {
      byte[] package = Package("SLFT 1.1\r\nrow 1\r\nrow 2\r\n");
      Receive(package);
      IncomingLogManager manager = Engine.IncomingLogManager;

      IncomingLog log = manager.GetNextRawLog();
      Assert.Equal(ReceiverResults.PARSING, Engine.CheckLog(KeyHash, Sha256(package)));
      Assert.Null(manager.GetNextRawLog());
      using (StreamReader reader = manager.GetIncomingLogReader(log))
      {
        Assert.Equal("SLFT 1.1", reader.ReadLine());
        Assert.Equal("row 1", reader.ReadLine());
        Assert.Equal("row 2", reader.ReadLine());
      }
      manager.SetState(log, IncomingLogStates.PARSED, 3, null);

      Assert.Equal(ReceiverResults.PARSED, Engine.CheckLog(KeyHash, Sha256(package)));
      Assert.Empty(Directory.GetFiles(Folder, "*.rawlog"));
    }

    [Fact]
    public void SetState_WithAnError_KeepsTheFileAndTheRowToResumeFrom()
    {
      Receive(Package("SLFT 1.1\r\nrow 1\r\n"));
      IncomingLogManager manager = Engine.IncomingLogManager;
      IncomingLog log = manager.GetNextRawLog();

      manager.SetState(log, IncomingLogStates.ERROR, 2, new Exception("Parse failed", new FormatException("Bad row")));

      Assert.Equal("Parse failed <-- Bad row", Sql("SELECT vcErrorMessage FROM IncomingFile"));
      Assert.Single(Directory.GetFiles(Folder, "*.rawlog"));
      Assert.Equal(2L, Convert.ToInt64(Sql("SELECT inErrorRowNum FROM IncomingFile")));
    }

    [Fact]
    public void Sweeper_PutsAClaimedFileBackInTheQueue()
    {
      Receive(Package("SLFT 1.1\r\n"));
      IncomingLogManager manager = Engine.IncomingLogManager;
      IncomingLog claimed = manager.GetNextRawLog();

      manager.ExecuteIncomingFileSweeper();

      IncomingLog again = manager.GetNextRawLog();
      Assert.Equal(claimed.FileHash, again.FileHash);
      Assert.Equal(claimed.ID, again.ID);
    }
  }
}
