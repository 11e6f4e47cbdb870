// Stands in for SQL Server's implicit conversion of a string to a datetime (used by 012, which binds
// TimeCreated as invariant "G" text): a string bound to a parameter that a statement compares with,
// assigns to or inserts into a datetime column is bound as that date, so that SQLite stores and
// compares it as it stores the dates bound as DateTime.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServer.Data.SqlClient
{
  public sealed partial class SqlCommand
  {
    private static readonly Dictionary<string, Dictionary<string, List<string>>> tableColumns = new Dictionary<string, Dictionary<string, List<string>>>();
    private static readonly Regex comparison = new Regex(@"(?:\[?\w+\]?\.)?\[?(?<column>\w+)\]?\s*(?:=|<>|!=|<=|>=|<|>)\s*@(?<name>\w+)|@(?<name>\w+)\s*(?:=|<>|!=|<=|>=|<|>)\s*(?:\[?\w+\]?\.)?\[?(?<column>\w+)\]?");
    private static readonly Regex insert = new Regex(@"^\s*INSERT\s+INTO\s+\[?(?<table>\w+)\]?\s*(?:\((?<columns>[^)]*)\))?\s*VALUES\s*\((?<values>[^)]*)\)", RegexOptions.IgnoreCase);

    partial void BindForSqlite(SqliteCommand command)
    {
      Dictionary<string, string> columnOf = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
      foreach (Match m in comparison.Matches(command.CommandText))
      {
        columnOf[m.Groups["name"].Value] = m.Groups["column"].Value;
      }
      Dictionary<string, List<string>> tables = Columns(command.Connection);
      Match ins = insert.Match(command.CommandText);
      List<string> columns;
      if (ins.Success && tables.TryGetValue(ins.Groups["table"].Value, out columns))
      {
        string[] names = ins.Groups["columns"].Success ? ins.Groups["columns"].Value.Split(',') : columns.ToArray();
        string[] values = ins.Groups["values"].Value.Split(',');
        for (int i = 0; i < names.Length && i < values.Length; i++)
        {
          if (values[i].Trim().StartsWith("@"))
          {
            columnOf[values[i].Trim().Substring(1)] = names[i].Trim().Trim('[', ']');
          }
        }
      }
      HashSet<string> dateColumns = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
      foreach (List<string> list in tables.Values)
      {
        foreach (string column in list)
        {
          if (column.StartsWith("date:")) dateColumns.Add(column.Substring(5));
        }
      }
      foreach (SqliteParameter parameter in command.Parameters)
      {
        string column;
        DateTime date;
        if (parameter.Value is string && columnOf.TryGetValue(parameter.ParameterName.TrimStart('@'), out column) && dateColumns.Contains(column)
            && DateTime.TryParse((string)parameter.Value, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
        {
          parameter.DbType = System.Data.DbType.DateTime;
          parameter.Value = date;
        }
      }
    }

    /// <summary>Per table its columns in order, plus "date:name" for each datetime column.</summary>
    private static Dictionary<string, List<string>> Columns(SqliteConnection connection)
    {
      lock (tableColumns)
      {
        Dictionary<string, List<string>> tables;
        if (tableColumns.TryGetValue(connection.DataSource + "|" + connection.ConnectionString, out tables) && tables.Count > 0)
        {
          return tables;
        }
        tables = new Dictionary<string, List<string>>(StringComparer.OrdinalIgnoreCase);
        List<string> names = new List<string>();
        using (SqliteCommand list = connection.CreateCommand())
        {
          list.CommandText = "SELECT name FROM sqlite_master WHERE type = 'table'";
          using (SqliteDataReader reader = list.ExecuteReader())
          {
            while (reader.Read()) names.Add(reader.GetString(0));
          }
        }
        foreach (string table in names)
        {
          List<string> columns = new List<string>();
          List<string> dates = new List<string>();
          using (SqliteCommand info = connection.CreateCommand())
          {
            info.CommandText = "PRAGMA table_info([" + table + "])";
            using (SqliteDataReader reader = info.ExecuteReader())
            {
              while (reader.Read())
              {
                columns.Add(reader.GetString(1));
                if (reader.GetString(2).IndexOf("date", StringComparison.OrdinalIgnoreCase) >= 0) dates.Add("date:" + reader.GetString(1));
              }
            }
          }
          columns.AddRange(dates);
          tables[table] = columns;
        }
        tableColumns[connection.DataSource + "|" + connection.ConnectionString] = tables;
        return tables;
      }
    }
  }
}
