/*
 * Persists uploaded log packages and tracks their processing state through stored procedures on
 * the default Enterprise Library database, plus one raw file per package in IncomingFolder named
 * after the file hash with a .rawlog extension. Store records a new package as RECEIVED and writes
 * its bytes. GetNextRawLog returns the package that prs_IncomingFileGet selects, and
 * GetIncomingLogReader opens that package's decrypted, decompressed text. SetState records the
 * outcome and may delete the file. The database row and the file are linked only by the hash
 * string, so every method must build the same file name from it.
 */
#region Using Directives

using System;
using System.Configuration;

using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using System.IO;

using System.Security.Cryptography;

using System.Text;

using System.Transactions;

using CymeTec.Logging;
using CymeTec.Logs.Receiver;

using CymeTec.Text;

using Microsoft.Practices.EnterpriseLibrary.Data;
using CymeTec.Logs.Configuration;

using System.Diagnostics;
using CymeTec.Logs.Packagers;

#endregion //Using Directives

namespace CymeTec.Logs.Managers
{
  public class SLFT1_1IncomingLogManager : IncomingLogManager
  {
    private object sync = new object();
    /// <summary>
    /// Type named by the SymmetricAlgorithm app setting, resolved once per process and instantiated
    /// on every GetIncomingLogReader call; BBIFF1_1.CreateV1_1 encrypts with RijndaelManaged, so
    /// the setting has to name a compatible type.
    /// </summary>
    private static Type SymmetricAlgorithmType = Type.GetType(ConfigurationManager.AppSettings["SymmetricAlgorithm"] ?? "");

    /// <summary>
    /// Both switches start true and nothing in this class changes them; they must mirror how
    /// packages are built, since CreateV1_1 gzips first and then encrypts.
    /// </summary>
    private static bool UseCompression = true;
    private static bool UseEncryption = true;

    private Database _database;
    /// <summary>
    /// Created on first use with double-checked locking on sync, so concurrent callers share one
    /// Database instance.
    /// </summary>
    private Database Database
    {
      get
      {
        if (_database == null)
        {
          lock (sync)
          {
            if (_database == null)
            {
              _database = DatabaseFactory.CreateDatabase();
            }
          }
        }
        return _database;
      }
    }

    public override void Store(IncomingLog rawLog, ref byte[] buffer)
    {
      // Records whether this call created the file, so cleanup never deletes a file that already
      // existed under the same hash.
      bool fileCreated = false;
      string fileName = null;
      try
      {
        fileName = System.IO.Path.Combine(IncomingFolder, rawLog.FileHash + ".rawlog");
        // tran.Complete is reached only after both the database insert and the file write succeed;
        // leaving the scope without it rolls back the ambient transaction.
        using (TransactionScope tran = new TransactionScope())
        {
          SetNewRawLog(rawLog);
          // FileMode.CreateNew throws if a .rawlog for this hash already exists, which skips
          // Complete; FileShare.Delete lets other code delete the file while it is still open.
          using (Stream s = new FileStream(fileName, FileMode.CreateNew, FileAccess.Write, FileShare.Delete, buffer.Length))
          {
            fileCreated = true;
            s.Write(buffer, 0, buffer.Length);
          }
          tran.Complete();
        }
      }
      catch (Exception ex)
      {
        try
        {
          if (fileCreated)
          {
            File.Delete(fileName);
          }
        }
        catch (Exception exDelete)
        {
          Log.Write(exDelete, System.Diagnostics.TraceEventType.Warning);
        }
        // Rethrows the original exception after best-effort cleanup; a failed delete is only
        // logged as a warning.
        throw;
      }
    }


