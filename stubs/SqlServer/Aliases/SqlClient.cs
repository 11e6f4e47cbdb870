// Stands in for System.Data.SqlClient: a consuming project compiles this file
// (<Compile Include="../stubs/SqlServer/Aliases/SqlClient.cs" />) and references SqlServer.csproj.
// An alias wins over the same name imported by "using System.Data.SqlClient;", so the code's own
// files stay as they are.
global using SqlConnection = global::SqlServer.Data.SqlClient.SqlConnection;
global using SqlCommand = global::SqlServer.Data.SqlClient.SqlCommand;
global using SqlParameter = global::SqlServer.Data.SqlClient.SqlParameter;
global using SqlParameterCollection = global::SqlServer.Data.SqlClient.SqlParameterCollection;
global using SqlDataReader = global::SqlServer.Data.SqlClient.SqlDataReader;
global using SqlTransaction = global::SqlServer.Data.SqlClient.SqlTransaction;
global using SqlException = global::SqlServer.Data.SqlClient.SqlException;
