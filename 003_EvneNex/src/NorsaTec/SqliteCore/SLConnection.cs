using System;
using System.Data.SQLite;
using System.Data;

namespace NorsaTec.SqliteCore
{
    class SLConnection : IDisposable
    {
        internal SQLiteConnection _slConn;
        
        public static string CreateDBConnectionString (string strSLDatabasePath)
        {
            // A path that starts with exactly two backslashes gets two more.
            // "\\host\share\a.dbval" becomes "\\\\host\share\a.dbval", while a path with three or
            // more leading backslashes is left as it is, so applying the rule twice changes
            // nothing.
            if (strSLDatabasePath.StartsWith("\\\\") == true && strSLDatabasePath.StartsWith("\\\\\\") == false)
            {
                strSLDatabasePath = "\\\\" + strSLDatabasePath;
            }

            return "Data Source=" + strSLDatabasePath;
        }

        public SLConnection()
        {
            _slConn = new SQLiteConnection();
        }

        public SLConnection(String strConnection)
        {
            _slConn = new SQLiteConnection(strConnection);
        }

        public void Dispose()
        {
            _slConn.Dispose();
        }

        public virtual String ConnectionString
        {
            get { return _slConn.ConnectionString; }
            set { _slConn.ConnectionString = value; }
        }

        public void Open()
        {
            _slConn.Open();
        }

        public void Close()
        {
            _slConn.Close();
        }

        /// <summary>
        /// The argument is used as a table name. Embedded double quotes are doubled, and null
        /// becomes an empty name. The connection must be open, and the result is a DataTable named
        /// "Fields" with one row per column.
        /// </summary>
        public DataTable GetSchema (String strCollectionName)
        {
            DataTable retVal = new DataTable("Fields");

            string strTableName = (strCollectionName ?? "").Replace("\"", "\"\"");

            using (SLCommand slCmd = new SLCommand("PRAGMA table_info(\"" + strTableName + "\")", this))
            {
                SLHelpers.FillDatatable(slCmd.GetPrivateObject(), retVal);
            }

/*
 * cid:  column order
 * name: field name
 * type: text datatype
 * notnull:  0 or 1
 * dflt_value: default value
 * pk: 1 if column is primary key
 */
            return retVal;
        }

        /// <summary>
        /// The returned wrapper holds the inner transaction. Commands join it through SLCommand's
        /// Transaction setter or constructor.
        /// </summary>
        public SLTransaction BeginTransaction()
        {
            SLTransaction retVal = new SLTransaction();
            retVal._slTransaction = _slConn.BeginTransaction();
            return retVal;
        }
    }
}
