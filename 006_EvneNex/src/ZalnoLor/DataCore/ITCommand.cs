/*
 * Wraps one ADO.NET command whose concrete class (ODBC, SqlClient or OleDb) is picked from a
 * database type, so callers can build and run SQL without naming a provider. The type comes either
 * from an explicit enum value or from an ITConnection. The ITConnection's provider connection and
 * optional ITTransaction are attached by casting their inner objects to the matching provider
 * classes. ExecuteReader hands back an ITDataReader around the provider reader. The nested
 * ITParameters routes each parameter call to the same provider's collection through PrivateObject.
 */
namespace ZalnoLor.DataCore
{
    using System;
    using System.Data;

    internal class ITCommand : IDisposable
    {
        /// <summary>
        /// Provider command chosen in the constructor; internal so ITParameters.SetValue can index
        /// its parameter collection directly.
        /// </summary>
        internal System.Data.Common.DbCommand _dbCommand;
        /// <summary>
        /// Drives every provider branch in ITParameters, so it must agree with the concrete class
        /// of _dbCommand.
        /// </summary>
        private ITConnection.DatabaseTypes _DatabaseType;
        public ITParameters Parameters;

        public ITCommand(ITConnection.DatabaseTypes eType)
        {
            this.Parameters = new ITParameters(this);
            this._DatabaseType = eType;
            // Any value other than ODBC or MSSQL, SQLite included, falls through to the OleDb
            // command.
            if (eType == ITConnection.DatabaseTypes.ODBC)
            {
                this._dbCommand = new System.Data.Odbc.OdbcCommand();
            }
            else if (eType == ITConnection.DatabaseTypes.MSSQL)
            {
                this._dbCommand = new System.Data.SqlClient.SqlCommand();
            }
            else
            {
                this._dbCommand = new System.Data.OleDb.OleDbCommand();
            }
            // The timeout is in seconds, so a command may run five minutes before the provider
            // aborts it; every constructor sets the same value.
            this._dbCommand.CommandTimeout = 300;
        }

        public ITCommand(ITConnection.DatabaseTypes eType, string strCommandText)
        {
            this.Parameters = new ITParameters(this);
            this._DatabaseType = eType;
            if (eType == ITConnection.DatabaseTypes.ODBC)
            {
                this._dbCommand = new System.Data.Odbc.OdbcCommand(strCommandText);
            }
            else if (eType == ITConnection.DatabaseTypes.MSSQL)
            {
                this._dbCommand = new System.Data.SqlClient.SqlCommand(strCommandText);
            }
            else
            {
                this._dbCommand = new System.Data.OleDb.OleDbCommand(strCommandText);
            }
            this._dbCommand.CommandTimeout = 300;
        }

        /// <summary>
        /// The connection is cast with as to the provider class matching its DatabaseType;
        /// ITConnection builds its inner connection from that same type, so the cast yields the
        /// connection rather than null.
        /// </summary>
        public ITCommand(string strCommandText, ITConnection itConn)
        {
            this.Parameters = new ITParameters(this);
            if (itConn.DatabaseType == ITConnection.DatabaseTypes.ODBC)
            {
                this._dbCommand = new System.Data.Odbc.OdbcCommand(strCommandText, itConn.PrivateObject as System.Data.Odbc.OdbcConnection);
                this._DatabaseType = ITConnection.DatabaseTypes.ODBC;
            }
            else if (itConn.DatabaseType == ITConnection.DatabaseTypes.MSSQL)
            {
                this._dbCommand = new System.Data.SqlClient.SqlCommand(strCommandText, itConn.PrivateObject as System.Data.SqlClient.SqlConnection);
                this._DatabaseType = ITConnection.DatabaseTypes.MSSQL;
            }
            else
            {
                this._dbCommand = new System.Data.OleDb.OleDbCommand(strCommandText, itConn.PrivateObject as System.Data.OleDb.OleDbConnection);
                this._DatabaseType = ITConnection.DatabaseTypes.OLEDB;
            }
            this._dbCommand.CommandTimeout = 300;
        }