    public override IncomingLog GetNextRawLog()
    {
      try
      {
        using (DbConnection conn = Database.CreateConnection())
        {
          conn.Open();
          // The selection procedure runs inside a ReadCommitted transaction that is committed
          // straight after, so any row changes it makes while picking a package persist before the
          // log is returned.
          DbTransaction tran = conn.BeginTransaction(System.Data.IsolationLevel.ReadCommitted);

          DbCommand comm = Database.GetStoredProcCommand("prs_IncomingFileGet");
          DbParameter p_nvPublicKeyHash = this.AddParameter(comm, "p_nvPublicKeyHash", null, DbType.String, ParameterDirection.Output, 128);
          DbParameter p_vcIncomingFileHash = this.AddParameter(comm, "p_vcIncomingFileHash", null, DbType.String, ParameterDirection.Output, 66);
          DbParameter p_IDIncomingFile = this.AddParameter(comm, "p_IDIncomingFile", null, DbType.Int32, ParameterDirection.Output);
          DbParameter p_inErrorRowNum = this.AddParameter(comm, "p_inErrorRowNum", null, DbType.Int32, ParameterDirection.Output);
          DbParameter p_IDStatus = this.AddParameter(comm, "p_IDStatus", null, DbType.Int32, ParameterDirection.Output);

          Database.ExecuteNonQuery(comm, tran);
          tran.Commit();

          // Concatenating with "" turns both null and DBNull into an empty string, and either one
          // means there is nothing to return.
          string vcIncomingFileHash = p_vcIncomingFileHash.Value + "";
          if (string.IsNullOrEmpty(vcIncomingFileHash))
          {
            return null;
          }

          IncomingLog log = new IncomingLog();
          log.FileHash = vcIncomingFileHash;
          log.PublicKeyHash = (string)p_nvPublicKeyHash.Value;
          // These casts require the procedure to fill every output whenever it returns a hash; any
          // failure here, a bad cast included, surfaces as GettingIncomingLogException.
          log.ID = (int)p_IDIncomingFile.Value;
          log.ParserLinePosition = (int)p_inErrorRowNum.Value;
          log.StatusID = (int)p_IDStatus.Value;

          return log;
        }
      }
      catch (Exception ex)
      {
        throw new GettingIncomingLogException("Error retrieving incoming log file", ex);
      }
    }

    private string NonCachedGetPrivateKeyXML(string publicKeyHash)
    {

      using (DbCommand comm = Database.GetStoredProcCommand("prs_KeyManagePriGet"))
      {
        this.AddParameter(comm, "p_nvPublicKeyHash", publicKeyHash, DbType.String, ParameterDirection.Input);

        DbParameter p_nvPrivateKeyXML = comm.CreateParameter();
        p_nvPrivateKeyXML.ParameterName = "p_nvPrivateKeyXML";
        p_nvPrivateKeyXML.Direction = ParameterDirection.Output;
        p_nvPrivateKeyXML.Size = 2000;
        p_nvPrivateKeyXML.DbType = DbType.String;
        comm.Parameters.Add(p_nvPrivateKeyXML);

        Database.ExecuteNonQuery(comm);

        // Yields an empty string rather than null when the output is DBNull, which
        // GetIncomingLogReader treats as a missing key.
        return p_nvPrivateKeyXML.Value + "";
      }

    }

