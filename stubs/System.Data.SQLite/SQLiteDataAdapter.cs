// Stand-in for System.Data.SQLite's SQLiteDataAdapter and SQLiteCommandBuilder: thin wrappers that hand on to Mono.Data.Sqlite.
using Mono.Data.Sqlite;

namespace System.Data.SQLite
{
    /// <summary>
    /// Unlike System.Data.SQLite's, this is no DbDataAdapter: only Fill and Update exist, and the
    /// implicit conversion yields Mono's adapter.
    /// </summary>
    public sealed class SQLiteDataAdapter : IDisposable
    {
        internal readonly SqliteDataAdapter Inner;

        public SQLiteDataAdapter() { Inner = new SqliteDataAdapter(); }
        public SQLiteDataAdapter(SQLiteCommand selectCommand) { Inner = new SqliteDataAdapter(selectCommand.Inner); }
        public SQLiteDataAdapter(string commandText, SQLiteConnection connection) { Inner = new SqliteDataAdapter(commandText, connection.Inner); }

        public int Fill(DataTable dataTable) { return Inner.Fill(dataTable); }
        public int Update(DataTable dataTable) { return Inner.Update(dataTable); }
        public static implicit operator System.Data.Common.DbDataAdapter(SQLiteDataAdapter adapter) { return adapter.Inner; }
        public void Dispose() { Inner.Dispose(); }
    }

    public sealed class SQLiteCommandBuilder : IDisposable
    {
        readonly SqliteCommandBuilder _inner;

        public SQLiteCommandBuilder(SQLiteDataAdapter adapter) { _inner = new SqliteCommandBuilder(adapter.Inner); }

        public void Dispose() { _inner.Dispose(); }
    }
}
