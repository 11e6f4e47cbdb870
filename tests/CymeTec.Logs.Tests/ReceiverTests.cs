using System;
using System.IO;
using System.Text;
using CymeTec.Logs.Receiver;
using CymeTec.Text;
using Xunit;

namespace CymeTec.Logs.Tests
{
  public class ReceiverTests : Receiver
  {
    [Fact]
    public void ReceiveLog_KnownKey_StoresThePackageAndQueuesIt()
    {
      byte[] package = Package("line 1\r\nline 2\r\n");

      Assert.Equal(ReceiverResults.OK, Receive(package));

      string hash = Encode.ToHexString(Sha256(package));
      Assert.Equal(package, File.ReadAllBytes(Path.Combine(Folder, hash + ".rawlog")));
      Assert.Equal((long)IncomingLogStates.RECEIVED, Convert.ToInt64(Sql("SELECT IDStatus FROM IncomingFile WHERE vcIncomingFileHash = @p0 AND vcIncomingFileSenderIP = '10.0.0.5'", hash)));
    }

    [Fact]
    public void ReceiveLog_UnknownKey_IsRefusedAndNothingIsStored()
    {
      byte[] package = Package("line 1\r\n");

      ReceiverResults result = Engine.ReceiveLog(new byte[] { 1, 2, 3 }, Sha256(package), IncomingLogPriority.Normal, ref package, "10.0.0.5");

      Assert.Equal(ReceiverResults.INEXISTANT_PUBLIC_KEY_HASH, result);
      Assert.Empty(Directory.GetFiles(Folder, "*.rawlog"));
      Assert.Equal(0, Convert.ToInt32(Sql("SELECT COUNT(*) FROM IncomingFile")));
    }

    [Fact]
    public void ReceiveLog_SameFileTwice_SecondIsAServerErrorAndItsRowIsRolledBack()
    {
      byte[] package = Package("line 1\r\n");
      Assert.Equal(ReceiverResults.OK, Receive(package));

      Assert.Equal(ReceiverResults.SERVER_ERROR, Receive(package));

      Assert.Equal(1, Convert.ToInt32(Sql("SELECT COUNT(*) FROM IncomingFile")));
      Assert.Equal(package, File.ReadAllBytes(Directory.GetFiles(Folder, "*.rawlog")[0]));
    }

    [Fact]
    public void CheckLog_AnswersTheStoredStateOfTheFile()
    {
      byte[] package = Package("line 1\r\n");
      Assert.Equal(ReceiverResults.INEXISTANT_LOG_FILE, Engine.CheckLog(KeyHash, Sha256(package)));

      Receive(package);

      Assert.Equal(ReceiverResults.RECEIVED, Engine.CheckLog(KeyHash, Sha256(package)));
      Assert.Equal(ReceiverResults.INEXISTANT_PUBLIC_KEY_HASH, Engine.CheckLog(new byte[] { 1 }, Sha256(package)));
    }

    [Fact]
    public void CheckPublicHashValidity_TellsValidUnknownAndInvalidKeysApart()
    {
      Sql("INSERT INTO KeyManage (nvPublicKeyHash, nvPrivateKeyXML, bValid) VALUES ('0x0BAD', '<RSAKeyValue/>', 0)");

      Assert.Equal(ReceiverResults.OK, Engine.CheckPublicHashValidity(KeyHash));
      Assert.Equal(ReceiverResults.INEXISTANT_PUBLIC_KEY_HASH, Engine.CheckPublicHashValidity(new byte[] { 0x0A }));
      Assert.Equal(ReceiverResults.INVALID_PUBLIC_KEY_HASH, Engine.CheckPublicHashValidity(new byte[] { 0x0B, 0xAD }));
    }

    [Fact]
    public void GetClientExcludedApplication_SendsTheListOnlyWhenTheClientsHashDiffers()
    {
      string key = Encode.ToHexString(KeyHash);
      byte[] list = Encoding.UTF8.GetBytes("notepad.exe\r\ncalc.exe");
      Sql("INSERT INTO ClientExcludedApplication VALUES (@p0, @p1, 'H2')", key, Convert.ToBase64String(list));
      byte[] sent;

      Assert.Equal(GetClientExcludedApplicationResults.ALREADY_UPDATED, Engine.GetClientExcludedApplication(key, "H2", out sent));
      Assert.Null(sent);
      Assert.Equal(GetClientExcludedApplicationResults.UPDATE_NEEDED, Engine.GetClientExcludedApplication(key, "H1", out sent));
      Assert.Equal(list, sent);
      Assert.Equal(GetClientExcludedApplicationResults.PUBLIC_KEY_NOT_FOUND, Engine.GetClientExcludedApplication("0x0A", "H1", out sent));
      Assert.Equal(list, Engine.GetClientExcludedApplication(key));
    }

    [Fact]
    public void GetClientExcludedActiveX_SendsTheListOnlyWhenTheClientsHashDiffers()
    {
      string key = Encode.ToHexString(KeyHash);
      byte[] list = Encoding.UTF8.GetBytes("{00000000-0000-0000-0000-000000000001}");
      Sql("INSERT INTO ClientExcludedActiveX VALUES (@p0, @p1, 'H2')", key, Convert.ToBase64String(list));
      Sql("INSERT INTO ClientExcludedApplication VALUES (@p0, 'YXBw', 'H3')", key);
      byte[] sent;

      Assert.Equal(GetClientExcludedActiveXResults.ALREADY_UPDATED, Engine.GetClientExcludedActiveX(key, "H2", out sent));
      Assert.Equal(GetClientExcludedActiveXResults.UPDATE_NEEDED, Engine.GetClientExcludedActiveX(key, "H1", out sent));
      Assert.Equal(list, sent);
      Assert.Equal(GetClientExcludedActiveXResults.PUBLIC_KEY_NOT_FOUND, Engine.GetClientExcludedActiveX("0x0A", "H1", out sent));
    }
  }
}
