// Stands in for System.Data.SqlClient.SqlDataReader: reads SQLite's rows. The typed getters convert
// what SQLite stored to the type the caller asks for (SQLite keeps numbers as 64-bit integers or
// doubles and dates as text).
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace SqlServer.Data.SqlClient
{
  public sealed partial class SqlDataReader : DbDataReader
  {
    private readonly SqliteDataReader _sqlite;
    private readonly SqlConnection _closeWithReader;

    internal SqlDataReader(SqliteDataReader sqlite, SqlConnection closeWithReader)
    {
      _sqlite = sqlite;
      _closeWithReader = closeWithReader;
    }

    public override void Close()
    {
      _sqlite.Close();
      if (_closeWithReader != null)
      {
        _closeWithReader.Close();
      }
    }

    public override bool Read() { return _sqlite.Read(); }
    public override bool NextResult() { return _sqlite.NextResult(); }
    public override int Depth { get { return 0; } }
    public override int FieldCount { get { return _sqlite.FieldCount; } }
    public override bool HasRows { get { return _sqlite.HasRows; } }
    public override bool IsClosed { get { return _sqlite.IsClosed; } }
    public override int RecordsAffected { get { return _sqlite.RecordsAffected; } }
    public override object this[int ordinal] { get { return GetValue(ordinal); } }
    public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }
    public override string GetName(int ordinal) { return _sqlite.GetName(ordinal); }
    public override int GetOrdinal(string name) { return _sqlite.GetOrdinal(name); }
    public override string GetDataTypeName(int ordinal) { return _sqlite.GetDataTypeName(ordinal); }
    public override Type GetFieldType(int ordinal) { Type type = _sqlite.GetFieldType(ordinal); TypeForCaller(ordinal, ref type); return type; }
    public override DataTable GetSchemaTable() { DataTable table = _sqlite.GetSchemaTable(); SchemaForCaller(table); return table; }
    public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
    public override bool IsDBNull(int ordinal) { return _sqlite.IsDBNull(ordinal); }
    public override object GetValue(int ordinal) { object value = _sqlite.GetValue(ordinal); ReadForCaller(ordinal, ref value); return value; }

    /// <summary>A consuming part's conversion of a value (and of the type of its column, and the
    /// schema's) to the type SQL Server would give it.</summary>
    partial void ReadForCaller(int ordinal, ref object value);
    partial void TypeForCaller(int ordinal, ref Type type);
    partial void SchemaForCaller(DataTable table);

    public override int GetValues(object[] values)
    {
      int count = Math.Min(values.Length, FieldCount);
      for (int i = 0; i < count; i++)
      {
        values[i] = GetValue(i);
      }
      return count;
    }

    public override bool GetBoolean(int ordinal) { return Convert.ToBoolean(GetValue(ordinal), CultureInfo.InvariantCulture); }
    public override byte GetByte(int ordinal) { return Convert.ToByte(GetValue(ordinal), CultureInfo.InvariantCulture); }
    public override char GetChar(int ordinal) { return Convert.ToChar(GetValue(ordinal), CultureInfo.InvariantCulture); }
    public override short GetInt16(int ordinal) { return Convert.ToInt16(GetValue(ordinal), CultureInfo.InvariantCulture); }
    public override int GetInt32(int ordinal) { return Convert.ToInt32(GetValue(ordinal), CultureInfo.InvariantCulture); }
    public override long GetInt64(int ordinal) { return Convert.ToInt64(GetValue(ordinal), CultureInfo.InvariantCulture); }
    public override decimal GetDecimal(int ordinal) { return Convert.ToDecimal(GetValue(ordinal), CultureInfo.InvariantCulture); }
    public override double GetDouble(int ordinal) { return Convert.ToDouble(GetValue(ordinal), CultureInfo.InvariantCulture); }
    public override float GetFloat(int ordinal) { return Convert.ToSingle(GetValue(ordinal), CultureInfo.InvariantCulture); }
    public override DateTime GetDateTime(int ordinal) { return Convert.ToDateTime(GetValue(ordinal), CultureInfo.InvariantCulture); }
    public override string GetString(int ordinal) { return Convert.ToString(GetValue(ordinal), CultureInfo.InvariantCulture); }

    public override Guid GetGuid(int ordinal)
    {
      object value = GetValue(ordinal);
      return value is Guid ? (Guid)value : value is byte[] ? new Guid((byte[])value) : new Guid(Convert.ToString(value, CultureInfo.InvariantCulture));
    }

    public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
    {
      return _sqlite.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
    }

    public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
    {
      return _sqlite.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
    }
  }
}
