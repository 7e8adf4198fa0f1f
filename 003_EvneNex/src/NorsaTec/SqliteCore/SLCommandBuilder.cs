/*
 * Wraps a System.Data.SQLite command builder over an adapter, so the adapter's Update can use
 * insert, update and delete commands generated from its select command.
 */
using System.Data.SQLite;

namespace NorsaTec.SqliteCore
{
    class SLCommandBuilder
    {
        internal SQLiteCommandBuilder _slCommandBuilder;

        public SLCommandBuilder(SLDataAdapter slAdap)
        {
            _slCommandBuilder = new SQLiteCommandBuilder(slAdap._slDA);
        }
    }
}
