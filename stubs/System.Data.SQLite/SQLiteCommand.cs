// Stand-in for System.Data.SQLite's SQLiteCommand and its parameter collection: thin wrappers that hand on to Mono.Data.Sqlite.
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SQLite
{
    public sealed class SQLiteCommand : DbCommand
    {
        internal readonly SqliteCommand Inner = new SqliteCommand();
        SQLiteConnection _conn;
        SQLiteTransaction _trans;

        public SQLiteCommand() { Parameters = new SQLiteParameterCollection(Inner.Parameters); }
        public SQLiteCommand(string commandText) : this() { CommandText = commandText; }
        public SQLiteCommand(string commandText, SQLiteConnection connection) : this(commandText) { Connection = connection; }
        public SQLiteCommand(string commandText, SQLiteConnection connection, SQLiteTransaction transaction) : this(commandText, connection) { Transaction = transaction; }

        public new SQLiteConnection Connection { get { return _conn; } set { _conn = value; Inner.Connection = value == null ? null : value.Inner; } }
        public new SQLiteTransaction Transaction { get { return _trans; } set { _trans = value; Inner.Transaction = value == null ? null : value.Inner; } }
        public new SQLiteParameterCollection Parameters { get; private set; }
        public new SQLiteDataReader ExecuteReader() { return new SQLiteDataReader(Inner.ExecuteReader()); }

        public override string CommandText { get { return Inner.CommandText; } set { Inner.CommandText = value; } }
        public override int CommandTimeout { get { return Inner.CommandTimeout; } set { Inner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return Inner.CommandType; } set { Inner.CommandType = value; } }
        public override bool DesignTimeVisible { get { return Inner.DesignTimeVisible; } set { Inner.DesignTimeVisible = value; } }
        public override UpdateRowSource UpdatedRowSource { get { return Inner.UpdatedRowSource; } set { Inner.UpdatedRowSource = value; } }
        protected override DbConnection DbConnection { get { return Connection; } set { Connection = (SQLiteConnection)value; } }
        protected override DbTransaction DbTransaction { get { return Transaction; } set { Transaction = (SQLiteTransaction)value; } }
        protected override DbParameterCollection DbParameterCollection { get { return Inner.Parameters; } }
        public override void Cancel() { Inner.Cancel(); }
        public override int ExecuteNonQuery() { return Inner.ExecuteNonQuery(); }
        public override object ExecuteScalar() { return Inner.ExecuteScalar(); }
        public override void Prepare() { Inner.Prepare(); }
        protected override DbParameter CreateDbParameter() { return Inner.CreateParameter(); }
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return new SQLiteDataReader(Inner.ExecuteReader(behavior)); }
        protected override void Dispose(bool disposing) { if (disposing) Inner.Dispose(); base.Dispose(disposing); }
    }

    /// <summary>
    /// Unlike System.Data.SQLite's collection, which derives from DbParameterCollection, this is a
    /// plain class with only these members. The base DbCommand.Parameters view gives Mono's
    /// collection itself, over the same parameters.
    /// </summary>
    public sealed class SQLiteParameterCollection
    {
        readonly SqliteParameterCollection _inner;

        internal SQLiteParameterCollection(SqliteParameterCollection inner) { _inner = inner; }

        public int Count { get { return _inner.Count; } }
        public DbParameter this[string parameterName] { get { return _inner[parameterName]; } }
        public DbParameter this[int index] { get { return _inner[index]; } }
        public DbParameter AddWithValue(string parameterName, object value) { return _inner.AddWithValue(parameterName, value); }
        public DbParameter Add(string parameterName, DbType parameterType) { return _inner.Add(parameterName, parameterType); }
        public void Clear() { _inner.Clear(); }
    }
}