        /// <summary>
        /// The transaction must have been begun on this same connection; its inner object is cast
        /// to the provider's transaction class in the same way as the connection.
        /// </summary>
        public ITCommand(string strCommandText, ITConnection itConn, ITTransaction itTrans)
        {
            this.Parameters = new ITParameters(this);
            if (itConn.DatabaseType == ITConnection.DatabaseTypes.ODBC)
            {
                this._dbCommand = new System.Data.Odbc.OdbcCommand(strCommandText, itConn.PrivateObject as System.Data.Odbc.OdbcConnection, itTrans.PrivateObject as System.Data.Odbc.OdbcTransaction);
                this._DatabaseType = ITConnection.DatabaseTypes.ODBC;
            }
            else if (itConn.DatabaseType == ITConnection.DatabaseTypes.MSSQL)
            {
                this._dbCommand = new System.Data.SqlClient.SqlCommand(strCommandText, itConn.PrivateObject as System.Data.SqlClient.SqlConnection, itTrans.PrivateObject as System.Data.SqlClient.SqlTransaction);
                this._DatabaseType = ITConnection.DatabaseTypes.MSSQL;
            }
            else
            {
                this._dbCommand = new System.Data.OleDb.OleDbCommand(strCommandText, itConn.PrivateObject as System.Data.OleDb.OleDbConnection, itTrans.PrivateObject as System.Data.OleDb.OleDbTransaction);
                this._DatabaseType = ITConnection.DatabaseTypes.OLEDB;
            }
            this._dbCommand.CommandTimeout = 300;
        }

        /// <summary>
        /// Disposes only the provider command; the connection and any transaction are disposed by
        /// their own wrappers.
        /// </summary>
        public void Dispose()
        {
            this._dbCommand.Dispose();
        }

        public virtual System.Data.Common.DbConnection Connection
        {
            get
            {
                return this._dbCommand.Connection;
            }
            set
            {
                this._dbCommand.Connection = value;
            }
        }

        public ITConnection.DatabaseTypes DatabaseType
        {
            get
            {
                return this._DatabaseType;
            }
        }

        public virtual string CommandText
        {
            get
            {
                return this._dbCommand.CommandText;
            }
            set
            {
                this._dbCommand.CommandText = value;
            }
        }

        /// <summary>
        /// Returns the first column of the first row, or null when the result has no rows.
        /// </summary>
        public object ExecuteScalar()
        {
            return this._dbCommand.ExecuteScalar();
        }

        /// <summary>
        /// The returned ITDataReader holds the open provider reader; disposing it closes that
        /// reader.
        /// </summary>
        public ITDataReader ExecuteReader()
        {
            return new ITDataReader { _dbDataReader = this._dbCommand.ExecuteReader() };
        }

