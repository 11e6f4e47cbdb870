// Stands in for System.Data.SqlClient.SqlConnection (a connection to SQL Server). It opens a SQLite
// database file instead. Connection string keys:
//   Data Source  the SQLite file ("|DataDirectory|" is replaced as SqlClient does);
//   Schema       the .sql file that ships with the consuming part: its tables are created when the
//                database is still empty, and its procedures are what stored-procedure commands run.
// Relative paths are taken from the application's base directory. Other keys are ignored.
// Inside a System.Transactions scope the connection enlists: its work commits or rolls back with
// the scope, and closing it waits for that outcome. (Mono.Data.Sqlite's own enlistment is off: it
// fails once the connection was closed before the scope ends, as the callers do.)
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Transactions;
using Mono.Data.Sqlite;
using IsolationLevel = System.Data.IsolationLevel;

namespace SqlServer.Data.SqlClient
{
  public partial class SqlConnection : DbConnection
  {
    private string _connectionString;
    private SqliteConnection _sqlite;
    private SqlSchema _schema;
    private SqliteTransaction _enlistedTransaction;
    private bool _closeWhenTransactionEnds;

    public SqlConnection() { }

    public SqlConnection(string connectionString)
    {
      _connectionString = connectionString;
    }

    public override string ConnectionString
    {
      get { return _connectionString; }
      set { _connectionString = value; }
    }

    public override string Database
    {
      get { return Path.GetFileNameWithoutExtension(DataSource); }
    }

    public override string DataSource
    {
      get { return ResolvePath(Setting("Data Source")); }
    }

    public override string ServerVersion
    {
      get { return "SQLite " + (_sqlite != null ? _sqlite.ServerVersion : ""); }
    }

    public override ConnectionState State
    {
      get { return _sqlite != null && !_closeWhenTransactionEnds ? _sqlite.State : ConnectionState.Closed; }
    }

    /// <summary>The SQLite connection the commands run on.</summary>
    internal SqliteConnection Sqlite
    {
      get { return _sqlite; }
    }

    /// <summary>The schema named by the connection string (its procedures), or null.</summary>
    internal SqlSchema Schema
    {
      get { return _schema; }
    }

    /// <summary>The transaction of the System.Transactions scope the connection joined, or null.</summary>
    internal SqliteTransaction EnlistedTransaction
    {
      get { return _enlistedTransaction; }
    }

    public override void Open()
    {
      string file = DataSource;
      if (string.IsNullOrEmpty(file))
      {
        throw new InvalidOperationException("The connection string names no Data Source.");
      }
      string schemaFile = Setting("Schema");
      _schema = string.IsNullOrEmpty(schemaFile) ? null : SqlSchema.Load(ResolvePath(schemaFile));

      _closeWhenTransactionEnds = false;
      _sqlite = new SqliteConnection("Data Source=" + file + ";Enlist=False");
      _sqlite.Open();
      if (_schema != null)
      {
        _schema.CreateTablesIfEmpty(_sqlite);
      }

      Transaction ambient = Transaction.Current;
      if (ambient != null)
      {
        _enlistedTransaction = _sqlite.BeginTransaction();
        ambient.EnlistVolatile(new Enlistment(this), EnlistmentOptions.None);
      }
    }

    public override void Close()
    {
      if (_enlistedTransaction != null)
      {
        // The ambient transaction decides; the connection closes when it ends.
        _closeWhenTransactionEnds = true;
        return;
      }
      if (_sqlite != null)
      {
        _sqlite.Dispose();
        _sqlite = null;
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        Close();
      }
      base.Dispose(disposing);
    }

    public override void ChangeDatabase(string databaseName)
    {
      throw new NotSupportedException();
    }

    public new SqlTransaction BeginTransaction()
    {
      return BeginTransaction(IsolationLevel.Unspecified);
    }

    public new SqlTransaction BeginTransaction(IsolationLevel isolationLevel)
    {
      return new SqlTransaction(this, _sqlite.BeginTransaction(isolationLevel));
    }

    protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
    {
      return BeginTransaction(isolationLevel);
    }

    public new SqlCommand CreateCommand()
    {
      return new SqlCommand(null, this);
    }

    protected override DbCommand CreateDbCommand()
    {
      return CreateCommand();
    }

    private string Setting(string key)
    {
      DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
      builder.ConnectionString = _connectionString ?? "";
      object value;
      return builder.TryGetValue(key, out value) ? (string)value : null;
    }

    private static string ResolvePath(string path)
    {
      if (string.IsNullOrEmpty(path))
      {
        return path;
      }
      if (path.StartsWith("|DataDirectory|", StringComparison.OrdinalIgnoreCase))
      {
        string dataDirectory = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory;
        path = Path.Combine(dataDirectory, path.Substring("|DataDirectory|".Length).TrimStart('\\', '/'));
      }
      return Path.IsPathRooted(path) ? path : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
    }

    private void EndTransaction(bool commit)
    {
      SqliteTransaction transaction = _enlistedTransaction;
      _enlistedTransaction = null;
      if (commit)
      {
        transaction.Commit();
      }
      else
      {
        transaction.Rollback();
      }
      if (_closeWhenTransactionEnds)
      {
        Close();
      }
    }

    /// <summary>Commits or rolls back the connection's SQLite transaction with the ambient one.</summary>
    private class Enlistment : IEnlistmentNotification
    {
      private readonly SqlConnection _connection;

      public Enlistment(SqlConnection connection)
      {
        _connection = connection;
      }

      public void Prepare(PreparingEnlistment preparingEnlistment)
      {
        preparingEnlistment.Prepared();
      }

      public void Commit(System.Transactions.Enlistment enlistment)
      {
        _connection.EndTransaction(true);
        enlistment.Done();
      }

      public void Rollback(System.Transactions.Enlistment enlistment)
      {
        _connection.EndTransaction(false);
        enlistment.Done();
      }

      public void InDoubt(System.Transactions.Enlistment enlistment)
      {
        _connection.EndTransaction(false);
        enlistment.Done();
      }
    }
  }
}
