// Stands in for SQL Server's dialect: the place where SQL text is rewritten for what SQLite lacks
// before it runs (procedure bodies, schema batches and command text alike). SQLite already takes
// SQL Server's [bracketed] names, @parameters and type names such as nvarchar(128), int and bit.
// A consuming part whose SQL needs more adds a file with "static partial void RewriteForSqlite".
namespace SqlServer.Data.SqlClient
{
  internal static partial class SqlDialect
  {
    public static string Rewrite(string sql)
    {
      RewriteForSqlite(ref sql);
      return sql;
    }

    static partial void RewriteForSqlite(ref string sql);
  }
}