    public override StreamReader GetIncomingLogReader(IncomingLog incomingLog)
    {
      string privateKeyXML = NonCachedGetPrivateKeyXML(incomingLog.PublicKeyHash);

      if (string.IsNullOrEmpty(privateKeyXML))
      {
        throw new ArgumentException("Unable to find to correspondant private key for publicKeyHash " + incomingLog.PublicKeyHash);
      }

      // The 2048-bit size is only the starting key; FromXmlString replaces it with the stored key.
      RSACryptoServiceProvider rsaDecripter = new RSACryptoServiceProvider(2048);
      rsaDecripter.FromXmlString(privateKeyXML);

      BBIFF1_1Reader reader = new BBIFF1_1Reader(System.IO.Path.Combine(IncomingFolder, incomingLog.FileHash + ".rawlog"));
      // Key and IV are read before GetPositionedStream because ReadContent moves the shared file
      // position; reading them afterwards would leave the returned stream at the wrong offset.
      byte[] encryptedSimmetricKey = reader.ReadContent(CymeTec.Logs.Packagers.BBIFF1ContentTypes.EncryptedWithRSAAndSessionKey);
      byte[] IV = reader.ReadContent(CymeTec.Logs.Packagers.BBIFF1ContentTypes.InitializationVector);

      // fOAEP false selects PKCS#1 v1.5 padding, the same setting CreateV1_1 uses to encrypt the
      // session key.
      byte[] decryptedSimmetricKey = rsaDecripter.Decrypt(encryptedSimmetricKey, false);

      SymmetricAlgorithm AES = (SymmetricAlgorithm)Activator.CreateInstance(SymmetricAlgorithmType);
      AES.Padding = PaddingMode.Zeros;
      AES.Mode = CipherMode.CFB;

      Stream str = reader.GetPositionedStream(CymeTec.Logs.Packagers.BBIFF1ContentTypes.LogGZippedAndEncryptedWithAES);

      // The payload is decrypted first, then gunzipped, then read as text, reversing CreateV1_1;
      // disposing the returned StreamReader disposes the whole chain down to the reader's
      // FileStream.
      Stream str2 = UseEncryption ? new CryptoStream(str, AES.CreateDecryptor(decryptedSimmetricKey, IV), CryptoStreamMode.Read) : str;
      Stream str3 = UseCompression ? new System.IO.Compression.GZipStream(str2, System.IO.Compression.CompressionMode.Decompress) : str2;

      return new StreamReader(str3);
    }


    public override void SetState(IncomingLog rawLog, IncomingLogStates state, int parserPosition, Exception exception)
    {
      string errorMessage = null;
      if (exception != null)
      {
        //the next "try" is just to be one hundred percent sure that no exception is thrown in this point
        try
        {
          // Joins the message of each exception in the InnerException chain, outer first; an outer
          // "Parse failed" wrapping "Bad row" gives "Parse failed <-- Bad row".
          StringBuilder sb = new StringBuilder();
          Exception ex = exception;
          while (ex != null)
          {
            sb.Append(ex.Message);
            ex = ex.InnerException;
            if (ex != null)
            {
              sb.Append(" <-- ");
            }
          }

          errorMessage = sb.ToString();
        }
        catch
        {
        }
      }

      // Set only when the status update succeeded and the state and delete behavior call for
      // removal, so a failed update keeps the raw file.
      bool wasNormalExecution = false;

      try
      {
        using (DbConnection conn = Database.CreateConnection())
        {
          conn.Open();

          DbCommand comm = Database.GetStoredProcCommand("prs_IncomingFileStatusSet");
          this.AddParameter(comm, "p_IDIncomingFile", rawLog.ID, DbType.Int32, ParameterDirection.Input);
          // The enum is sent as DbType.Int32, so stored status IDs are the numeric values of
          // IncomingLogStates.
          this.AddParameter(comm, "p_IDStatus", state, DbType.Int32, ParameterDirection.Input);
          this.AddParameter(comm, "p_vcErrorMessage", errorMessage, DbType.String, ParameterDirection.Input);
          // A position of zero or less leaves the parameter out entirely instead of sending zero.
          if (parserPosition > 0)
          {
            this.AddParameter(comm, "p_inErrorRowNum", parserPosition, DbType.Int32, ParameterDirection.Input);
          }
          Database.ExecuteNonQuery(comm);
        }

        switch (state)
        {
          case IncomingLogStates.DEPRECATED:
          case IncomingLogStates.PARSED:
            if (LogFileDeleteBehavior == LogFileDeleteBehaviors.DeleteCorrectlyParsed)
            {
              wasNormalExecution = true;
            }
            break;
        }
      }
      catch (Exception ex)
      {
        // Database errors are logged and swallowed, so callers are not interrupted; the file then
        // stays in place.
        Log.Write("Error setting state " + state + " to log " + rawLog.ID + ": " + ex.Message, CymeTec.Logging.LogCategories.General, System.Diagnostics.TraceEventType.Error);
      }

      if (wasNormalExecution)
      {
        try
        {
          File.Delete(System.IO.Path.Combine(IncomingFolder, rawLog.FileHash + ".rawlog"));
        }
        catch (Exception ex)
        {
          Log.Write(ex, System.Diagnostics.TraceEventType.Warning);
        }
      }
    }

