// Stands in for System.Data.SqlClient.SqlException: an error reported by the database. Number
// follows SQL Server where the callers test it: -2 for a timeout (SQLite found the database busy
// or locked for longer than the command's timeout), 2812 for an unknown stored procedure; other
// SQLite errors keep SQLite's result code.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace SqlServer.Data.SqlClient
{
  public sealed partial class SqlException : DbException
  {
    private readonly int _number;

    internal SqlException(string message, int number, System.Exception innerException)
      : base(message, innerException)
    {
      _number = number;
    }

    public int Number
    {
      get { return _number; }
    }

    internal static SqlException From(SqliteException e)
    {
      int code = (int)e.ErrorCode;
      bool busy = e.ErrorCode == SQLiteErrorCode.Busy || e.ErrorCode == SQLiteErrorCode.Locked;
      return new SqlException(e.Message, busy ? -2 : code, e);
    }
  }
}
