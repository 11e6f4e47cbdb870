// Stands in for System.Data.SqlClient.SqlParameter: a named value with a DbType and a direction.
// Its value is bound to SQLite as the CLR type of its DbType when the caller set one (enums as
// their numbers), and an output value is read back as that type.
using System;
using System.Data;
using System.Data.Common;

namespace SqlServer.Data.SqlClient
{
  public sealed partial class SqlParameter : DbParameter
  {
    private DbType _dbType = DbType.String;
    private bool _dbTypeSet;
    private ParameterDirection _direction = ParameterDirection.Input;

    public SqlParameter() { }

    public SqlParameter(string parameterName, object value)
    {
      ParameterName = parameterName;
      Value = value;
    }

    public override DbType DbType
    {
      get { return _dbType; }
      set { _dbType = value; _dbTypeSet = true; }
    }

    public override ParameterDirection Direction
    {
      get { return _direction; }
      set { _direction = value; }
    }

    public override bool IsNullable { get; set; }
    public override string ParameterName { get; set; }
    public override int Size { get; set; }
    public override string SourceColumn { get; set; }
    public override bool SourceColumnNullMapping { get; set; }
    public override DataRowVersion SourceVersion { get; set; }
    public override object Value { get; set; }

    public override void ResetDbType()
    {
      _dbType = DbType.String;
      _dbTypeSet = false;
    }

    /// <summary>The name without its "@".</summary>
    internal string Name
    {
      get { return (ParameterName ?? "").TrimStart('@'); }
    }

    /// <summary>The value as SQLite should get it.</summary>
    internal object ValueToBind
    {
      get
      {
        object value = Value;
        if (value == null || value is DBNull)
        {
          return DBNull.Value;
        }
        if (value is Enum)
        {
          value = Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()));
        }
        return _dbTypeSet ? ToDbType(value) : value;
      }
    }

    /// <summary>Sets the value a procedure's body gave this parameter, as the type of its DbType.</summary>
    internal void SetResult(object value)
    {
      Value = value == null || value is DBNull || !_dbTypeSet ? (value ?? DBNull.Value) : ToDbType(value);
    }

    private object ToDbType(object value)
    {
      switch (_dbType)
      {
        case DbType.AnsiString:
        case DbType.AnsiStringFixedLength:
        case DbType.String:
        case DbType.StringFixedLength:
          return Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
        case DbType.Boolean: return Convert.ToBoolean(value);
        case DbType.Byte: return Convert.ToByte(value);
        case DbType.Int16: return Convert.ToInt16(value);
        case DbType.Int32: return Convert.ToInt32(value);
        case DbType.Int64: return Convert.ToInt64(value);
        case DbType.Decimal:
        case DbType.Currency: return Convert.ToDecimal(value);
        case DbType.Double: return Convert.ToDouble(value);
        case DbType.Single: return Convert.ToSingle(value);
        case DbType.DateTime:
        case DbType.DateTime2:
        case DbType.Date: return Convert.ToDateTime(value);
        default: return value;
      }
    }
  }
}
