// Stands in for SQL Server's result types where SQLite's differ (used by 012). SQLite gives a
// column computed by an expression (COUNT, MAX, MIN, a literal) no declared type: its integers come
// as 64-bit and its dates as text. SQL Server gives such a column its SQL type, so here an integer
// that fits is an int (COUNT, MAX of an int column, a literal), text in SQLite's date form is a
// datetime (MAX or MIN of a datetime column), and the column's type is left open (object), so that
// a caller that buffers the rows in a DataTable (LINQ to SQL does) reads them back as those types.
// As SqlClient's schema without CommandBehavior.KeyInfo, no column is a key: SQLite marks the
// primary key columns of the tables a query reads, and a DataTable loaded with that key would merge
// the rows of a GROUP BY that share them.
using System;
using System.Data;
using System.Data.Common;
using System.Globalization;

namespace SqlServer.Data.SqlClient
{
  public sealed partial class SqlDataReader
  {
    private static readonly string[] dateForms = { "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ss.FFFFFFF" };

    private bool IsExpression(int ordinal)
    {
      return string.IsNullOrEmpty(_sqlite.GetDataTypeName(ordinal));
    }

    partial void ReadForCaller(int ordinal, ref object value)
    {
      DateTime date;
      if (!IsExpression(ordinal))
      {
        return;
      }
      if (value is long && (long)value >= int.MinValue && (long)value <= int.MaxValue)
      {
        value = (int)(long)value;
      }
      else if (value is string && DateTime.TryParseExact((string)value, dateForms, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
      {
        value = date;
      }
    }

    partial void TypeForCaller(int ordinal, ref Type type)
    {
      if (IsExpression(ordinal))
      {
        type = typeof(object);
      }
    }

    partial void SchemaForCaller(DataTable table)
    {
      foreach (DataRow row in table.Rows)
      {
        row[SchemaTableColumn.IsKey] = false;
        row[SchemaTableColumn.IsUnique] = false;
        if (IsExpression(Convert.ToInt32(row[SchemaTableColumn.ColumnOrdinal])))
        {
          row[SchemaTableColumn.DataType] = typeof(object);
        }
      }
    }
  }
}