        public int ExecuteNonQuery()
        {
            return this._dbCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Write-only; the ITTransaction passed in must already hold a transaction from
        /// ITConnection.BeginTransaction.
        /// </summary>
        public virtual ITTransaction Transaction
        {
            set
            {
                this._dbCommand.Transaction = value._dbTransaction;
            }
        }

        public System.Data.Common.DbCommand PrivateObject
        {
            get
            {
                return this._dbCommand;
            }
        }

        /// <summary>
        /// Parameter facade bound to its parent command; each call re-reads the parent's
        /// DatabaseType to choose the provider collection.
        /// </summary>
        public class ITParameters
        {
            public ITCommand itParentCmd;

            public ITParameters(ITCommand itParent)
            {
                this.itParentCmd = itParent;
            }

            /// <summary>
            /// Only two cases are distinguished: DbType.Binary maps to the provider's image or
            /// binary type, and every other DbType, such as Int32 or DateTime, is added as a
            /// Unicode string type (NVarChar or VarWChar).
            /// </summary>
            public void Add(string strParamName, System.Data.DbType dbType)
            {
                if (this.itParentCmd.DatabaseType == ITConnection.DatabaseTypes.ODBC)
                {
                    System.Data.Odbc.OdbcType type = System.Data.Odbc.OdbcType.NVarChar;
                    if (dbType == DbType.Binary)
                    {
                        type = System.Data.Odbc.OdbcType.Image;
                    }
                    // This is null only if the command class disagrees with DatabaseType; in that
                    // case the parameter is skipped without an error.
                    System.Data.Odbc.OdbcCommand cmd = this.itParentCmd.PrivateObject as System.Data.Odbc.OdbcCommand;
                    if (cmd != null)
                    {
                        cmd.Parameters.Add(strParamName, type);
                    }
                }
                else if (this.itParentCmd.DatabaseType == ITConnection.DatabaseTypes.MSSQL)
                {
                    SqlDbType sqlType = SqlDbType.NVarChar;
                    if (dbType == DbType.Binary)
                    {
                        sqlType = SqlDbType.Image;
                    }
                    System.Data.SqlClient.SqlCommand sqlCmd = this.itParentCmd.PrivateObject as System.Data.SqlClient.SqlCommand;
                    if (sqlCmd != null)
                    {
                        sqlCmd.Parameters.Add(strParamName, sqlType);
                    }
                }
                else
                {
                    System.Data.OleDb.OleDbType oleDbType = System.Data.OleDb.OleDbType.VarWChar;
                    if (dbType == DbType.Binary)
                    {
                        oleDbType = System.Data.OleDb.OleDbType.Binary;
                    }
                    System.Data.OleDb.OleDbCommand oleDbCmd = this.itParentCmd.PrivateObject as System.Data.OleDb.OleDbCommand;
                    if (oleDbCmd != null)
                    {
                        oleDbCmd.Parameters.Add(strParamName, oleDbType);
                    }
                }
            }

            /// <summary>
            /// The provider infers each parameter's type from oValue instead of using the fixed
            /// mapping that Add applies. ODBC and OleDb bind parameters by position, so for them
            /// the calls must follow the placeholder order in CommandText.
            /// </summary>
            public void AddWithValue(string strParamName, object oValue)
            {
                if (this.itParentCmd.DatabaseType == ITConnection.DatabaseTypes.ODBC)
                {
                    System.Data.Odbc.OdbcCommand cmd = this.itParentCmd.PrivateObject as System.Data.Odbc.OdbcCommand;
                    if (cmd != null)
                    {
                        cmd.Parameters.AddWithValue(strParamName, oValue);
                    }
                }
                else if (this.itParentCmd.DatabaseType == ITConnection.DatabaseTypes.MSSQL)
                {
                    System.Data.SqlClient.SqlCommand sqlCmd = this.itParentCmd.PrivateObject as System.Data.SqlClient.SqlCommand;
                    if (sqlCmd != null)
                    {
                        sqlCmd.Parameters.AddWithValue(strParamName, oValue);
                    }
                }
                else
                {
                    System.Data.OleDb.OleDbCommand oleDbCmd = this.itParentCmd.PrivateObject as System.Data.OleDb.OleDbCommand;
                    if (oleDbCmd != null)
                    {
                        oleDbCmd.Parameters.AddWithValue(strParamName, oValue);
                    }
                }
            }

            /// <summary>
            /// The named parameter must already exist through Add or AddWithValue; this overload
            /// only replaces its Value.
            /// </summary>
            public void SetValue(string strParamName, object oValue)
            {
                this.itParentCmd._dbCommand.Parameters[strParamName].Value = oValue;
            }

            /// <summary>
            /// Index is zero-based in the order parameters were added; for example, the third Add
            /// is index 2.
            /// </summary>
            public void SetValue(int Index, object oValue)
            {
                this.itParentCmd._dbCommand.Parameters[Index].Value = oValue;
            }
        }
    }
}
