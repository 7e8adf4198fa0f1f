/*
 * Thin wrapper that forwards row reads, field lookups and schema queries to one provider data
 * reader.
 */
using System;
using System.Data;

namespace ZalnoLor.DataCore
{
    internal class ITDataReader : IDisposable
    {
        /// <summary>
        /// Assigned by ITCommand.ExecuteReader through an object initializer; the parameterless
        /// constructor leaves it null, so every member needs it set first.
        /// </summary>
        internal System.Data.Common.DbDataReader _dbDataReader;

        public ITDataReader()
        {
        }

        /// <summary>
        /// Looks up a field by column name; GetOrdinal turns a name into the index that the int
        /// overloads take.
        /// </summary>
        public object this[string strFieldName]
        {
            get
            {
                return this._dbDataReader[strFieldName];
            }
        }

        public object this[int Index]
        {
            get
            {
                return this._dbDataReader[Index];
            }
        }

        public int FieldCount
        {
            get
            {
                return this._dbDataReader.FieldCount;
            }
        }

        public void Dispose()
        {
            this._dbDataReader.Dispose();
        }

        public System.Data.IDataReader GetPrivateObject()
        {
            return this._dbDataReader;
        }

        /// <summary>
        /// Advances to the next row and returns false once rows run out; it must be called before
        /// the first row's fields are read.
        /// </summary>
        public bool Read()
        {
            return this._dbDataReader.Read();
        }

        public void Close()
        {
            this._dbDataReader.Close();
        }

        public DataTable GetSchemaTable()
        {
            return this._dbDataReader.GetSchemaTable();
        }

        public string GetName(int Field)
        {
            return this._dbDataReader.GetName(Field);
        }

        public Type GetFieldType(int Field)
        {
            return this._dbDataReader.GetFieldType(Field);
        }

        public object GetValue(int ordinal)
        {
            return this._dbDataReader.GetValue(ordinal);
        }

        public int GetOrdinal(string name)
        {
            return this._dbDataReader.GetOrdinal(name);
        }
    }
}
