// Stand-in for SQL Server: the members of System.Data.SqlClient that GridUpdate calls, handed on to SQLite.
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    /// <summary>
    /// Forwards these SqlClient calls to the matching Mono SQLite classes.
    /// </summary>
    public class SqlConnection : IDisposable
    {
        internal SqliteConnection Inner;

        public SqlConnection(string connectionString) => Inner = new SqliteConnection(connectionString);

        public void Open() => Inner.Open();

        public void Close() => Inner.Close();

        public void Dispose() => Inner.Dispose();
    }

    public class SqlCommand : IDisposable
    {
        internal SqliteCommand Inner;

        public SqlCommand(string commandText, SqlConnection connection) => Inner = new SqliteCommand(commandText, connection.Inner);

        public SqlConnection Connection { set => Inner.Connection = value.Inner; }

        /// <summary>
        /// Returns SQLite's collection, not SqlParameterCollection as in SqlClient.
        /// </summary>
        public SqliteParameterCollection Parameters => Inner.Parameters;

        public SqlDataReader ExecuteReader() => new SqlDataReader(Inner.ExecuteReader());

        public int ExecuteNonQuery() => Inner.ExecuteNonQuery();

        public void Dispose() => Inner.Dispose();
    }

    /// <summary>
    /// Unlike the real SqlDataReader, this one is not IDisposable.
    /// </summary>
    public class SqlDataReader
    {
        private SqliteDataReader inner;

        internal SqlDataReader(SqliteDataReader reader) => inner = reader;

        public object this[string name] => inner[name];

        public bool Read() => inner.Read();
    }

    public class SqlDataAdapter : IDisposable
    {
        public SqlCommand SelectCommand { get; set; }

        public int Fill(DataTable dataTable)
        {
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(SelectCommand.Inner))
            {
                return adapter.Fill(dataTable);
            }
        }

        public void Dispose()
        {
        }
    }
}
