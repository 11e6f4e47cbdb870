using System;
using System.Data.Common;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using CymeTec.Logs;
using CymeTec.Logs.Packagers;
using CymeTec.Logs.Receiver;
using CymeTec.Text;
using Microsoft.Practices.EnterpriseLibrary.Data;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace CymeTec.Logs.Tests
{
  /// <summary>
  /// A receiver over a database and incoming folder of its own (a temporary folder), with one
  /// valid client key in it.
  /// </summary>
  public abstract class Receiver : IDisposable
  {
    protected static readonly RSACryptoServiceProvider Key = new RSACryptoServiceProvider(2048);
    protected static readonly byte[] KeyHash = Sha256(Encoding.UTF8.GetBytes(Key.ToXmlString(false)));

    protected readonly string Folder = Path.Combine(Path.GetTempPath(), "CymeTec.Logs.Tests-" + Guid.NewGuid().ToString("N"));
    protected readonly ReceiverEngine Engine;
    protected readonly Database Database;

    protected Receiver()
    {
      Directory.CreateDirectory(Folder);
      AppDomain.CurrentDomain.SetData("DataDirectory", Folder);
      Engine = new ReceiverEngine();
      Engine.IncomingLogManager.IncomingFolder = Folder;
      Database = DatabaseFactory.CreateDatabase();
      Sql("INSERT INTO KeyManage (nvPublicKeyHash, nvPrivateKeyXML) VALUES (@p0, @p1)", Encode.ToHexString(KeyHash), Key.ToXmlString(true));
    }

    public void Dispose()
    {
      Directory.Delete(Folder, true);
    }

    protected static byte[] Sha256(byte[] bytes)
    {
      using (SHA256 sha = SHA256.Create())
      {
        return sha.ComputeHash(bytes);
      }
    }

    /// <summary>A client's package of the given log text, as the client sends it.</summary>
    protected static byte[] Package(string log)
    {
      byte[] iv = new byte[16];
      new Random().NextBytes(iv);
      BBIFF1_1 package = BBIFF1_1.CreateV1_1(Key.ToXmlString(false), iv, Encoding.UTF8.GetBytes(log), false, false, "test client");
      using (MemoryStream stream = new MemoryStream())
      {
        package.Save(stream);
        return stream.ToArray();
      }
    }

    protected ReceiverResults Receive(byte[] package)
    {
      return Engine.ReceiveLog(KeyHash, Sha256(package), IncomingLogPriority.Normal, ref package, "10.0.0.5");
    }

    protected object Sql(string text, params object[] values)
    {
      DbCommand command = Database.GetSqlStringCommand(text);
      for (int i = 0; i < values.Length; i++)
      {
        DbParameter parameter = command.CreateParameter();
        parameter.ParameterName = "p" + i;
        parameter.Value = values[i];
        command.Parameters.Add(parameter);
      }
      return Database.ExecuteScalar(command);
    }
  }
}
