// Stands in for System.Data.SqlClient.SqlCommand. Text runs on SQLite as given, after
// SqlDialect.Rewrite. A stored procedure (CommandType.StoredProcedure) runs the body that the
// connection's schema file gives for its name: statement by statement, every @parameter bound
// (one the caller did not supply is NULL). A row that a statement returns sets the parameters named
// by its columns, for the statements after it and for the caller's output parameters, as
// "SELECT @name = ..." does in SQL Server. ExecuteReader reads the last statement's rows.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace SqlServer.Data.SqlClient
{
  public sealed partial class SqlCommand : DbCommand
  {
    private SqlConnection _connection;
    private SqlTransaction _transaction;
    private readonly SqlParameterCollection _parameters = new SqlParameterCollection();

    public SqlCommand() { }

    public SqlCommand(string cmdText)
    {
      CommandText = cmdText;
    }

    public SqlCommand(string cmdText, SqlConnection connection)
    {
      CommandText = cmdText;
      _connection = connection;
    }

    public SqlCommand(string cmdText, SqlConnection connection, SqlTransaction transaction)
      : this(cmdText, connection)
    {
      _transaction = transaction;
    }

    public override string CommandText { get; set; }
    public override int CommandTimeout { get; set; } = 30;
    public override CommandType CommandType { get; set; } = CommandType.Text;
    public override bool DesignTimeVisible { get; set; }
    public override UpdateRowSource UpdatedRowSource { get; set; }

    public new SqlConnection Connection
    {
      get { return _connection; }
      set { _connection = value; }
    }

    protected override DbConnection DbConnection
    {
      get { return _connection; }
      set { _connection = (SqlConnection)value; }
    }

    public new SqlTransaction Transaction
    {
      get { return _transaction; }
      set { _transaction = value; }
    }

    protected override DbTransaction DbTransaction
    {
      get { return _transaction; }
      set { _transaction = (SqlTransaction)value; }
    }

    public new SqlParameterCollection Parameters
    {
      get { return _parameters; }
    }

    protected override DbParameterCollection DbParameterCollection
    {
      get { return _parameters; }
    }

    public new SqlParameter CreateParameter()
    {
      return new SqlParameter();
    }

    protected override DbParameter CreateDbParameter()
    {
      return CreateParameter();
    }

    public override void Cancel() { }
    public override void Prepare() { }

    public override int ExecuteNonQuery()
    {
      try
      {
        if (CommandType == CommandType.StoredProcedure)
        {
          int affected;
          RunProcedure(false, CommandBehavior.Default, out affected);
          return affected;
        }
        using (SqliteCommand command = TextCommand())
        {
          return command.ExecuteNonQuery();
        }
      }
      catch (SqliteException e)
      {
        throw SqlException.From(e);
      }
    }

    public override object ExecuteScalar()
    {
      using (DbDataReader reader = ExecuteDbDataReader(CommandBehavior.Default))
      {
        return reader.Read() && reader.FieldCount > 0 ? reader.GetValue(0) : null;
      }
    }

    public new SqlDataReader ExecuteReader()
    {
      return ExecuteReader(CommandBehavior.Default);
    }

    public new SqlDataReader ExecuteReader(CommandBehavior behavior)
    {
      try
      {
        if (CommandType == CommandType.StoredProcedure)
        {
          int affected;
          return RunProcedure(true, behavior, out affected);
        }
        return Reader(TextCommand(), behavior);
      }
      catch (SqliteException e)
      {
        throw SqlException.From(e);
      }
    }

    protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
    {
      return ExecuteReader(behavior);
    }

    private SqlDataReader Reader(SqliteCommand command, CommandBehavior behavior)
    {
      bool closeConnection = (behavior & CommandBehavior.CloseConnection) != 0;
      return new SqlDataReader(command.ExecuteReader(behavior & ~CommandBehavior.CloseConnection), closeConnection ? _connection : null);
    }

    private SqliteCommand NewSqliteCommand(string text)
    {
      if (_connection == null || _connection.Sqlite == null)
      {
        throw new InvalidOperationException("ExecuteNonQuery requires an open connection.");
      }
      SqliteCommand command = _connection.Sqlite.CreateCommand();
      command.CommandText = SqlDialect.Rewrite(text);
      command.CommandTimeout = CommandTimeout;
      command.Transaction = _transaction != null ? _transaction.Sqlite : _connection.EnlistedTransaction;
      return command;
    }

    private SqliteCommand TextCommand()
    {
      SqliteCommand command = NewSqliteCommand(CommandText);
      foreach (SqlParameter parameter in _parameters.Items)
      {
        command.Parameters.Add(new SqliteParameter("@" + parameter.Name, parameter.ValueToBind));
      }
      BindForSqlite(command);
      return command;
    }

    /// <summary>A consuming part's conversions of bound values that SQL Server makes itself.</summary>
    partial void BindForSqlite(SqliteCommand command);

    private SqlDataReader RunProcedure(bool returnReader, CommandBehavior behavior, out int affected)
    {
      affected = 0;
      string body = _connection != null && _connection.Schema != null ? _connection.Schema.GetProcedure(CommandText) : null;
      if (body == null)
      {
        throw new SqlException("Could not find stored procedure '" + CommandText + "'.", 2812, null);
      }

      Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
      foreach (SqlParameter parameter in _parameters.Items)
      {
        values[parameter.Name] = parameter.ValueToBind;
      }

      List<string> statements = SqlText.Split(body);
      for (int i = 0; i < statements.Count; i++)
      {
        SqliteCommand command = NewSqliteCommand(statements[i]);
        foreach (string name in SqlText.ParameterNames(command.CommandText))
        {
          object value;
          command.Parameters.Add(new SqliteParameter("@" + name, values.TryGetValue(name, out value) ? value : DBNull.Value));
        }
        if (returnReader && i == statements.Count - 1)
        {
          SetOutputs(values);
          return Reader(command, behavior);
        }
        using (command)
        using (SqliteDataReader reader = command.ExecuteReader())
        {
          if (reader.FieldCount > 0 && reader.Read())
          {
            for (int column = 0; column < reader.FieldCount; column++)
            {
              values[reader.GetName(column).TrimStart('@')] = reader.GetValue(column);
            }
            while (reader.Read()) { }
          }
          reader.Close();
          affected += Math.Max(reader.RecordsAffected, 0);
        }
      }
      SetOutputs(values);
      return null;
    }

    private void SetOutputs(Dictionary<string, object> values)
    {
      foreach (SqlParameter parameter in _parameters.Items)
      {
        if (parameter.Direction != ParameterDirection.Input)
        {
          object value;
          parameter.SetResult(values.TryGetValue(parameter.Name, out value) ? value : DBNull.Value);
        }
      }
    }
  }
}
