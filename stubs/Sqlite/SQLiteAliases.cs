// Stands in for System.Data.SQLite (the System.Data.SQLite.Core NuGet package), whose served
// versions carry no native library for Linux on Arm. Debian's Mono.Data.Sqlite
// (libmono-sqlite4.0-cil) is the same ADO.NET provider under other names; these aliases give
// its classes the System.Data.SQLite names that CommandCreateDb uses.
global using SQLiteConnection = Mono.Data.Sqlite.SqliteConnection;
global using SQLiteCommand = Mono.Data.Sqlite.SqliteCommand;
global using SQLiteParameter = Mono.Data.Sqlite.SqliteParameter;
global using SQLiteDataAdapter = Mono.Data.Sqlite.SqliteDataAdapter;
global using SQLiteException = Mono.Data.Sqlite.SqliteException;
global using SQLiteTransaction = Mono.Data.Sqlite.SqliteTransaction;

// CommandCreateDb imports this namespace; the aliases above hold what it would give.
namespace System.Data.SQLite { }