    public override ReceiverResults GetState(string fileHash)
    {
      try
      {
        using (DbConnection conn = Database.CreateConnection())
        {
          conn.Open();
          DbCommand comm = Database.GetSqlStringCommand("SELECT IDStatus FROM IncomingFile WHERE vcIncomingFileHash=@vcIncomingFileHash");
          AddParameter(comm, "vcIncomingFileHash", fileHash, DbType.String, ParameterDirection.Input, 100);
          object id = Database.ExecuteScalar(comm);
          // ExecuteScalar gives null when no row matches and DBNull when the column is null; both
          // mean the hash is unknown.
          if (id == null || id is DBNull)
          {
            return ReceiverResults.INEXISTANT_LOG_FILE;
          }
          else
          {
            // The boxed status ID is unboxed straight into ReceiverResults, so the IDs stored in
            // IncomingFile must line up with that enum's values.
            return (ReceiverResults)id;
          }
        }
      }
      catch (Exception ex)
      {
        Log.Write(ex, TraceEventType.Critical);
        // Any failure is logged as critical and reported as SERVER_ERROR instead of being thrown.
        return ReceiverResults.SERVER_ERROR;
      }
    }

    protected DbParameter AddParameter(DbCommand comm, string pname, object value, DbType dbType, ParameterDirection direction)
    {
      DbParameter p = comm.CreateParameter();
      p.Value = value;
      p.ParameterName = pname;
      p.DbType = dbType;
      p.Direction = direction;
      comm.Parameters.Add(p);
      return p;
    }

    /// <summary>
    /// The size overload serves string output parameters, whose buffer length must be set before
    /// execution; GetNextRawLog uses 128 and 66.
    /// </summary>
    protected DbParameter AddParameter(DbCommand comm, string pname, object value, DbType dbType, ParameterDirection direction, int size)
    {
      DbParameter p = comm.CreateParameter();
      p.Value = value;
      p.ParameterName = pname;
      p.DbType = dbType;
      p.Direction = direction;
      p.Size = size;
      comm.Parameters.Add(p);
      return p;
    }

    /// <summary>
    /// Inserts the package row with status RECEIVED; Store calls it inside its transaction scope
    /// before writing the file.
    /// </summary>
    protected void SetNewRawLog(IncomingLog rawLog)
    {
      using (DbCommand c = Database.GetStoredProcCommand("prs_IncomingFileSet"))
      {
        this.AddParameter(c, "p_IDStatus", IncomingLogStates.RECEIVED, DbType.Int32, ParameterDirection.Input);
        this.AddParameter(c, "p_IDPriority", (int)rawLog.Priority, DbType.Int32, ParameterDirection.Input);
        this.AddParameter(c, "p_nvPublicKeyHash", rawLog.PublicKeyHash, DbType.String, ParameterDirection.Input);
        this.AddParameter(c, "p_vcIncomingFileHash", rawLog.FileHash, DbType.String, ParameterDirection.Input);
        this.AddParameter(c, "p_vcIncomingFileSenderIP", rawLog.SenderIP, DbType.String, ParameterDirection.Input);
        Database.ExecuteNonQuery(c);
      }
    }

    /// <summary>
    /// The procedure receives no parameters from this code.
    /// </summary>
    public override void ExecuteIncomingFileSweeper()
    {
      using (DbConnection conn = Database.CreateConnection())
      {
        conn.Open();
        DbCommand comm = Database.GetStoredProcCommand("prs_IncomingFileSweeper");
        Database.ExecuteNonQuery(comm);
      }
    }
  }
}
