// Stands in for Enterprise Library's Data Access block (Database, DatabaseFactory, SqlDatabase and
// the "dataConfiguration" section). Its SqlDatabase hands every command on to the SQL Server
// stand-in (stubs/SqlServer). Each Execute opens a connection of its own and closes it afterwards;
// inside a System.Transactions scope that connection enlists in the scope.
using System.Configuration;
using System.Data;
using System.Data.Common;
using SqlServer.Data.SqlClient;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
  public abstract class Database
  {
    private readonly string _connectionString;

    protected Database(string connectionString)
    {
      _connectionString = connectionString;
    }

    public string ConnectionString
    {
      get { return _connectionString; }
    }

    public abstract DbConnection CreateConnection();

    protected abstract DbCommand CreateCommand();

    public DbCommand GetStoredProcCommand(string storedProcedureName)
    {
      DbCommand command = CreateCommand();
      command.CommandType = CommandType.StoredProcedure;
      command.CommandText = storedProcedureName;
      return command;
    }

    public DbCommand GetSqlStringCommand(string query)
    {
      DbCommand command = CreateCommand();
      command.CommandType = CommandType.Text;
      command.CommandText = query;
      return command;
    }

    public virtual int ExecuteNonQuery(DbCommand command)
    {
      using (DbConnection connection = OpenConnection())
      {
        command.Connection = connection;
        return command.ExecuteNonQuery();
      }
    }

    public virtual int ExecuteNonQuery(DbCommand command, DbTransaction transaction)
    {
      command.Connection = transaction.Connection;
      command.Transaction = transaction;
      return command.ExecuteNonQuery();
    }

    public virtual object ExecuteScalar(DbCommand command)
    {
      using (DbConnection connection = OpenConnection())
      {
        command.Connection = connection;
        return command.ExecuteScalar();
      }
    }

    /// <summary>The reader closes its connection when it is closed.</summary>
    public virtual IDataReader ExecuteReader(DbCommand command)
    {
      DbConnection connection = OpenConnection();
      try
      {
        command.Connection = connection;
        return command.ExecuteReader(CommandBehavior.CloseConnection);
      }
      catch
      {
        connection.Close();
        throw;
      }
    }

    private DbConnection OpenConnection()
    {
      DbConnection connection = CreateConnection();
      connection.Open();
      return connection;
    }
  }

  public static class DatabaseFactory
  {
    /// <summary>The database that the "dataConfiguration" section's defaultDatabase names among the connection strings.</summary>
    public static Database CreateDatabase()
    {
      Configuration.DatabaseSettings settings = (Configuration.DatabaseSettings)ConfigurationManager.GetSection("dataConfiguration");
      string name = settings != null ? settings.DefaultDatabase : null;
      ConnectionStringSettings connectionString = string.IsNullOrEmpty(name) ? null : ConfigurationManager.ConnectionStrings[name];
      if (connectionString == null)
      {
        throw new ConfigurationErrorsException("The default database is not configured: dataConfiguration defaultDatabase \"" + name + "\" names no connection string.");
      }
      return new Sql.SqlDatabase(connectionString.ConnectionString);
    }
  }
}

namespace Microsoft.Practices.EnterpriseLibrary.Data.Configuration
{
  public class DatabaseSettings : ConfigurationSection
  {
    [ConfigurationProperty("defaultDatabase", IsRequired = false)]
    public string DefaultDatabase
    {
      get { return (string)this["defaultDatabase"]; }
      set { this["defaultDatabase"] = value; }
    }
  }
}

namespace Microsoft.Practices.EnterpriseLibrary.Data.Sql
{
  public class SqlDatabase : Database
  {
    public SqlDatabase(string connectionString)
      : base(connectionString)
    {
    }

    public override DbConnection CreateConnection()
    {
      return new SqlConnection(ConnectionString);
    }

    protected override DbCommand CreateCommand()
    {
      return new SqlCommand();
    }
  }
}
