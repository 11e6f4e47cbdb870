// Stands in for SQL Server's result types where SQLite's differ (used by 012): COUNT(...) is an int
// in SQL Server, and callers cast it so; SQLite gives a 64-bit integer.
using System;
using System.Text.RegularExpressions;

namespace SqlServer.Data.SqlClient
{
  public sealed partial class SqlDataReader
  {
    private static readonly Regex count = new Regex(@"^\s*COUNT\s*\(", RegexOptions.IgnoreCase);

    partial void ReadForCaller(int ordinal, ref object value)
    {
      if (value is long && string.IsNullOrEmpty(_sqlite.GetDataTypeName(ordinal)) && count.IsMatch(_sqlite.GetName(ordinal)))
      {
        value = Convert.ToInt32(value);
      }
    }
  }
}
