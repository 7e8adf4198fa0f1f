/*
 * Wraps a System.Data.SQLite transaction made by SLConnection.BeginTransaction. Commit and
 * Rollback are forwarded to it.
 */
using System;
using System.Data.SQLite;

namespace NorsaTec.SqliteCore
{
    class SLTransaction : IDisposable
    {
        internal SQLiteTransaction _slTransaction;

        public SLTransaction()
        {
        }

        public void Dispose()
        {
            _slTransaction.Dispose();
        }

        public void Commit()
        {
            _slTransaction.Commit();
        }

        public void Rollback()
        {
            _slTransaction.Rollback();
        }
    }
}
