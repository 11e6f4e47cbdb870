/*
 * Handles client requests on the receiving side. It validates a client's public key hash, stores
 * uploaded log packages through an IncomingLogManager, reports a package's stored status by its
 * hash, and returns per-key exclusion lists only when the client's copy is outdated. Byte-array
 * hashes are converted with Encode.ToHexString before being compared with database values. The key
 * check, status and upload methods log failures and return SERVER_ERROR, while the exclusion list
 * methods let exceptions propagate. The database and the manager are created lazily under one
 * shared lock.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Diagnostics;

using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

using System.Text;

using System.Transactions;

using CymeTec.Logging;

using CymeTec.Text;

using Microsoft.Practices.EnterpriseLibrary.Data;
using CymeTec.Logs.Resources;
using CymeTec.Logs.Managers;

#endregion //Using Directives

namespace CymeTec.Logs.Receiver
{
  #region Common Declarations

  /// <summary>
  /// Carries a ReceiverResults code with an exception; this constructor always sets SERVER_ERROR,
  /// and derived types can assign _result.
  /// </summary>
  public class ReceiverException : Exception
  {
    protected ReceiverResults _result;

    public ReceiverResults Result
    {
      get
      {
        return _result;
      }
    }

    public ReceiverException(string message, Exception innerException)
      : base(message, innerException)
    {
      _result = ReceiverResults.SERVER_ERROR;
    }
  }
  #endregion //Common Declarations

  public class ReceiverEngine : Component
  {
    public ReceiverEngine()
    {
      try
      {
        // If the counter cannot be opened, the warning is logged and the field stays null, which
        // ReceiveLog checks before incrementing.
        receivedLogCounter = new PerformanceCounter(Misc.GalvozaPerformaceCounterCategory, Misc.ReceiverPerformanceCounterName, false);
      }
      catch (Exception ex)
      {
        Log.Write(ex, TraceEventType.Warning);
      }
    }

    private PerformanceCounter receivedLogCounter;

    #region Database/Server

    private Database _database;

    /// <summary>
    /// Field initializers run before the constructor body, so sync already exists when this or the
    /// manager property first takes the lock.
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

    private IncomingLogManager _incomingLogManager;
    public IncomingLogManager IncomingLogManager
    {
      get
      {
        if (_incomingLogManager == null)
        {
          lock (sync)
          {
            if (_incomingLogManager == null)
            {
              // The concrete manager type comes from IncomingLogManager.CreateDefault.
              _incomingLogManager = IncomingLogManager.CreateDefault();
            }
          }
        }
        return _incomingLogManager;
      }
    }

    public ReceiverResults CheckPublicHashValidity(byte[] pKeyHash)
    {
      string hexPublicKeyHash = Encode.ToHexString(pKeyHash);

      try
      {
        using (DbCommand comm = Database.GetStoredProcCommand("prs_KeyManageCheckGet"))
        {
          comm.Parameters.Add(new SqlParameter("p_nvPublicKeyHash", hexPublicKeyHash));

          DbParameter p_inReturn = comm.CreateParameter();
          p_inReturn.ParameterName = "p_inReturn";
          p_inReturn.Direction = ParameterDirection.Output;
          p_inReturn.DbType = DbType.Int32;

          comm.Parameters.Add(p_inReturn);

          Database.ExecuteNonQuery(comm);

          // Maps the procedure's return code: 0 valid, 1 unknown key, 2 invalid key, anything else
          // a server error; a null output makes the cast throw, which the catch also turns into
          // SERVER_ERROR.
          switch ((int)p_inReturn.Value)
          {
            case 0:
              return ReceiverResults.OK;
            case 1:
              return ReceiverResults.INEXISTANT_PUBLIC_KEY_HASH;
            case 2:
              return ReceiverResults.INVALID_PUBLIC_KEY_HASH;
            default:
              return ReceiverResults.SERVER_ERROR;
          }
        }
      }
      catch (Exception ex)
      {
        Log.Write(ex, TraceEventType.Error);
        return ReceiverResults.SERVER_ERROR;
      }
    }

    public ReceiverResults CheckLog(byte[] pKeyHash, byte[] incomingFileHash)
    {
      // The key is checked first, so a key problem is reported even when the file hash exists.
      ReceiverResults result = this.CheckPublicHashValidity(pKeyHash);
      if (result != ReceiverResults.OK)
      {
        return result;
      }
      return this.IncomingLogManager.GetState(Encode.ToHexString(incomingFileHash));
    }

    public ReceiverResults ReceiveLog(byte[] pKeyHash, byte[] incomingFileHash, IncomingLogPriority priority, ref byte[] stream, string senderIP)
    {
      try
      {
        ReceiverResults result = this.CheckPublicHashValidity(pKeyHash);
        IncomingLog rawLog = new IncomingLog();
        // The file hash is encoded before the key check so that a rejected upload is still logged
        // under its hash.
        rawLog.FileHash = Encode.ToHexString(incomingFileHash);

        if (result != ReceiverResults.OK)
        {
          Log.Write(rawLog.FileHash + " result: " + result, LogCategories.Error, TraceEventType.Warning);
          return result;
        }

        rawLog.Priority = priority;
        rawLog.SenderIP = senderIP;
        rawLog.PublicKeyHash = Encode.ToHexString(pKeyHash);
        // Store throws when a file with this hash already exists or the database fails; the catch
        // below turns that into SERVER_ERROR.
        this.IncomingLogManager.Store(rawLog, ref stream);
        Log.Write(rawLog.FileHash + " OK", LogCategories.Trace, TraceEventType.Information);
        if (receivedLogCounter != null)
        {
          receivedLogCounter.Increment();
        }
        return ReceiverResults.OK;
      }
      catch (Exception ex)
      {
        Log.Write(ex, TraceEventType.Error);
        return ReceiverResults.SERVER_ERROR;
      }
    }

    public byte[] GetClientExcludedApplication(string p_nvPublicKeyHash)
    {
      using (DbCommand comm = Database.GetStoredProcCommand("prs_ClientExcludedApplicationGet"))
      {
        comm.Parameters.Add(new SqlParameter("p_nvPublicKeyHash", p_nvPublicKeyHash));
        using (IDataReader reader = Database.ExecuteReader(comm))
        {
          // Column 0 holds the base64 payload and column 1 its hash; only the first row is used,
          // and null is returned when there is none.
          if (reader.Read())
          {
            string hash = reader.GetString(1);
            return Convert.FromBase64String(reader.GetString(0));
          }
        }
      }
      return null;
    }

    public GetClientExcludedApplicationResults GetClientExcludedApplication(string p_nvPublicKeyHash, string oldHash, out byte[] outputBuffer)
    {
      outputBuffer = null;
      using (DbCommand comm = Database.GetStoredProcCommand("prs_ClientExcludedApplicationGet"))
      {
        comm.Parameters.Add(new SqlParameter("p_nvPublicKeyHash", p_nvPublicKeyHash));
        using (IDataReader reader = Database.ExecuteReader(comm))
        {
          if (reader.Read())
          {
            string hash = reader.GetString(1);
            // An equal hash means the client already holds the current list, so the payload is
            // neither decoded nor returned.
            if (hash == oldHash)
            {
              return GetClientExcludedApplicationResults.ALREADY_UPDATED;
            }
            outputBuffer = Convert.FromBase64String(reader.GetString(0));
            return GetClientExcludedApplicationResults.UPDATE_NEEDED;
          }
        }
      }
      // Reached when the procedure returns no row for the key.
      return GetClientExcludedApplicationResults.PUBLIC_KEY_NOT_FOUND;
    }

    /// <summary>
    /// Follows the same protocol as the application list, using prs_ClientExcludedActiveXGet and
    /// its own result enum.
    /// </summary>
    public GetClientExcludedActiveXResults GetClientExcludedActiveX(string p_nvPublicKeyHash, string oldHash, out byte[] outputBuffer)
    {
      outputBuffer = null;
      using (DbCommand comm = Database.GetStoredProcCommand("prs_ClientExcludedActiveXGet"))
      {
        comm.Parameters.Add(new SqlParameter("p_nvPublicKeyHash", p_nvPublicKeyHash));
        using (IDataReader reader = Database.ExecuteReader(comm))
        {
          if (reader.Read())
          {
            string hash = reader.GetString(1);
            if (hash == oldHash)
            {
              return GetClientExcludedActiveXResults.ALREADY_UPDATED;
            }
            outputBuffer = Convert.FromBase64String(reader.GetString(0));
            return GetClientExcludedActiveXResults.UPDATE_NEEDED;
          }
        }
      }
      return GetClientExcludedActiveXResults.PUBLIC_KEY_NOT_FOUND;
    }

    #endregion //Server

    private object sync = new object();

    protected override void Dispose(bool disposing)
    {
      base.Dispose(disposing);
    }
  }
}
