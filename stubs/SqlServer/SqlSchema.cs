// Stands in for the SQL Server database's schema: reads the .sql file a connection string names.
// The file is a script of batches separated by "GO" lines, as SQL Server scripts are:
//   - a batch "CREATE PROCEDURE name [@parameters ...] AS body" is kept as the procedure's body
//     (statements separated by ";"), which SqlCommand runs for CommandType.StoredProcedure;
//   - every other batch (tables, indexes, rows) runs on SQLite once, when the database is empty.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServer.Data.SqlClient
{
  internal partial class SqlSchema
  {
    private static readonly Dictionary<string, SqlSchema> loaded = new Dictionary<string, SqlSchema>(StringComparer.Ordinal);

    private static readonly Regex batchSeparator = new Regex(@"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
    private static readonly Regex procedureHeader = new Regex(
      @"^\s*(?:--[^\n]*\n\s*)*CREATE\s+PROC(?:EDURE)?\s+(?:\[?dbo\]?\.)?\[?(?<name>\w+)\]?(?<parameters>.*?)\bAS\b(?<body>.*)$",
      RegexOptions.Singleline | RegexOptions.IgnoreCase);

    private readonly List<string> _tableBatches = new List<string>();
    private readonly Dictionary<string, string> _procedures = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

    public static SqlSchema Load(string path)
    {
      lock (loaded)
      {
        SqlSchema schema;
        if (!loaded.TryGetValue(path, out schema))
        {
          schema = new SqlSchema(File.ReadAllText(path));
          loaded.Add(path, schema);
        }
        return schema;
      }
    }

    private SqlSchema(string script)
    {
      foreach (string batch in batchSeparator.Split(script))
      {
        if (batch.Trim().Length == 0)
        {
          continue;
        }
        Match procedure = procedureHeader.Match(batch);
        if (procedure.Success)
        {
          _procedures[procedure.Groups["name"].Value] = procedure.Groups["body"].Value;
        }
        else
        {
          _tableBatches.Add(SqlDialect.Rewrite(batch));
        }
      }
    }

    /// <summary>The body of a stored procedure; the name may carry "dbo." and brackets.</summary>
    public string GetProcedure(string name)
    {
      string body;
      string key = name.Replace("[", "").Replace("]", "");
      if (key.StartsWith("dbo.", StringComparison.OrdinalIgnoreCase))
      {
        key = key.Substring(4);
      }
      return _procedures.TryGetValue(key, out body) ? body : null;
    }

    /// <summary>Creates the tables when the database holds none yet.</summary>
    public void CreateTablesIfEmpty(SqliteConnection connection)
    {
      // Committed either way: inside an ambient transaction this one is nested in the connection's
      // enlisted transaction, and rolling it back would roll that back too.
      using (SqliteTransaction transaction = connection.BeginTransaction())
      {
        bool empty;
        using (SqliteCommand count = connection.CreateCommand())
        {
          count.Transaction = transaction;
          count.CommandText = "SELECT COUNT(*) FROM sqlite_master WHERE type = 'table'";
          empty = Convert.ToInt64(count.ExecuteScalar()) == 0;
        }
        foreach (string batch in empty ? _tableBatches : new List<string>())
        {
          using (SqliteCommand command = connection.CreateCommand())
          {
            command.Transaction = transaction;
            command.CommandText = batch;
            command.ExecuteNonQuery();
          }
        }
        transaction.Commit();
      }
    }
  }
}
