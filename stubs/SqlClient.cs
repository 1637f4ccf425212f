// Stand-in for SQL Server's client, on SQLite: only the members the page calls.
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    public class SqlConnection
    {
        public SqliteConnection Sqlite;
        public SqlConnection(string connectionString) { Sqlite = new SqliteConnection(connectionString); }
        public void Close() { Sqlite.Close(); }

        // garrivel_admin: the login's default schema.
        public void Open()
        {
            Sqlite.Open();
            new SqliteCommand("attach (select file from pragma_database_list) as garrivel_admin", Sqlite).ExecuteNonQuery();
        }
    }

    public class SqlCommand
    {
        public SqliteCommand Sqlite = new SqliteCommand();
        public SqlCommand() { }
        public SqlCommand(string commandText, SqlConnection connection) { CommandText = commandText; Connection = connection; }
        public CommandType CommandType { set { Sqlite.CommandType = value; } }
        public SqlConnection Connection { set { Sqlite.Connection = value.Sqlite; } }
        public string CommandText { set { Sqlite.CommandText = value; } }
        public SqliteParameterCollection Parameters { get { return Sqlite.Parameters; } }
        public int ExecuteNonQuery() { return Sqlite.ExecuteNonQuery(); }
    }

    public class SqlDataAdapter
    {
        SqliteDataAdapter adapter;
        public SqlDataAdapter(SqlCommand command) { adapter = new SqliteDataAdapter(command.Sqlite); }
        /// <summary>
        /// When the connection is closed, Fill opens the underlying SQLite connection directly, so
        /// the garrivel_admin attach in this stub's Open never runs.
        /// </summary>
        public int Fill(DataTable table) { return adapter.Fill(table); }
    }
}
