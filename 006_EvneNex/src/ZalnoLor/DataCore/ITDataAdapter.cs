/*
 * Wraps one ADO.NET data adapter for the ODBC, SqlClient or OleDb provider, chosen from an
 * explicit database type or from an ITConnection, so DataTables can be filled and written back
 * without naming a provider.
 */
namespace ZalnoLor.DataCore
{
    using System;
    using System.Data;

    internal class ITDataAdapter : IDisposable
    {
        internal System.Data.Common.DbDataAdapter _dbDA;

        public ITDataAdapter(ITConnection.DatabaseTypes eType)
        {
            // Any type other than ODBC or MSSQL, SQLite included, gets the OleDb adapter.
            if (eType == ITConnection.DatabaseTypes.ODBC)
            {
                this._dbDA = new System.Data.Odbc.OdbcDataAdapter();
            }
            else if (eType == ITConnection.DatabaseTypes.MSSQL)
            {
                this._dbDA = new System.Data.SqlClient.SqlDataAdapter();
            }
            else
            {
                this._dbDA = new System.Data.OleDb.OleDbDataAdapter();
            }
        }

        /// <summary>
        /// eType must match the command's provider; otherwise the as cast yields null and the
        /// adapter has no select command.
        /// </summary>
        public ITDataAdapter(ITConnection.DatabaseTypes eType, ITCommand itCmd)
        {
            if (eType == ITConnection.DatabaseTypes.ODBC)
            {
                this._dbDA = new System.Data.Odbc.OdbcDataAdapter(itCmd.PrivateObject as System.Data.Odbc.OdbcCommand);
            }
            else if (eType == ITConnection.DatabaseTypes.MSSQL)
            {
                this._dbDA = new System.Data.SqlClient.SqlDataAdapter(itCmd.PrivateObject as System.Data.SqlClient.SqlCommand);
            }
            else
            {
                this._dbDA = new System.Data.OleDb.OleDbDataAdapter(itCmd.PrivateObject as System.Data.OleDb.OleDbCommand);
            }
        }

        /// <summary>
        /// The adapter builds its own select command from strSQL on the wrapped connection.
        /// </summary>
        public ITDataAdapter(string strSQL, ITConnection itConn)
        {
            if (itConn.DatabaseType == ITConnection.DatabaseTypes.ODBC)
            {
                this._dbDA = new System.Data.Odbc.OdbcDataAdapter(strSQL, itConn.PrivateObject as System.Data.Odbc.OdbcConnection);
            }
            else if (itConn.DatabaseType == ITConnection.DatabaseTypes.MSSQL)
            {
                this._dbDA = new System.Data.SqlClient.SqlDataAdapter(strSQL, itConn.PrivateObject as System.Data.SqlClient.SqlConnection);
            }
            else
            {
                this._dbDA = new System.Data.OleDb.OleDbDataAdapter(strSQL, itConn.PrivateObject as System.Data.OleDb.OleDbConnection);
            }
        }

        public void Dispose()
        {
            this._dbDA.Dispose();
        }

        /// <summary>
        /// Returns the number of rows added or refreshed; if the connection is closed, the adapter
        /// opens it and closes it again afterwards.
        /// </summary>
        public int Fill(DataTable dt)
        {
            return this._dbDA.Fill(dt);
        }

        /// <summary>
        /// Writes rows back according to their RowState through the adapter's insert, update and
        /// delete commands; this class sets none of them, so they must be supplied through
        /// PrivateObject.
        /// </summary>
        public int Update(DataTable dtUpdate)
        {
            return this._dbDA.Update(dtUpdate);
        }

        public System.Data.Common.DbDataAdapter PrivateObject
        {
            get
            {
                return this._dbDA;
            }
        }
    }
}
