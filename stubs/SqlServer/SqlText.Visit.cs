// Stands in for SQL Server's batch parser (used by SqlDialect.TSql.cs): walks a statement's text,
// telling the characters outside strings, [names] and comments from those inside them.
using System;

namespace SqlServer.Data.SqlClient
{
  internal static partial class SqlText
  {
    /// <summary>Calls visit for each character outside strings, quoted names and comments, and
    /// quoted (when given) with the index of each character inside them.</summary>
    public static void Visit(string sql, Action<int, char> visit, Action<int> quoted)
    {
      for (int i = 0; i < sql.Length; i++)
      {
        char c = sql[i];
        int end = -1;
        if (c == '\'' || c == '"' || c == '[')
        {
          end = sql.IndexOf(c == '[' ? ']' : c, i + 1);
        }
        else if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
        {
          end = sql.IndexOf('\n', i);
        }
        else if (c == '/' && i + 1 < sql.Length && sql[i + 1] == '*')
        {
          end = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
          if (end >= 0) end++;
        }
        else
        {
          visit(i, c);
          continue;
        }
        if (end < 0) end = sql.Length - 1;
        for (; i <= end; i++)
        {
          if (quoted != null) quoted(i);
        }
        i = end;
      }
    }
  }
}
