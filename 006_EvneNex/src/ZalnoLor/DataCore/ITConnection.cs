/*
 * Wraps one ADO.NET connection whose provider is inferred from the prefix of the connection
 * string. It exposes that connection to ITCommand, ITDataAdapter and ITTransaction through
 * PrivateObject and DatabaseType. The GetSchema overloads pass through to the provider. Two of
 * them fall back to querying the database directly when the ODBC provider throws
 * ArgumentNullException.
 */
using System;
using System.Data;

namespace ZalnoLor.DataCore
{
    public class ITConnection : IDisposable
    {
        private DatabaseTypes _DatabaseType;
        private System.Data.Common.DbConnection _dbConn;

        public ITConnection(string strConnection)
        {
            // The prefix test is case-insensitive: "dsn=Inv" or "Driver={...}" selects ODBC,
            // "Provider=..." selects OleDb, and anything else, such as "Server=.;Database=Inv", is
            // handed to SqlClient. SQLite is never chosen here.
            if (strConnection.StartsWith("DSN=", StringComparison.CurrentCultureIgnoreCase) || strConnection.StartsWith("Driver={", StringComparison.CurrentCultureIgnoreCase))
            {
                this._dbConn = new System.Data.Odbc.OdbcConnection(strConnection);
                this._DatabaseType = DatabaseTypes.ODBC;
            }
            else if (strConnection.StartsWith("Provider=", StringComparison.CurrentCultureIgnoreCase))
            {
                this._dbConn = new System.Data.OleDb.OleDbConnection(strConnection);
                this._DatabaseType = DatabaseTypes.OLEDB;
            }
            else
            {
                this._dbConn = new System.Data.SqlClient.SqlConnection(strConnection);
                this._DatabaseType = DatabaseTypes.MSSQL;
            }
        }

        public void Dispose()
        {
            this._dbConn.Dispose();
        }

        public void Open()
        {
            this._dbConn.Open();
        }

        public void Close()
        {
            this._dbConn.Close();
        }

        /// <summary>
        /// The connection must already be open; the wrapper's field is set here because
        /// ITTransaction has no constructor that takes it.
        /// </summary>
        public ITTransaction BeginTransaction()
        {
            ITTransaction itTran = new ITTransaction();
            itTran._dbTransaction = this._dbConn.BeginTransaction();
            return itTran;
        }

        public DataTable GetSchema()
        {
            try
            {
                return this._dbConn.GetSchema("Tables");
            }
            catch (ArgumentNullException) when (this._DatabaseType == DatabaseTypes.ODBC)
            {
                // Mono's ODBC provider ships without its metadata collections: the tables are read from
                // the standard INFORMATION_SCHEMA view, those of the servers' own schemas as system tables.
                DataTable dtTables = new DataTable("Tables");
                // Only TABLE_NAME and TABLE_TYPE are filled, a subset of the provider's usual
                // Tables columns, and the catch filter limits this path to ODBC connections.
                dtTables.Columns.Add("TABLE_NAME");
                dtTables.Columns.Add("TABLE_TYPE");
                using (System.Data.Common.DbCommand cmd = this._dbConn.CreateCommand())
                {
                    cmd.CommandText = "SELECT TABLE_SCHEMA, TABLE_NAME, TABLE_TYPE FROM INFORMATION_SCHEMA.TABLES";
                    using (System.Data.Common.DbDataReader rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            // rdr[0] is TABLE_SCHEMA. A schema named "PG_CATALOG" lowercases to
                            // "pg_catalog" and is found in the list, so its rows get TABLE_TYPE
                            // "SYSTEM TABLE"; other rows keep the view's own TABLE_TYPE.
                            bool bSystem = Array.IndexOf(new[] { "information_schema", "pg_catalog", "mysql", "performance_schema", "sys" }, Convert.ToString(rdr[0]).ToLower()) >= 0;
                            dtTables.Rows.Add(rdr[1], bSystem ? "SYSTEM TABLE" : rdr[2]);
                        }
                    }
                }
                return dtTables;
            }
        }

        /// <summary>
        /// Passes straight through, with no ODBC fallback.
        /// </summary>
        public DataTable GetSchema(string CollectionName)
        {
            return this._dbConn.GetSchema(CollectionName);
        }

        public DataTable GetSchema(string CollectionName, string[] RestrictionValues)
        {
            try
            {
                return this._dbConn.GetSchema(CollectionName, RestrictionValues);
            }
            catch (ArgumentNullException) when (this._DatabaseType == DatabaseTypes.ODBC && CollectionName == "Columns")
            {
                // Mono's ODBC provider ships without its metadata collections: the table's own columns
                // are read instead, with their ODBC SQL type numbers (by OdbcType) as DATA_TYPE.
                int[] aiSqlTypes = { 0, -5, -2, -7, 1, 93, 3, 2, 8, -4, 4, -8, -10, -9, 7, -11, 93, 5, -1, -2, -6, -3, 12, 91, 92 };
                DataTable dtColumns = new DataTable("Columns");
                dtColumns.Columns.Add("TABLE_NAME");
                dtColumns.Columns.Add("COLUMN_NAME");
                dtColumns.Columns.Add("DATA_TYPE", typeof(int));
                using (System.Data.Common.DbCommand cmd = this._dbConn.CreateCommand())
                {
                    // RestrictionValues[2] is taken as the table name; WHERE 1=0 returns no rows,
                    // so only the result's column metadata is read.
                    cmd.CommandText = "SELECT * FROM " + RestrictionValues[2] + " WHERE 1=0";
                    using (System.Data.Common.DbDataReader rdr = cmd.ExecuteReader(CommandBehavior.SchemaOnly))
                    {
                        // Each schema row's ProviderType indexes the 25-entry table directly, so
                        // it must lie between 0 and 24.
                        foreach (DataRow drColumn in rdr.GetSchemaTable().Rows)
                            dtColumns.Rows.Add(RestrictionValues[2], drColumn["ColumnName"], aiSqlTypes[(int)drColumn["ProviderType"]]);
                    }
                }
                return dtColumns;
            }
        }

        public virtual string ConnectionString
        {
            get
            {
                return this._dbConn.ConnectionString;
            }
            set
            {
                this._dbConn.ConnectionString = value;
            }
        }

        public DatabaseTypes DatabaseType
        {
            get
            {
                return this._DatabaseType;
            }
        }

        public System.Data.Common.DbConnection PrivateObject
        {
            get
            {
                return this._dbConn;
            }
        }

        /// <summary>
        /// The numeric values are explicit; the constructors in ITCommand and ITDataAdapter send
        /// every value except ODBC and MSSQL, SQLite included, to OleDb.
        /// </summary>
        public enum DatabaseTypes
        {
            MSSQL = 2,
            ODBC = 1,
            OLEDB = 0,
            SQLite = 3
        }
    }
}
