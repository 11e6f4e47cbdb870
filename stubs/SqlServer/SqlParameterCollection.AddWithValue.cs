// Stands in for System.Data.SqlClient.SqlParameterCollection.AddWithValue (used by 012).
namespace SqlServer.Data.SqlClient
{
  public sealed partial class SqlParameterCollection
  {
    public SqlParameter AddWithValue(string parameterName, object value)
    {
      return Add(new SqlParameter(parameterName, value));
    }
  }
}
