/*
 * Wraps a System.Data.SQLite command so callers use SL types only. Each member forwards to the
 * inner SQLiteCommand, taking the inner objects from SLConnection and SLTransaction. The nested
 * SLParameters sends parameter calls to its parent's inner command, so typed parameters can be
 * added once and given values by name or position before each run. GetPrivateObject exposes the
 * inner command for code that needs the ADO.NET base type, such as SLHelpers.FillDatatable.
 */
using System;
using System.Data.SQLite;
using System.Data;

namespace NorsaTec.SqliteCore
{
    class SLCommand : IDisposable
    {
        internal SQLiteCommand _slCommand;

        /// <summary>
        /// Stores only its parent, so it always works on the parent's current inner command.
        /// </summary>
        public class SLParameters
        {
            public SLCommand slParentCmd;

            public SLParameters (SLCommand slParent)
            {
                this.slParentCmd = slParent;
            }

            public void AddWithValue (String strParamName, object oValue)
            {
                slParentCmd._slCommand.Parameters.AddWithValue(strParamName, oValue);
            }

            public void Add(String strParamName, DbType dbType)
            {
                slParentCmd._slCommand.Parameters.Add(strParamName, dbType);
            }

            public void SetValue(String strParamName, object oValue)
            {
                slParentCmd._slCommand.Parameters[strParamName].Value = oValue;
            }

            /// <summary>
            /// The index follows the order of Add calls, so AddInsertQueryParameters lets field i
            /// be set with SetValue(i, value).
            /// </summary>
            public void SetValue(int Index, object oValue)
            {
                slParentCmd._slCommand.Parameters[Index].Value = oValue;
            }
        }

        public SLParameters Parameters;

        public SLCommand()
        {
            Parameters = new SLParameters(this);
            _slCommand = new SQLiteCommand();
        }

        public SLCommand(String strCommandText)
        {
            Parameters = new SLParameters(this);
            _slCommand = new SQLiteCommand(strCommandText);
        }

        public SLCommand(String strCommandText, SLConnection slConn)
        {
            Parameters = new SLParameters(this);
            _slCommand = new SQLiteCommand(strCommandText, slConn._slConn);
        }
        
        public SLCommand(String strCommandText, SLConnection slConn, SLTransaction slTrans)
        {
            Parameters = new SLParameters(this);
            _slCommand = new SQLiteCommand(strCommandText, slConn._slConn, slTrans._slTransaction);
        }
        public void Dispose()
        {
            _slCommand.Dispose();
        }

        /// <summary>
        /// Setter only: it passes the inner connection of the given wrapper, and a null wrapper
        /// throws.
        /// </summary>
        public virtual SLConnection Connection
        {
            set { _slCommand.Connection = value._slConn; }
        }

        public virtual SLTransaction Transaction
        {
            set { _slCommand.Transaction = value._slTransaction; }
        }

        public virtual String CommandText
        {
            get { return _slCommand.CommandText; }
            set { _slCommand.CommandText = value; }
        }

        public System.Data.Common.DbCommand GetPrivateObject()
        {
            return _slCommand;
        }

        public object ExecuteScalar()
        {
            return _slCommand.ExecuteScalar();
        }

        /// <summary>
        /// The returned wrapper owns the inner reader, and disposing it disposes that reader.
        /// </summary>
        public SLDataReader ExecuteReader()
        {
            SLDataReader retVal = new SLDataReader();
            retVal._slDataReader = _slCommand.ExecuteReader();
            return retVal;
        }

        public Int32 ExecuteNonQuery()
        {
            return _slCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Returns true unless the message contains, ignoring case, "no such table", "no such
        /// column", "unrecognized token" or "syntax error". These are SQLite's texts for missing
        /// tables or columns and malformed SQL. For example, "SQL logic error: no such table:
        /// parts" gives false.
        /// </summary>
        public static bool FilterExceptionsToLog(Exception ex)
        {
            bool bFilterResult = true;

            if (bFilterResult == true)
            {
                if (ex.Message.IndexOf("no such table", 0, StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    bFilterResult = false;
                }
            }

            if (bFilterResult == true)
            {
                if (ex.Message.IndexOf("no such column", 0, StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    bFilterResult = false;
                }
            }

            if (bFilterResult == true)
            {
                if (ex.Message.IndexOf("unrecognized token", 0, StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    bFilterResult = false;
                }
            }

            if (bFilterResult == true)
            {
                if (ex.Message.IndexOf("syntax error", 0, StringComparison.InvariantCultureIgnoreCase) >= 0)
                {
                    bFilterResult = false;
                }
            }

            return bFilterResult;
        }

    }

}
