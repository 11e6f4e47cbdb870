// Stands in for SQL Server's batch parser: splits a procedure body into its statements and finds
// the @parameters a statement uses, skipping strings, [names] and comments.
using System.Collections.Generic;
using System.Text;

namespace SqlServer.Data.SqlClient
{
  internal static partial class SqlText
  {
    /// <summary>The statements of a body, separated by ";".</summary>
    public static List<string> Split(string sql)
    {
      List<string> statements = new List<string>();
      int start = 0;
      Scan(sql, (i, c) =>
      {
        if (c == ';')
        {
          Add(statements, sql.Substring(start, i - start));
          start = i + 1;
        }
      });
      Add(statements, sql.Substring(start));
      return statements;
    }

    /// <summary>The names (without "@") of the parameters a statement uses.</summary>
    public static List<string> ParameterNames(string sql)
    {
      List<string> names = new List<string>();
      Scan(sql, (i, c) =>
      {
        if (c == '@' && (i == 0 || sql[i - 1] != '@'))
        {
          StringBuilder name = new StringBuilder();
          for (int j = i + 1; j < sql.Length && (char.IsLetterOrDigit(sql[j]) || sql[j] == '_'); j++)
          {
            name.Append(sql[j]);
          }
          if (name.Length > 0 && !names.Exists(n => string.Equals(n, name.ToString(), System.StringComparison.OrdinalIgnoreCase)))
          {
            names.Add(name.ToString());
          }
        }
      });
      return names;
    }

    private static void Add(List<string> statements, string statement)
    {
      if (statement.Trim().Length > 0)
      {
        statements.Add(statement.Trim());
      }
    }

    /// <summary>Calls visit for every character outside strings, quoted names and comments.</summary>
    private static void Scan(string sql, System.Action<int, char> visit)
    {
      for (int i = 0; i < sql.Length; i++)
      {
        char c = sql[i];
        char close = c == '\'' ? '\'' : c == '"' ? '"' : c == '[' ? ']' : '\0';
        if (close != '\0')
        {
          i = sql.IndexOf(close, i + 1);
          if (i < 0) return;
        }
        else if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
        {
          i = sql.IndexOf('\n', i);
          if (i < 0) return;
        }
        else if (c == '/' && i + 1 < sql.Length && sql[i + 1] == '*')
        {
          i = sql.IndexOf("*/", i + 2, System.StringComparison.Ordinal);
          if (i < 0) return;
          i++;
        }
        else
        {
          visit(i, c);
        }
      }
    }
  }
}
