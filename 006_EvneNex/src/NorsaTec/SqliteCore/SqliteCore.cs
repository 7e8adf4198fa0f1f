/*
 * Thin wrappers over System.Data.SQLite types, so that the import code works with SLConnection,
 * SLCommand, SLTransaction, SLDataReader and SLDataAdapter rather than the library classes
 * directly. Each wrapper keeps the library object in an internal field, and the wrappers read one
 * another's fields to wire things together. For example, an SLCommand built with a connection and
 * a transaction hands their inner objects to the inner command. Disposing a wrapper disposes the
 * object it holds. SLHelpers copies the result of any DbCommand into a DataTable.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;

namespace NorsaTec.SqliteCore
{
    internal class SLConnection : IDisposable
    {
#region Private Members
        internal SQLiteConnection _slConn;
#endregion
#region Public Constructors
        /// <summary>
        /// A path that starts with exactly two backslashes gets two more in front. For example,
        /// \\srv\share\a.dbval becomes \\\\srv\share\a.dbval. A path that already starts with three
        /// or more backslashes, or with none, is left as it is.
        /// </summary>
        public static string CreateDBConnectionString( string strSLDatabasePath )
        {
            if ( strSLDatabasePath.StartsWith("\\\\") && !strSLDatabasePath.StartsWith("\\\\\\") )
                strSLDatabasePath = "\\\\" + strSLDatabasePath;

            return   "Data Source=" + strSLDatabasePath;
        }

        public SLConnection()
        {
            _slConn = new System.Data.SQLite.SQLiteConnection();
        }

        public SLConnection(string strConnection)
        {
            _slConn = new System.Data.SQLite.SQLiteConnection(strConnection);
        }
#endregion

#region Properties
        public virtual string ConnectionString
        {
            get
            {
                 return   _slConn.ConnectionString;
            }
            set
            {
                 _slConn.ConnectionString = value;
			}
        }
#endregion

#region Public Functions
        public void Open()
        {
            _slConn.Open();
        }

        public void Dispose()
        {
            _slConn.Dispose();
        }

        public void Close()
        {
            _slConn.Close();
        }

        public DataTable GetSchema(string strCollectionName)
        {
			DataTable	dataTable = new DataTable("Fields");
			using (SLCommand cmd = new SLCommand("PRAGMA table_info([" + (strCollectionName ?? "").Replace("]", "]]") + "])", this ))
				SLHelpers.FillDatatable(cmd.GetPrivateObject(), dataTable);

			return dataTable;
        }

        /// <summary>
        /// The returned wrapper holds the library transaction. Commands take part in it only when
        /// it is passed to the SLCommand constructor or set through the Transaction property.
        /// </summary>
        public SLTransaction BeginTransaction()
        {
            SLTransaction   slTransaction = new SLTransaction();
            slTransaction._slTransaction = _slConn.BeginTransaction();
            return  slTransaction;
        }
#endregion

    }

    internal class SLCommand : IDisposable
    {
#region Public Classes
        /// <summary>
        /// Works directly on the parameter collection of the parent command and keeps no state of
        /// its own. The index used by SetValue(int) is therefore the order in which parameters were
        /// added.
        /// </summary>
        public class SLParameters
        {
            public SLCommand slParentCmd;

            public SLParameters( SLCommand slParent )
            {
                slParentCmd = slParent;
            }

            public void AddWithValue( string  strParamName, object oValue)
            {
                slParentCmd._slCommand.Parameters.AddWithValue( strParamName, oValue );
            }

            public void Add( string  strParamName, DbType dbType )
            {
                slParentCmd._slCommand.Parameters.Add( strParamName, dbType );
            }

			public void SetValue( string strParamName, object oValue )
			{
                slParentCmd._slCommand.Parameters[ strParamName ].Value = oValue;
			}

			public void SetValue( int Index, object oValue )
			{
                slParentCmd._slCommand.Parameters[ Index ].Value = oValue;
			}
        };
#endregion

#region Private Members
        internal SQLiteCommand _slCommand;
#endregion

#region Public Members
        public  SLParameters Parameters;
#endregion

#region Public Functions
        /// <summary>
        /// Exposes the inner SQLiteCommand as a DbCommand, so helpers such as
        /// SLHelpers.FillDatatable can run it.
        /// </summary>
        public DbCommand GetPrivateObject()
        {
            return _slCommand;
        }    
#endregion

#region Public Constructors
        public SLCommand()
        {
            Parameters = new SLParameters( this );
            _slCommand = new System.Data.SQLite.SQLiteCommand();
        }

        public SLCommand( string strCommandText )
        {
            Parameters = new SLParameters( this );
            _slCommand = new System.Data.SQLite.SQLiteCommand( strCommandText );
        }

        public SLCommand( string strCommandText, SLConnection slConn )
        {
            Parameters = new SLParameters( this );
            _slCommand = new System.Data.SQLite.SQLiteCommand( strCommandText, slConn._slConn );
        }

        public SLCommand( string strCommandText, SLConnection slConn, SLTransaction slTrans )
        {
            Parameters = new SLParameters( this );
            _slCommand = new System.Data.SQLite.SQLiteCommand( strCommandText, slConn._slConn, slTrans._slTransaction );
        }

        public void Dispose()
        {
            _slCommand.Dispose();
        }
#endregion

#region Properties
        /// <summary>
        /// These properties can only be set. Setting one passes the inner connection or transaction
        /// object to the wrapped command.
        /// </summary>
        public virtual SLConnection Connection 
        {
            set 
            {
                _slCommand.Connection = value._slConn;
            }
        }

        public virtual SLTransaction Transaction
        {
            set 
            {
                _slCommand.Transaction = value._slTransaction;
            }
        }

        public virtual string CommandText
        {
            get
            {
                 return   _slCommand.CommandText;
            }
            set
            {
                 _slCommand.CommandText = value;
			}   
        }        
#endregion

#region Functions
        public Object ExecuteScalar()
        {
            return _slCommand.ExecuteScalar();
        }

        public SLDataReader ExecuteReader()
        {
            SLDataReader slReader = new SLDataReader();
            slReader._slDataReader = _slCommand.ExecuteReader();
            return  slReader;
        }

        public int ExecuteNonQuery() {            
            return _slCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Returns false when the message contains "no such table", "no such column", "unrecognized
        /// token" or "syntax error", ignoring case, and true otherwise. For example, "SQL logic
        /// error: no such table: x" gives false.
        /// </summary>
        public static bool FilterExceptionsToLog(Exception ex)
        {
            bool bRet = true;
            if ( bRet )      bRet = ex.Message.IndexOf("no such table", 0, StringComparison.CurrentCultureIgnoreCase) < 0;
            if ( bRet )      bRet = ex.Message.IndexOf("no such column", 0, StringComparison.CurrentCultureIgnoreCase) < 0;
            if ( bRet )      bRet = ex.Message.IndexOf("unrecognized token", 0, StringComparison.CurrentCultureIgnoreCase) < 0;
            if ( bRet )      bRet = ex.Message.IndexOf("syntax error", 0, StringComparison.CurrentCultureIgnoreCase) < 0;
            return bRet;
        }

#endregion
    }

    internal class SLDataAdapter : IDisposable
    {
#region Private Members
        internal SQLiteDataAdapter _slDA;
#endregion
#region Public Constructors   	
		public SLDataAdapter()
		{
			_slDA = new SQLiteDataAdapter( );
		}
        public SLDataAdapter( SLCommand slCmd )
        {
			_slDA = new SQLiteDataAdapter( slCmd._slCommand );
        }

        public SLDataAdapter( string strSQL, SLConnection slConn )
        {
			_slDA = new SQLiteDataAdapter( strSQL, slConn._slConn );
        }
#endregion

#region Public Functions
        public void Dispose()
        {
            _slDA.Dispose();
        }
        public DbDataAdapter GetPrivateObject()
        {
            return _slDA;
        }    
        public int Fill( DataTable dt)
        {
            return _slDA.Fill(dt);
        }
        public int Update( DataTable dtUpdate )
        {
            return _slDA.Update( dtUpdate );
        }
#endregion

    }

    /// <summary>
    /// Creating the builder attaches it to the adapter's inner SQLiteDataAdapter. The adapter can
    /// then generate the insert, update and delete commands that Update needs.
    /// </summary>
    internal class SLCommandBuilder 
    {
#region Private Members
        internal SQLiteCommandBuilder _slCommandBuilder;

#endregion
#region Public Functions	

		public SLCommandBuilder( SLDataAdapter slAdap )
		{
            _slCommandBuilder = new SQLiteCommandBuilder( slAdap._slDA );
		}
#endregion
    }

    internal class SLTransaction : IDisposable
    {
#region Private Members
        internal SQLiteTransaction _slTransaction;
#endregion


#region Public Functions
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
#endregion
    }

    /// <summary>
    /// The constructor leaves the inner reader unset. Only SLCommand.ExecuteReader assigns it, so
    /// the members can be used only on readers obtained that way.
    /// </summary>
    internal class SLDataReader : IDisposable
    {
#region Private Members
        internal SQLiteDataReader _slDataReader;
#endregion
#region Public Constructors
        public SLDataReader()
        {
            
        }
        public object this[string strFieldName]
        {
            get
            {
                return _slDataReader[strFieldName];
            }
        }
        public object this[int Index]
        {
            get
            {
                return _slDataReader[Index];
            }
        }
        public int FieldCount
        {
            get
            {
                return _slDataReader.FieldCount;
            }
        }
#endregion

#region Public Functions
        public void Dispose()
        {
            _slDataReader.Dispose();
        }

        public IDataReader GetPrivateObject()
        {
            return _slDataReader;
        }

        public bool Read()
        {
            return _slDataReader.Read();
        }

        public void Close()
        {
            _slDataReader.Close();
        }

        public string  GetName( int Index )
        {
            return _slDataReader.GetName( Index );
        }

		public System.Collections.Specialized.NameValueCollection  GetValues()
		{
			return _slDataReader.GetValues();
		}
		
		public DataTable GetSchemaTable()
        {
            return _slDataReader.GetSchemaTable();
        }
#endregion

    }

    public class SLHelpers
    {
        /// <summary>
        /// Adds one column for each result field, using its name and type, so dt must not already
        /// hold columns with those names. It then copies every row. A result with no rows leaves dt
        /// with columns only.
        /// </summary>
        public static void FillDatatable(DbCommand command, DataTable dt)
        {
            using (var reader = command.ExecuteReader())
            {
                var columns = reader.FieldCount;
                for (int i = 0; i < columns; i++)
                    dt.Columns.Add(reader.GetName(i), reader.GetFieldType(i));
                // BeginLoadData suspends notifications and constraint checks until EndLoadData,
                // which speeds up bulk loading.
                dt.BeginLoadData();
                var values = new object[columns];
                while (reader.Read())
                {
                    for (int i = 0; i < columns; i++)
                        values[i] = reader[i];
                    // Rows.Add copies the array's values into a new row, so the same buffer can be
                    // reused for every row.
                    dt.Rows.Add(values);
                }
                dt.EndLoadData();
            }

        }        
    }
}
