// Stands in for System.Data.SqlClient.SqlTransaction: a transaction of the SQLite connection.
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace SqlServer.Data.SqlClient
{
  public sealed partial class SqlTransaction : DbTransaction
  {
    private readonly SqlConnection _connection;
    private readonly SqliteTransaction _sqlite;

    internal SqlTransaction(SqlConnection connection, SqliteTransaction sqlite)
    {
      _connection = connection;
      _sqlite = sqlite;
    }

    internal SqliteTransaction Sqlite
    {
      get { return _sqlite; }
    }

    public new SqlConnection Connection
    {
      get { return _connection; }
    }

    protected override DbConnection DbConnection
    {
      get { return _connection; }
    }

    public override IsolationLevel IsolationLevel
    {
      get { return _sqlite.IsolationLevel; }
    }

    public override void Commit()
    {
      _sqlite.Commit();
    }

    public override void Rollback()
    {
      _sqlite.Rollback();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        _sqlite.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
