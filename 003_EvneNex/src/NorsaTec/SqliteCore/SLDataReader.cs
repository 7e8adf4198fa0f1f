/*
 * Wraps a System.Data.SQLite data reader. The default constructor leaves the inner reader null;
 * SLCommand.ExecuteReader fills it, and every member forwards to it. A wrapper built any other way
 * throws NullReferenceException on each member, Dispose included. Values come back as the inner
 * reader returns them, with SQL NULL as DBNull.
 */
using System;
using System.Data.SQLite;
using System.Data;

namespace NorsaTec.SqliteCore
{
    class SLDataReader : IDisposable
    {
        internal SQLiteDataReader _slDataReader;

        public SLDataReader()
        {
        }

        public object this[String strFieldName]
        {
            get
            {
                return _slDataReader[strFieldName];
            }
        }

        public object this[Int32 Index]
        {
            get
            {
                return _slDataReader[Index];
            }
        }

        public Int32 FieldCount
        {
            get { return _slDataReader.FieldCount; }
        }

        public void Dispose()
        {
            _slDataReader.Dispose();
        }

        public IDataReader GetPrivateObject()
        {
            return _slDataReader;
        }

        public Boolean Read()
        {
            return _slDataReader.Read();
        }

        public void Close()
        {
            _slDataReader.Close();
        }

        public String GetName(Int32 Index)
        {
            return _slDataReader.GetName(Index);
        }

        public DataTable GetSchemaTable()
        {
            return _slDataReader.GetSchemaTable();
        }
    };

}
