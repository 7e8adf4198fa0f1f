/*
 * Wraps a System.Data.SQLite data adapter. Fill adds the rows of its select command to a
 * DataTable, and Update writes changed rows back using commands that an SLCommandBuilder over this
 * adapter can generate.
 */
using System;
using System.Data.SQLite;
using System.Data.Common;
using System.Data;

namespace NorsaTec.SqliteCore
{
    class SLDataAdapter : IDisposable
    {
        internal SQLiteDataAdapter _slDA;

        public SLDataAdapter()
        {
            _slDA = new SQLiteDataAdapter();
        }

        public SLDataAdapter(SLCommand slCmd)
        {
            _slDA = new SQLiteDataAdapter(slCmd._slCommand);
        }

        public SLDataAdapter(String strSQL, SLConnection slConn)
        {
            _slDA = new SQLiteDataAdapter(strSQL, slConn._slConn);
        }

        public void Dispose()
        {
            _slDA.Dispose();
        }

        public DbDataAdapter GetPrivateObject()
        {
            return _slDA;
        }

        /// <summary>
        /// Returns the number of rows added to the table.
        /// </summary>
        public Int32 Fill(DataTable dt)
        {
            return _slDA.Fill(dt);
        }

        public Int32 Update(DataTable dtUpdate)
        {
            return _slDA.Update(dtUpdate);
        }
    }
}
