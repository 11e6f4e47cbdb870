// Stands in for the parts of SQL Server's dialect that 012's SQL and the text LINQ to SQL generates
// for it use and SQLite lacks: "(max)" type sizes, CONVERT(type, value[, style]) (as CAST),
// LEN(text) (the length without trailing blanks) and SELECT TOP (n) (as LIMIT n). The text columns
// of CREATE TABLE compare without regard to case (COLLATE NOCASE), as in SQL Server's default
// collation.
using System;
using System.Text.RegularExpressions;

namespace SqlServer.Data.SqlClient
{
  internal static partial class SqlDialect
  {
    private static readonly Regex maxSize = new Regex(@"\(\s*max\s*\)", RegexOptions.IgnoreCase);
    private static readonly Regex convert = new Regex(@"\bCONVERT\s*\(", RegexOptions.IgnoreCase);
    private static readonly Regex len = new Regex(@"\bLEN\s*\(", RegexOptions.IgnoreCase);
    private static readonly Regex createTable = new Regex(@"^\s*(?:--[^\n]*\n\s*)*CREATE\s+TABLE\b", RegexOptions.IgnoreCase);
    private static readonly Regex textType = new Regex(@"\b(?:n?(?:var)?char|n?text)\b(?:\s*\(\s*\d+\s*\))?(?!\s+COLLATE)", RegexOptions.IgnoreCase);
    private static readonly Regex top = new Regex(@"\bSELECT(\s+DISTINCT)?\s+TOP\s*(\(\s*(?<n>\d+)\s*\)|(?<n>\d+))", RegexOptions.IgnoreCase);

    static partial void RewriteForSqlite(ref string sql)
    {
      sql = maxSize.Replace(sql, "");
      if (createTable.IsMatch(sql))
      {
        string text = sql;
        sql = textType.Replace(sql, t => Outside(text, t.Index) ? t.Value + " COLLATE NOCASE" : t.Value);
      }
      Match m;
      while ((m = Find(convert, sql)) != null)
      {
        int open = m.Index + m.Length - 1;
        int close = Close(sql, open);
        string[] args = Arguments(sql, open, close);
        sql = sql.Substring(0, m.Index) + "CAST(" + args[1].Trim() + " AS " + args[0].Trim() + ")" + sql.Substring(close + 1);
      }
      while ((m = Find(len, sql)) != null)
      {
        int open = m.Index + m.Length - 1;
        int close = Close(sql, open);
        sql = sql.Substring(0, m.Index) + "LENGTH(RTRIM(" + sql.Substring(open + 1, close - open - 1) + "))" + sql.Substring(close + 1);
      }
      while ((m = Find(top, sql)) != null)
      {
        // The SELECT ends at the parenthesis that closes its subquery, or with the text.
        int end = Close(sql, m.Index - 1);
        string rest = sql.Substring(m.Index + m.Length, end - m.Index - m.Length);
        sql = sql.Substring(0, m.Index) + "SELECT" + m.Groups[1].Value + rest.TrimEnd() + " LIMIT " + m.Groups["n"].Value + " " + sql.Substring(end);
      }
    }

    /// <summary>The first match outside strings and [names].</summary>
    private static Match Find(Regex regex, string sql)
    {
      for (Match m = regex.Match(sql); m.Success; m = m.NextMatch())
      {
        if (Outside(sql, m.Index))
        {
          return m;
        }
      }
      return null;
    }

    private static bool Outside(string sql, int index)
    {
      bool outside = true;
      SqlText.Visit(sql, (i, c) => { if (i == index) outside = true; }, i => { if (i == index) outside = false; });
      return outside;
    }

    /// <summary>The index of the parenthesis closing the one at open (the text's end if none does).</summary>
    private static int Close(string sql, int open)
    {
      int depth = 0;
      int close = -1;
      SqlText.Visit(sql, (i, c) =>
      {
        if (i <= open || close >= 0) return;
        if (c == '(') depth++;
        else if (c == ')' && depth-- == 0) close = i;
      }, null);
      return close >= 0 ? close : sql.Length;
    }

    /// <summary>The comma-separated arguments between two parentheses.</summary>
    private static string[] Arguments(string sql, int open, int close)
    {
      System.Collections.Generic.List<string> args = new System.Collections.Generic.List<string>();
      int depth = 0, start = open + 1;
      SqlText.Visit(sql, (i, c) =>
      {
        if (i <= open || i >= close) return;
        if (c == '(') depth++;
        else if (c == ')') depth--;
        else if (c == ',' && depth == 0) { args.Add(sql.Substring(start, i - start)); start = i + 1; }
      }, null);
      args.Add(sql.Substring(start, close - start));
      return args.ToArray();
    }
  }
}
