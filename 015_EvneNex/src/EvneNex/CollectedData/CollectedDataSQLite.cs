using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.IO;
using EvneNex;
using EvneNex.ValidationFiles;
using EvneNex.Elements;
using NorsaTec;
using NorsaTec.ITHardwareBase;
using NorsaTec.SqliteCore;
using TalnoVik;
using System.Windows.Forms;
using EvneNex.CollectedData;


namespace EvneNex.CollectedData
{
    /// <summary>
    /// One instance keeps the pending record and the cached INSERT between calls, so all
    /// record-building calls for a program should go through the same instance.
    /// </summary>
    public class CollectedDataSQLite
    {
		/// <summary>
		/// Folder of the current record; together with _strProgramName it decides whether the
		/// cached INSERT in _strInsertQuery still fits the target table.
		/// </summary>
		private string _strITBXPath = null;
		/// <summary>
		/// Cached INSERT built from the field names present when it was made; null forces
		/// FinishCollectedDataRecord to re-check the table schema and rebuild it. Later records
		/// bind their values by their own field names, so they have to supply the same field set
		/// for the cached statement's parameters to be filled.
		/// </summary>
		private string _strInsertQuery = null;

		/// <summary>
		/// Builds the database path by joining the folder with the program name and the ".itcdb"
		/// extension, e.g. "Inventory" in "C:\data" gives "C:\data\Inventory.itcdb".
		/// </summary>
		public static string GetCollectedDataFileName(string strProgramName, string strITBPath)
		{
			return(Path.Combine(strITBPath, strProgramName + ".itcdb"));
		}

		/// <summary>
		/// Pending field name to value pairs of the record being built; their insertion order
		/// becomes the column order in CREATE TABLE and in the INSERT.
		/// </summary>
		private ZOrderedDictionary _listData = new ZOrderedDictionary();
		/// <summary>
		/// Starts empty, so the first StartCollectedDataRecord call with any other name counts as a
		/// change and drops the cached INSERT.
		/// </summary>
		private string _strProgramName = "";									

		public CollectedDataSQLite()
		{
		}

		/// <summary>
		/// The clone file name has no program part, so every program sharing the folder shares one
		/// clone file, and each new clone replaces the previous one.
		/// </summary>
		public static string GetCloneDataFileName(string strITBPath)
		{
			return(Path.Combine(strITBPath, "~TempSendCollect.itcdb"));
		}

		/// <summary>
		/// Column names are spliced into SQL between square brackets, so a name containing ']'
		/// would end the quoted identifier early; such names and null are rejected with
		/// ArgumentException, which the calling methods catch and log. Any other name is returned
		/// unchanged.
		/// </summary>
		private static string CheckedIdentifier(string strName)
		{
			if (strName == null || strName.IndexOf(']') >= 0)
			{
				throw new ArgumentException("Invalid column name: " + strName);
			}
			return strName;
		}

		/// <summary>
		/// Maps every character that is not a letter or digit to '_' so a column name can serve as
		/// a SQL parameter name, e.g. "Serial No." becomes "Serial_No_". Distinct column names can
		/// collapse to the same parameter name, e.g. "A B" and "A-B" both give "A_B". A null name
		/// throws at the Length read.
		/// </summary>
		private static string ParameterName(string strName)
		{
			StringBuilder strBld = new StringBuilder(strName.Length);
			foreach (char c in strName)
			{
				strBld.Append(char.IsLetterOrDigit(c) ? c : '_');
			}
			return strBld.ToString();
		}

		/// <summary>
		/// Sets the target program and folder, empties the pending fields, and drops the cached
		/// INSERT when the program or folder differs from the previous one. Nothing touches
		/// the file until FinishCollectedDataRecord runs.
		/// </summary>
		public void StartCollectedDataRecord(string strProgramName, string strITBPath)
		{
			try
			{
				// The comparison runs before the fields are overwritten, so repeated records for
				// the same program and folder keep the cached INSERT and skip the schema checks in
				// FinishCollectedDataRecord.
				if (_strProgramName != strProgramName || _strITBXPath != strITBPath)
				{
					_strInsertQuery = null;
				}
				_strProgramName = strProgramName;
				_strITBXPath = strITBPath;
				// Fields left over from an earlier record that failed to finish are discarded
				// here.
				_listData.Clear();
			}
			catch(Exception ex)
			{
				// Failures are only logged; the caller gets no signal.
				ErrorLogging.LogExceptionToFileOnly(ex);
			}
		}

		/// <summary>
		/// Queues one field for the pending record; nothing is written until
		/// FinishCollectedDataRecord. The order of calls fixes the column order of a newly created
		/// table and of the INSERT.
		/// </summary>
		public void AddFieldToCollectedDataRecord(string strField, string strValue)
		{
			if(_listData != null)
			{
				_listData.Add(strField, strValue);
			}
		}

		/// <summary>
		/// Writes the pending record and returns true when every database step succeeded. With
		/// bInitializeOnly true it only makes sure the table and its columns exist and rebuilds the
		/// cached INSERT, inserting nothing. The pending fields are cleared only after success, and
		/// the hardware notification is sent whether or not the write worked.
		/// </summary>
		public bool FinishCollectedDataRecord(bool bInitializeOnly)
		{
			bool bResults = false;
			try
			{
				// All paths and the table name derive from the values saved by
				// StartCollectedDataRecord, so that call has to come first.
				string strDbName = CollectedDataSQLite.GetCollectedDataFileName(_strProgramName, _strITBXPath);
				string strConn = SLConnection.CreateDBConnectionString(strDbName);
				string strTable = _strProgramName + ".itc";
				// Without the file there is no table for the cached INSERT to target, so it is
				// dropped to force the schema steps below.
				if(File.Exists(strDbName) == false)
				{
					_strInsertQuery = null;
				}

				if(bInitializeOnly == true)
				{
					// clear the insert query, so the function will reevaluate in table
					_strInsertQuery = null;
				}

				using(SLConnection conn = new SLConnection(strConn))
				{
					conn.Open();

					// Schema inspection, column additions and statement building happen only when
					// no cached INSERT exists; otherwise the method goes straight to the insert.
					if (_strInsertQuery == null)
					{
						// check if table exists
						int iTableCount = 0;
						// The table name is bound as a parameter here because it is compared as a
						// value against sqlite_master, not used as an identifier.
						using(SLCommand cmdAlter = new SLCommand("SELECT count(name) FROM sqlite_master WHERE type='table' AND name=@TableName;", conn))
						{
							cmdAlter.Parameters.AddWithValue("@TableName", strTable);
							iTableCount = GlobalHelpers.SafeInt(cmdAlter.ExecuteScalar());
						}
						if (iTableCount > 0)
						{
							// check if fields are there for existing table
							DataTable schema = conn.GetSchema(strTable);
							// Case-insensitive keys match SQLite's case-insensitive column names,
							// so a field "serial" finds an existing "Serial" column and no
							// duplicate column is attempted.
							Dictionary<string, int> TableColumn = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
							foreach (DataRow var in schema.Rows)
							{ 
								TableColumn.Add(GlobalHelpers.SafeString(var["name"]), 0);
							}

							// Only missing columns are added, as nullable TEXT with NOCASE
							// collation; existing columns are kept, and rows inserted before the
							// addition read NULL for the new column.
							for (int iField = 0; iField < _listData.Count; iField++)
							{
								if (TableColumn.ContainsKey(_listData.GetKeyAt(iField).ToString()) == false)
								{
									using(SLCommand cmdAlter = new SLCommand("ALTER TABLE [" + strTable + "] ADD COLUMN [" + CheckedIdentifier(_listData.GetKeyAt(iField).ToString()) + "] TEXT NULL COLLATE NOCASE", conn))
									{
										cmdAlter.ExecuteNonQuery();
									}
								}
							}
						}
						else
						{
							// A new table gets an autoincrement UID, the two upload flag columns,
							// and one TEXT NOCASE column per pending field with an empty-string
							// default. For fields Serial and Qty of program P this yields CREATE
							// TABLE [P.itc] ([UID] ..., [ToBeSent] integer NULL, [SentToServer]
							// integer NULL, [Serial] TEXT ..., [Qty] TEXT ...).
							StringBuilder strBldQuery = new StringBuilder(256);
							strBldQuery.Append("CREATE TABLE [");
							strBldQuery.Append(strTable);
							strBldQuery.Append("] ([UID] integer PRIMARY KEY AUTOINCREMENT NOT NULL, ");
							strBldQuery.Append(" [ToBeSent] integer NULL, ");
							strBldQuery.Append(" [SentToServer] integer NULL, ");
							for (int iField = 0; iField < _listData.Count; iField++)
							{
								if (iField > 0)
								{
									strBldQuery.Append(", ");
								}
								strBldQuery.Append("[");
								strBldQuery.Append(CheckedIdentifier(_listData.GetKeyAt(iField).ToString()));
								strBldQuery.Append("] TEXT NULL COLLATE NOCASE DEFAULT '' ");
							}
							strBldQuery.Append(")");
							using(SLCommand cmdAlter = new SLCommand(strBldQuery.ToString(), conn))
							{
								cmdAlter.ExecuteNonQuery();
							}
						}

						// Every inserted row starts with both flags at 0, meaning not flagged for
						// sending and not yet sent. For fields Serial and Qty the statement is
						// INSERT INTO [P.itc] (ToBeSent, SentToServer, [Serial], [Qty]) VALUES (0,
						// 0, @Serial, @Qty).
						StringBuilder strBldQuery2 = new StringBuilder(256);
						strBldQuery2.Append("INSERT INTO [");
						strBldQuery2.Append(strTable);
						strBldQuery2.Append("] (ToBeSent, SentToServer");
						for (int iField = 0; iField < _listData.Count; iField++)
						{
							strBldQuery2.Append(", ");
							strBldQuery2.Append("[");
							strBldQuery2.Append(CheckedIdentifier(_listData.GetKeyAt(iField).ToString()));
							strBldQuery2.Append("]");
						}
						strBldQuery2.Append(")");
						strBldQuery2.Append(" VALUES (0, 0");
						for (int iField = 0; iField < _listData.Count; iField++)
						{
							strBldQuery2.Append(", ");
							strBldQuery2.Append("@");
							strBldQuery2.Append(ParameterName(_listData.GetKeyAt(iField).ToString()));
						}
						strBldQuery2.Append(")");

						// store this ready insert statement
						_strInsertQuery = strBldQuery2.ToString();
					}

					// Values are bound at insert time from the current pending fields, one
					// parameter per field, named through ParameterName exactly as in the statement
					// text.
					if(bInitializeOnly == false)
					{
						// insert
						using(SLCommand cmdInsert = new SLCommand(_strInsertQuery, conn))
						{
							for (int iField = 0; iField < _listData.Count; iField++)
							{
								cmdInsert.Parameters.AddWithValue(ParameterName(_listData.GetKeyAt(iField).ToString()), _listData.GetAt(iField));
							}
							cmdInsert.ExecuteNonQuery();
						}
					}

					bResults = true;
				}
				// Reached only when no step threw, so after a failure the fields stay pending
				// until the next StartCollectedDataRecord clears them.
				_listData.Clear();
			}
			catch(Exception ex)
			{
				ErrorLogging.LogExceptionToFileOnly(ex);
			}

			// notify global hardware, about collected data
			if(ITHardwareBase.GlobalHardware != null)
			{
				ITHardwareBase.GlobalHardware.CollectedDataUpdated();
			}

			return(bResults);
		}

		/// <summary>
		/// Tries to delete the whole database file first; if that throws, for example because the
		/// file is in use, it falls back to dropping the program's table. Returns true when either
		/// step succeeds; a missing file counts as success in the first step. Both failure paths
		/// are swallowed without logging.
		/// </summary>
		public bool DeleteCollectedFile(string strProgramName, string strITBPath)
		{
			bool bResults = false;

			// try to delete file
			try
			{
				string strDbName = GetCollectedDataFileName(strProgramName, strITBPath);
				if(File.Exists(strDbName))
				{
					File.Delete(strDbName);
				}
				// The file is gone, so a cached INSERT would target a table that has to be
				// recreated.
				_strInsertQuery = null; // clear the insert query, so the function will reevaluate in table
				bResults = true;
			}
			catch
			{
			}

			// file cannot be deleted
			if(bResults == false)
			{
				// delete all records
				try
				{
					string strDbName = GetCollectedDataFileName(strProgramName, strITBPath);
					string strConn = SLConnection.CreateDBConnectionString(strDbName);
					string strTable = strProgramName + ".itc";
					if(File.Exists(strDbName) == false)
					{
						_strInsertQuery = null;
					}
					using(SLConnection conn = new SLConnection(strConn))
					{
						conn.Open();
						// Removes the table together with its schema, so the next
						// FinishCollectedDataRecord recreates it from whatever fields that record
						// has.
						using(SLCommand cmdInsert = new SLCommand("DROP TABLE [" + strTable + "]", conn))
						{
							cmdInsert.ExecuteNonQuery();
							_strInsertQuery = null;
							bResults = true;
						}
					}
				}
				catch
				{
				}
			}

			// notify global hardware, about collected data
			if(ITHardwareBase.GlobalHardware != null)
			{
				ITHardwareBase.GlobalHardware.CollectedDataUpdated();
			}

			return(bResults);
		}
        
        /// <summary>
        /// Convenience overload that sends the hardware notification.
        /// </summary>
        public void DeleteCollect(TalnoVik.TalnoVik eng, string strProgramName, string strITBPath, bool bDeleteAll, ITValidationMatchList MatchList)
		{
            DeleteCollect(eng, strProgramName, strITBPath, bDeleteAll, MatchList, true);
        }

        /// <summary>
        /// Deletes collected rows. With bDeleteAll set and an empty MatchList it removes the whole
        /// file or table; otherwise it deletes rows matching every pair, either all of them or,
        /// with bDeleteAll false, only the one with the lowest UID. MatchList must not be null
        /// since its Count is read.
        /// </summary>
        public void DeleteCollect(TalnoVik.TalnoVik eng, string strProgramName, string strITBPath, bool bDeleteAll, ITValidationMatchList MatchList, bool bNotify)
        {
            try
            {
                // When the file delete and its table-drop fallback both fail, execution continues
                // and the plain DELETE below tries to empty the table instead.
                if (bDeleteAll && MatchList.Count == 0)
                {
                    if (this.DeleteCollectedFile(strProgramName, strITBPath))
                    {
                        return;
                    }
                }

                string strDbName = GetCollectedDataFileName(strProgramName, strITBPath);
                string strConn = SLConnection.CreateDBConnectionString(strDbName);
                string strTable = strProgramName + ".itc";
                if (File.Exists(strDbName) == false)
                {
                    _strInsertQuery = null;
                }
                using (SLConnection conn = new SLConnection(strConn))
                {
                    conn.Open();

                    StringBuilder strBldDel = new StringBuilder(256);
                    strBldDel.Append("DELETE FROM [");
                    strBldDel.Append(strTable);
                    strBldDel.Append("] ");
                    // A subquery on UID lets LIMIT pick a single row. With Serial = 42 and
                    // bDeleteAll false the text is DELETE FROM [P.itc] WHERE UID IN (SELECT UID
                    // FROM [P.itc] WHERE [Serial] = @Serial ORDER BY UID LIMIT 1), which removes
                    // the oldest match.
                    if (bDeleteAll == false || MatchList.Count > 0)
                    {
                        strBldDel.Append(" WHERE UID IN (SELECT ");
                        strBldDel.Append(" UID FROM [");
                        strBldDel.Append(strTable);
                        strBldDel.Append("] ");
                        
                        if (MatchList.Count > 0)
                        {
                            strBldDel.Append(" WHERE ");
                            for (int iMatch = 0; iMatch < MatchList.Count; ++iMatch)
                            {
                                ITValidationMatchParam Param = MatchList[iMatch];
                                if (iMatch > 0)
                                {
                                    strBldDel.Append(" AND ");
                                }
                                strBldDel.Append("[");
                                strBldDel.Append(CheckedIdentifier(Param.Key));
                                strBldDel.Append("] = @");
                                strBldDel.Append(ParameterName(Param.Key));
                            }
                        }
                        strBldDel.Append(" ORDER BY UID ");
                        if (bDeleteAll == false)
                        {
                            strBldDel.Append(" LIMIT 1 ");
                        }
                        strBldDel.Append(") ");
                    }
                    using (SLCommand cmdInsert = new SLCommand(strBldDel.ToString(), conn))
                    {
                        foreach (ITValidationMatchParam Param in MatchList)
                        {
                            cmdInsert.Parameters.AddWithValue("@" + ParameterName(Param.Key), Param.Value);
                        }


                        cmdInsert.ExecuteNonQuery();
                    }
                }

                // The notification is skipped when the caller passes bNotify false.
                if (ITHardwareBase.GlobalHardware != null & bNotify == true)
                {
                    ITHardwareBase.GlobalHardware.CollectedDataUpdated();
                }
            }
            catch (Exception ex)
            {
                // With an engine available, the log entry carries its property and current line
                // for context.
                if (eng != null)
                {
                    ErrorLogging.LogExceptionToFileOnly("", ex, eng.Property, eng.GetCurrentLine());
                }
                else
                {
                    ErrorLogging.LogExceptionToFileOnly(ex);
                }
            }
        }

        /// <summary>
        /// Removes the rows flagged for sending, meaning those with a nonzero ToBeSent, where NULL
        /// counts as 0 through COALESCE. The shared clone file is deleted first, and a failure
        /// there is ignored so the row deletion still runs.
        /// </summary>
        public void DeleteToBeSentCollect(string strProgramName, string strITBPath)
		{
			try
			{
				string strDbName = GetCollectedDataFileName(strProgramName, strITBPath);
				string strConn = SLConnection.CreateDBConnectionString(strDbName);
				string strTable = strProgramName + ".itc";

				string strCloneDbName = GetCloneDataFileName(strITBPath);
				try
				{
					if(File.Exists(strCloneDbName) == true)
					{
						File.Delete(strCloneDbName);
					}
				}
				catch
				{
				}
				if(File.Exists(strDbName) == false)
				{
					_strInsertQuery = null;
				}
				using(SLConnection conn = new SLConnection(strConn))
				{
					conn.Open();
					
					StringBuilder strBldDel = new StringBuilder(256);
					strBldDel.Append("DELETE FROM [");
					strBldDel.Append(strTable);
					strBldDel.Append("] WHERE CAST(COALESCE(ToBeSent,0) as Int) <> 0");
					using(SLCommand cmdInsert = new SLCommand(strBldDel.ToString(), conn))
					{
						cmdInsert.ExecuteNonQuery();
					}
				}

				// notify global hardware, about collected data
				if(ITHardwareBase.GlobalHardware != null)
				{
					ITHardwareBase.GlobalHardware.CollectedDataUpdated();
				}
			}
			catch(Exception ex)
			{
				ErrorLogging.LogExceptionToFileOnly(ex);
			}
		}
		/// <summary>
		/// Marks the flagged rows as sent instead of deleting them: ToBeSent goes back to 0 and
		/// SentToServer to 1. After this, CloneCollectedDataForSend and CountCollectedDataForSend,
		/// which look only at rows with SentToServer 0 or NULL, pass over these rows.
		/// </summary>
		public void UpdateSentCollect(string strProgramName, string strITBPath)
		{
			try
			{
				string strDbName = GetCollectedDataFileName(strProgramName, strITBPath);
				string strConn = SLConnection.CreateDBConnectionString(strDbName);
				string strTable = strProgramName + ".itc";
				if(File.Exists(strDbName) == false)
				{
					_strInsertQuery = null;
				}
				using(SLConnection conn = new SLConnection(strConn))
				{
					conn.Open();
					
					StringBuilder strBldDel = new StringBuilder(256);
					strBldDel.Append("UPDATE [");
					strBldDel.Append(strTable);
					strBldDel.Append("] SET ToBeSent = 0, SentToServer = 1 WHERE CAST(COALESCE(ToBeSent,0) as Int) <> 0");
					using(SLCommand cmdInsert = new SLCommand(strBldDel.ToString(), conn))
					{
						cmdInsert.ExecuteNonQuery();
					}
				}

				// notify global hardware, about collected data
				if(ITHardwareBase.GlobalHardware != null)
				{
					ITHardwareBase.GlobalHardware.CollectedDataUpdated();
				}
			}
			catch(Exception ex)
			{
				ErrorLogging.LogExceptionToFileOnly(ex);
			}
		}

		/// <summary>
		/// Counts rows matching every pair in MatchList, or all rows when it is empty. Any failure,
		/// including a missing table, returns 0 without logging.
		/// </summary>
		public int CountCollect(string strProgramName, string strITBPath, ITValidationMatchList MatchList)
		{
			int iCount = 0;
			try
			{
				string strDbName = GetCollectedDataFileName(strProgramName, strITBPath);
				string strConn = SLConnection.CreateDBConnectionString(strDbName);
				string strTable = strProgramName + ".itc";
				if(File.Exists(strDbName) == false)
				{
					_strInsertQuery = null;
				}
				using(SLConnection conn = new SLConnection(strConn))
				{
					conn.Open();
					
					StringBuilder strBldDel = new StringBuilder(256);
					strBldDel.Append("SELECT COUNT(UID) FROM [");
					strBldDel.Append(strTable);
					strBldDel.Append("] ");
					// Each pair becomes "[Key] = @Key", joined by AND. Columns created by
					// FinishCollectedDataRecord use NOCASE collation, so these comparisons ignore
					// ASCII case.
					if (MatchList.Count > 0)
					{
						strBldDel.Append(" WHERE ");
						for (int iMatch=0; iMatch<MatchList.Count; ++iMatch)
						{
							ITValidationMatchParam Param = MatchList[iMatch];
							if (iMatch > 0)
							{
								strBldDel.Append(" AND ");
							}
							strBldDel.Append("[");
							strBldDel.Append(CheckedIdentifier(Param.Key));
							strBldDel.Append("] = @");
							strBldDel.Append(ParameterName(Param.Key));
						}
					}
					using(SLCommand cmdInsert = new SLCommand(strBldDel.ToString(), conn))
					{
						foreach(ITValidationMatchParam Param in MatchList)
						{
							cmdInsert.Parameters.AddWithValue("@" + ParameterName(Param.Key), Param.Value);
						}
						iCount = GlobalHelpers.SafeInt(cmdInsert.ExecuteScalar());
					}
				}
			}
			catch
			{
			}
			return(iCount);
		}

		/// <summary>
		/// Sums one column over the matching rows. The columns are TEXT, so SQLite's SUM reads
		/// numeric-looking text as numbers and other text as 0. Returns 0.0 when the query throws.
		/// </summary>
		public double SumCollect(TalnoVik.TalnoVik eng, string strProgramName, string strITBPath, string strLookupField, ITValidationMatchList MatchList)
		{
			double dblSum = 0.0;
			try
			{
				string strDbName = GetCollectedDataFileName(strProgramName, strITBPath);
				string strConn = SLConnection.CreateDBConnectionString(strDbName);
				string strTable = strProgramName + ".itc";
				if(File.Exists(strDbName) == false)
				{
					_strInsertQuery = null;
				}
				using(SLConnection conn = new SLConnection(strConn))
				{
					conn.Open();
					
					StringBuilder strBldDel = new StringBuilder(256);
					strBldDel.Append("SELECT SUM([");
					strBldDel.Append(CheckedIdentifier(strLookupField));
					strBldDel.Append("]) FROM [");
					strBldDel.Append(strTable);
					strBldDel.Append("] ");
					if (MatchList.Count > 0)
					{
						strBldDel.Append(" WHERE ");
						for (int iMatch=0; iMatch<MatchList.Count; ++iMatch)
						{
							ITValidationMatchParam Param = MatchList[iMatch];
							if (iMatch > 0)
							{
								strBldDel.Append(" AND ");
							}
							strBldDel.Append("[");
							strBldDel.Append(CheckedIdentifier(Param.Key));
							strBldDel.Append("] = @");
							strBldDel.Append(ParameterName(Param.Key));
						}
					}
					using(SLCommand cmdInsert = new SLCommand(strBldDel.ToString(), conn))
					{
						foreach(ITValidationMatchParam Param in MatchList)
						{
							cmdInsert.Parameters.AddWithValue("@" + ParameterName(Param.Key), Param.Value);
						}
						dblSum = GlobalHelpers.SafeDouble(cmdInsert.ExecuteScalar());
					}
				}
			}
			catch(Exception ex)
			{
				if (eng != null)
				{
					ErrorLogging.LogExceptionToFileOnly("", ex, eng.Property, eng.GetCurrentLine());
				}
				else
				{
					ErrorLogging.LogExceptionToFileOnly(ex);
				}
			}
			return dblSum;
		}

		/// <summary>
		/// Returns one column from a single matching row: the lowest UID when bForwardLookup is
		/// true, the highest otherwise. Stays "" when the query throws.
		/// </summary>
		public string LookupCollect(TalnoVik.TalnoVik eng, string strProgramName, string strITBPath, bool bForwardLookup, string strLookupField, ITValidationMatchList MatchList)
		{
			string strResults = "";
			try
			{
				string strDbName = GetCollectedDataFileName(strProgramName, strITBPath);
				string strConn = SLConnection.CreateDBConnectionString(strDbName);
				string strTable = strProgramName + ".itc";
				if(File.Exists(strDbName) == false)
				{
					_strInsertQuery = null;
				}
				using(SLConnection conn = new SLConnection(strConn))
				{
					conn.Open();
					
					StringBuilder strBldDel = new StringBuilder(256);
					strBldDel.Append("SELECT [");
					strBldDel.Append(CheckedIdentifier(strLookupField));
					strBldDel.Append("] FROM [");
					strBldDel.Append(strTable);
					strBldDel.Append("] ");
					if (MatchList.Count > 0)
					{
						strBldDel.Append(" WHERE ");
						for (int iMatch=0; iMatch<MatchList.Count; ++iMatch)
						{
							ITValidationMatchParam Param = MatchList[iMatch];
							if (iMatch > 0)
							{
								strBldDel.Append(" AND ");
							}
							strBldDel.Append("[");
							strBldDel.Append(CheckedIdentifier(Param.Key));
							strBldDel.Append("] = @");
							strBldDel.Append(ParameterName(Param.Key));
						}
					}
					// UID increases with each insert, so ascending order means oldest first and
					// DESC means newest first.
					strBldDel.Append(" ORDER BY UID ");
					if (bForwardLookup == false)
					{
						strBldDel.Append("DESC ");
					}
					strBldDel.Append(" LIMIT 1 ");
					using(SLCommand cmdInsert = new SLCommand(strBldDel.ToString(), conn))
					{
						foreach(ITValidationMatchParam Param in MatchList)
						{
							cmdInsert.Parameters.AddWithValue("@" + ParameterName(Param.Key), Param.Value);
						}
						strResults = GlobalHelpers.SafeString(cmdInsert.ExecuteScalar());
					}
				}
			}
			catch(Exception ex)
			{
				if (eng != null)
				{
					ErrorLogging.LogExceptionToFileOnly("", ex, eng.Property, eng.GetCurrentLine());
				}
				else
				{
					ErrorLogging.LogExceptionToFileOnly(ex);
				}
			}
			return strResults;
		}

		/// <summary>
		/// Returns one column of the newest row, with no filter; "" when the query throws.
		/// </summary>
		public string LastCollect(TalnoVik.TalnoVik eng, string strProgramName, string strITBPath, string strLookupField)
		{
			string strResults = "";
			try
			{
				string strDbName = GetCollectedDataFileName(strProgramName, strITBPath);
				string strConn = SLConnection.CreateDBConnectionString(strDbName);
				string strTable = strProgramName + ".itc";
				if(File.Exists(strDbName) == false)
				{
					_strInsertQuery = null;
				}
				using(SLConnection conn = new SLConnection(strConn))
				{
					conn.Open();
					
					StringBuilder strBldDel = new StringBuilder(256);
					strBldDel.Append("SELECT [");
					strBldDel.Append(CheckedIdentifier(strLookupField));
					strBldDel.Append("] FROM [");
					strBldDel.Append(strTable);
					strBldDel.Append("] ");
					strBldDel.Append(" ORDER BY UID DESC ");
					strBldDel.Append(" LIMIT 1 ");
					using(SLCommand cmdInsert = new SLCommand(strBldDel.ToString(), conn))
					{
						strResults = GlobalHelpers.SafeString(cmdInsert.ExecuteScalar());
					}
				}
			}
			catch(Exception ex)
			{
				if (eng != null)
				{
					ErrorLogging.LogExceptionToFileOnly("", ex, eng.Property, eng.GetCurrentLine());
				}
				else
				{
					ErrorLogging.LogExceptionToFileOnly(ex);
				}
			}
			return strResults;
		}

		/// <summary>
		/// Returns the newest row as tab-separated values in the order of
		/// Program.ClientGetSaveFieldList(), e.g. fields Serial and Qty with values A1 and 3 give
		/// "A1\t3". UID and the flag columns appear only if that list names them. A listed field
		/// with no matching column makes the reader throw, which is logged, and "" is returned.
		/// </summary>
		public string LastCollectRecord(TalnoVik.TalnoVik eng, string strProgramName, string strITBPath, ITProgramCore Program)
		{
			string strResults = "";
			try
			{
				string strDbName = GetCollectedDataFileName(strProgramName, strITBPath);
				string strConn = SLConnection.CreateDBConnectionString(strDbName);
				string strTable = strProgramName + ".itc";
				if(File.Exists(strDbName) == false)
				{
					_strInsertQuery = null;
				}
				using(SLConnection conn = new SLConnection(strConn))
				{
					conn.Open();
					
					StringBuilder strBldDel = new StringBuilder(256);
					strBldDel.Append("SELECT * FROM [");
					strBldDel.Append(strTable);
					strBldDel.Append("] ");
					strBldDel.Append(" ORDER BY UID DESC ");
					strBldDel.Append(" LIMIT 1 ");
					using(SLCommand cmdInsert = new SLCommand(strBldDel.ToString(), conn))
					{
						using (SLDataReader reader = cmdInsert.ExecuteReader())
						{
							if (reader.Read())
							{
								StringBuilder strBldRes = new StringBuilder(256);
								List<string> listFields = Program.ClientGetSaveFieldList();
								foreach (string strField in listFields)
								{
									if (strBldRes.Length > 0)
									{
										strBldRes.Append("\t");
									}
									strBldRes.Append(GlobalHelpers.SafeString(reader[strField]));
								}
								strResults = strBldRes.ToString();
							}
						}
					}
				}
			}
			catch(Exception ex)
			{
				if (eng != null)
				{
					ErrorLogging.LogExceptionToFileOnly("", ex, eng.Property, eng.GetCurrentLine());
				}
				else
				{
					ErrorLogging.LogExceptionToFileOnly(ex);
				}
			}
			return strResults;
		}

		/// <summary>
		/// Loads the newest row into the named script list as column name to value pairs, covering
		/// every column including UID and the flags. The list is cleared before the query, so it is
		/// left empty when there is no row or the query fails. Returns true only when a row was
		/// found.
		/// </summary>
		public bool LastCollectList(TalnoVik.TalnoVik eng, string strProgramName, string strITBPath, ITProgramCore Program, string strListName)
		{
			bool blResults = false;
			try
			{
				string strDbName = GetCollectedDataFileName(strProgramName, strITBPath);
				string strConn = SLConnection.CreateDBConnectionString(strDbName);
				string strTable = strProgramName + ".itc";
				if(File.Exists(strDbName) == false)
				{
					_strInsertQuery = null;
				}
                Program.ScriptLists.ListClear(strListName);
				using(SLConnection conn = new SLConnection(strConn))
				{
					conn.Open();
					
					StringBuilder strBldDel = new StringBuilder(256);
					strBldDel.Append("SELECT * FROM [");
					strBldDel.Append(strTable);
					strBldDel.Append("] ");
					strBldDel.Append(" ORDER BY UID DESC ");
					strBldDel.Append(" LIMIT 1 ");
					using(SLCommand cmdInsert = new SLCommand(strBldDel.ToString(), conn))
					{
						DataTable dtResults = new DataTable("Results");
						SLHelpers.FillDatatable(cmdInsert.GetPrivateObject(), dtResults);
                        if (dtResults.Rows.Count > 0)
                        {
                            foreach (DataColumn column in dtResults.Columns)
                            {
                                Program.ScriptLists.ListAdd(strListName, column.ColumnName, GlobalHelpers.SafeString(dtResults.Rows[0][column.ColumnName]));
                            }
                            blResults = true;
                        }
					}
				}
			}
			catch(Exception ex)
			{
				if (eng != null)
				{
					ErrorLogging.LogExceptionToFileOnly("", ex, eng.Property, eng.GetCurrentLine());
				}
				else
				{
					ErrorLogging.LogExceptionToFileOnly(ex);
				}
			}
			return blResults;
		}

		/// <summary>
		/// Sets one column to a value on the oldest matching row, or on every matching row when
		/// bUpdateAll is true, and returns the affected row count. An empty MatchList with
		/// bUpdateAll true updates the whole table.
		/// </summary>
		public int UpdateCollect(TalnoVik.TalnoVik eng, string strProgramName, string strITBPath, string strUpdateField, string strUpdateValue, bool bUpdateAll, ITValidationMatchList MatchList)
		{
			int iResults = 0;
			try
			{
				string strDbName = GetCollectedDataFileName(strProgramName, strITBPath);
				string strConn = SLConnection.CreateDBConnectionString(strDbName);
				string strTable = strProgramName + ".itc";
				if(File.Exists(strDbName) == false)
				{
					_strInsertQuery = null;
				}
				using(SLConnection conn = new SLConnection(strConn))
				{
					conn.Open();
					
					StringBuilder strBldDel = new StringBuilder(256);
					strBldDel.Append("UPDATE [");
					strBldDel.Append(strTable);
					strBldDel.Append("] ");
					strBldDel.Append(" SET [");
					strBldDel.Append(CheckedIdentifier(strUpdateField));
					// The "@Update_" prefix keeps the new value's parameter separate from a match
					// parameter on the same column, e.g. setting Qty where Qty = 3 binds
					// @Update_Qty and @Qty.
					strBldDel.Append("] = @Update_");
					strBldDel.Append(ParameterName(strUpdateField));
					if (bUpdateAll == false || MatchList.Count > 0)
					{
						strBldDel.Append(" WHERE UID IN (SELECT ");
						strBldDel.Append(" UID FROM [");
						strBldDel.Append(strTable);
						strBldDel.Append("] ");
						
						if (MatchList.Count > 0)
						{
							strBldDel.Append(" WHERE ");
							for (int iMatch = 0; iMatch < MatchList.Count; ++iMatch)
							{
								ITValidationMatchParam Param = MatchList[iMatch];
								if (iMatch > 0)
								{
									strBldDel.Append(" AND ");
								}
								strBldDel.Append("[");
								strBldDel.Append(CheckedIdentifier(Param.Key));
								strBldDel.Append("] = @");
								strBldDel.Append(ParameterName(Param.Key));
							}
						}
						strBldDel.Append(" ORDER BY UID ");
						if (bUpdateAll == false)
						{
							strBldDel.Append(" LIMIT 1 ");
						}
						strBldDel.Append(") ");
					}
					using(SLCommand cmdInsert = new SLCommand(strBldDel.ToString(), conn))
					{
						cmdInsert.Parameters.AddWithValue("@Update_" + ParameterName(strUpdateField), strUpdateValue);
						foreach(ITValidationMatchParam Param in MatchList)
						{
							cmdInsert.Parameters.AddWithValue("@" + ParameterName(Param.Key), Param.Value);
						}
						iResults = GlobalHelpers.SafeInt(cmdInsert.ExecuteNonQuery());
					}
				}
				if (ITHardwareBase.GlobalHardware != null)
				{
					ITHardwareBase.GlobalHardware.CollectedDataUpdated();
				}
			}
			catch(Exception ex)
			{
				if (eng != null)
				{
					ErrorLogging.LogExceptionToFileOnly("", ex, eng.Property, eng.GetCurrentLine());
				}
				else
				{
					ErrorLogging.LogExceptionToFileOnly(ex);
				}
			}
			return(iResults);
		}

		/// <summary>
		/// Filtered form of LastCollectRecord: picks the oldest or newest row matching every pair
		/// and returns it tab-separated in the order of ClientGetSaveFieldList.
		/// </summary>
		public string LookupCollectRecord(TalnoVik.TalnoVik eng, string strProgramName, string strITBPath, ITProgramCore Program, bool bForwardLookup, ITValidationMatchList MatchList)
		{
			string strResults = "";
			try
			{
				string strDbName = GetCollectedDataFileName(strProgramName, strITBPath);
				string strConn = SLConnection.CreateDBConnectionString(strDbName);
				string strTable = strProgramName + ".itc";
				if(File.Exists(strDbName) == false)
				{
					_strInsertQuery = null;
				}
				using(SLConnection conn = new SLConnection(strConn))
				{
					conn.Open();
					
					StringBuilder strBldDel = new StringBuilder(256);
					strBldDel.Append("SELECT * FROM [");
					strBldDel.Append(strTable);
					strBldDel.Append("] ");
					if (MatchList.Count > 0)
					{
						strBldDel.Append(" WHERE ");
						for (int iMatch = 0; iMatch < MatchList.Count; ++iMatch)
						{
							ITValidationMatchParam Param = MatchList[iMatch];
							if (iMatch > 0)
							{
								strBldDel.Append(" AND ");
							}
							strBldDel.Append("[");
							strBldDel.Append(CheckedIdentifier(Param.Key));
							strBldDel.Append("] = @");
							strBldDel.Append(ParameterName(Param.Key));
						}
					}
					strBldDel.Append(" ORDER BY UID ");
					if (bForwardLookup == false)
					{
						strBldDel.Append("DESC ");
					}
					strBldDel.Append(" LIMIT 1 ");
					using(SLCommand cmdInsert = new SLCommand(strBldDel.ToString(), conn))
					{
						foreach(ITValidationMatchParam Param in MatchList)
						{
							cmdInsert.Parameters.AddWithValue("@" + ParameterName(Param.Key), Param.Value);
						}
						using (SLDataReader reader = cmdInsert.ExecuteReader())
						{
							if (reader.Read())
							{
								StringBuilder strBldRes = new StringBuilder(256);
								List<string> listFields = Program.ClientGetSaveFieldList();
								foreach (string strField in listFields)
								{
									if (strBldRes.Length > 0)
									{
										strBldRes.Append("\t");
									}
									strBldRes.Append(GlobalHelpers.SafeString(reader[strField]));
								}
								strResults = strBldRes.ToString();
							}
						}
					}
				}
			}
			catch(Exception ex)
			{
				if (eng != null)
				{
					ErrorLogging.LogExceptionToFileOnly("", ex, eng.Property, eng.GetCurrentLine());
				}
				else
				{
					ErrorLogging.LogExceptionToFileOnly(ex);
				}
			}
			return strResults;
		}

		/// <summary>
		/// Works only on the string and does not touch the database. It finds the position of
		/// strField in ClientGetSaveFieldList, ignoring case, and returns the value at that
		/// position of the tab-split record; the first matching name wins. With fields Serial and
		/// Qty, record "A1\t3" and field "qty", it returns "3". Returns "" when no name matches.
		/// </summary>
		public string LookupParseCollectField(TalnoVik.TalnoVik eng, string strProgramName, string strITBPath, ITProgramCore Program, string strField, string strRecord)
		{
			string strResult = "";
			try
			{
				// get list of fields
				List<string> listFields = Program.ClientGetSaveFieldList();
				
				// split strRecord by tab \t
				string[] strSplitResults = strRecord.Split(new char[]{'\t'});
				for (int i = 0; i < strSplitResults.GetLength(0); i++)
				{
					if (String.Compare(listFields[i], strField, true) == 0)
					{
						// found the field
						strResult = strSplitResults[i];
						break;
					}
				}
			}
			catch(Exception ex)
			{
				if (eng != null)
				{
					ErrorLogging.LogExceptionToFileOnly("", ex, eng.Property, eng.GetCurrentLine());
				}
				else
				{
					ErrorLogging.LogExceptionToFileOnly(ex);
				}
			}
			return strResult;
		}

		/// <summary>
		/// Returns the record with the value at strField's position replaced and the parts joined
		/// again with tabs, e.g. "A1\t3" with Qty set to 5 gives "A1\t5". The loop has no break, so
		/// every position whose name matches is replaced. strRecord's Length is read before the try
		/// block, so a null record throws to the caller.
		/// </summary>
		public string UpdateCollectField(TalnoVik.TalnoVik eng, string strProgramName, string strITBPath, ITProgramCore Program, string strField, string strValue, string strRecord)
		{
			StringBuilder strResult = new StringBuilder(strRecord.Length + 10);
			try
			{
				// get list of fields
				List<string> listFields = Program.ClientGetSaveFieldList();
				
				// split strRecord by tab \t
				string[] strSplitResults = strRecord.Split(new char[]{'\t'});
				for (int i = 0; i < strSplitResults.GetLength(0); i++)
				{
					if (String.Compare(listFields[i], strField, true) == 0)
					{
						// found the field
						strSplitResults[i] = strValue;
					}
					if (i > 0)
					{
						strResult.Append("\t");
					}
					strResult.Append(strSplitResults[i]);
				}
			}
			catch(Exception ex)
			{
				if (eng != null)
				{
					ErrorLogging.LogExceptionToFileOnly("", ex, eng.Property, eng.GetCurrentLine());
				}
				else
				{
					ErrorLogging.LogExceptionToFileOnly(ex);
				}
			}
			return strResult.ToString();
		}

		/// <summary>
		/// Writes a tab-separated record back to the table by pairing positions with
		/// ClientGetSaveFieldList. Only the first min(field count, value count) columns are set;
		/// with three fields and "A1\t5", only the first two columns change. Row selection and the
		/// return value follow UpdateCollect.
		/// </summary>
		public int UpdateCollectRecord(TalnoVik.TalnoVik eng, string strProgramName, string strITBPath, ITProgramCore Program, bool bUpdateAll, string strRecord, ITValidationMatchList MatchList)
		{
			int iResults = 0;
			try
			{
				string strDbName = GetCollectedDataFileName(strProgramName, strITBPath);
				string strConn = SLConnection.CreateDBConnectionString(strDbName);
				string strTable = strProgramName + ".itc";
				if(File.Exists(strDbName) == false)
				{
					_strInsertQuery = null;
				}
				using(SLConnection conn = new SLConnection(strConn))
				{
					conn.Open();

					// get list of fields
					List<string> listFields = Program.ClientGetSaveFieldList();
					
					// split strRecord by tab \t
					string[] strSplitResults = strRecord.Split(new char[]{'\t'});

					// min
					int minRowCount = Math.Min(listFields.Count, strSplitResults.GetLength(0));

					// build SQL
					StringBuilder strBldDel = new StringBuilder(256);
					strBldDel.Append("UPDATE [");
					strBldDel.Append(strTable);
					strBldDel.Append("] ");
					strBldDel.Append(" SET ");

					// Each column gets an "@Update_" parameter so it cannot clash with a match
					// parameter naming the same column.
					for (int i = 0; i < minRowCount; i++)
					{
						if (i > 0)
						{
							strBldDel.Append(", ");
						}
						strBldDel.Append("[");
						strBldDel.Append(CheckedIdentifier(listFields[i]));
						strBldDel.Append("] = @Update_");
						strBldDel.Append(ParameterName(listFields[i]));
					}
					if (bUpdateAll == false || MatchList.Count > 0)
					{
						strBldDel.Append(" WHERE UID IN (SELECT ");
						strBldDel.Append(" UID FROM [");
						strBldDel.Append(strTable);
						strBldDel.Append("] ");
						
						if (MatchList.Count > 0)
						{
							strBldDel.Append(" WHERE ");
							for (int iMatch = 0; iMatch < MatchList.Count; ++iMatch)
							{
								ITValidationMatchParam Param = MatchList[iMatch];
								if (iMatch > 0)
								{
									strBldDel.Append(" AND ");
								}
								strBldDel.Append("[");
								strBldDel.Append(CheckedIdentifier(Param.Key));
								strBldDel.Append("] = @");
								strBldDel.Append(ParameterName(Param.Key));
							}
						}
						strBldDel.Append(" ORDER BY UID ");
						if (bUpdateAll == false)
						{
							strBldDel.Append(" LIMIT 1 ");
						}
						strBldDel.Append(") ");
					}
					using(SLCommand cmdInsert = new SLCommand(strBldDel.ToString(), conn))
					{
						for (int i = 0; i < minRowCount; i++)
						{
							cmdInsert.Parameters.AddWithValue("@Update_" + ParameterName(listFields[i]), strSplitResults[i]);
						}
						foreach(ITValidationMatchParam Param in MatchList)
						{
							cmdInsert.Parameters.AddWithValue("@" + ParameterName(Param.Key), Param.Value);
						}
						iResults = GlobalHelpers.SafeInt(cmdInsert.ExecuteNonQuery());
					}
				}
				if (ITHardwareBase.GlobalHardware != null)
				{
					ITHardwareBase.GlobalHardware.CollectedDataUpdated();
				}
			}
			catch(Exception ex)
			{
				if (eng != null)
				{
					ErrorLogging.LogExceptionToFileOnly("", ex, eng.Property, eng.GetCurrentLine());
				}
				else
				{
					ErrorLogging.LogExceptionToFileOnly(ex);
				}
			}
			return(iResults);
		}

		/// <summary>
		/// Filtered form of LastCollectList: loads the oldest or newest matching row into the named
		/// script list, which is cleared first, and returns true when a row was found.
		/// </summary>
		public bool LookupCollectList(TalnoVik.TalnoVik eng, string strProgramName, string strITBPath, ITProgramCore Program, bool bForwardLookup, string strListName, ITValidationMatchList MatchList)
		{
			bool blResults = false;
			try
			{
				string strDbName = GetCollectedDataFileName(strProgramName, strITBPath);
				string strConn = SLConnection.CreateDBConnectionString(strDbName);
				string strTable = strProgramName + ".itc";
				if(File.Exists(strDbName) == false)
				{
					_strInsertQuery = null;
				}
				Program.ScriptLists.ListClear(strListName);
				using(SLConnection conn = new SLConnection(strConn))
				{
					conn.Open();
					
					StringBuilder strBldDel = new StringBuilder(256);
					strBldDel.Append("SELECT * FROM [");
					strBldDel.Append(strTable);
					strBldDel.Append("] ");
					if (MatchList.Count > 0)
					{
						strBldDel.Append(" WHERE ");
						for (int iMatch = 0; iMatch < MatchList.Count; ++iMatch)
						{
							ITValidationMatchParam Param = MatchList[iMatch];
							if (iMatch > 0)
							{
								strBldDel.Append(" AND ");
							}
							strBldDel.Append("[");
							strBldDel.Append(CheckedIdentifier(Param.Key));
							strBldDel.Append("] = @");
							strBldDel.Append(ParameterName(Param.Key));
						}
					}
					strBldDel.Append(" ORDER BY UID ");
					if (bForwardLookup == false)
					{
						strBldDel.Append("DESC ");
					}
					strBldDel.Append(" LIMIT 1 ");
					using(SLCommand cmdInsert = new SLCommand(strBldDel.ToString(), conn))
					{
						foreach(ITValidationMatchParam Param in MatchList)
						{
							cmdInsert.Parameters.AddWithValue("@" + ParameterName(Param.Key), Param.Value);
						}
						DataTable dtResults = new DataTable("Results");
						SLHelpers.FillDatatable(cmdInsert.GetPrivateObject(), dtResults);
						if (dtResults.Rows.Count > 0)
						{
							foreach (DataColumn column in dtResults.Columns)
							{
								Program.ScriptLists.ListAdd(strListName, column.ColumnName, GlobalHelpers.SafeString(dtResults.Rows[0][column.ColumnName]));
							}
							blResults = true;
						}
					}
				}
			}
			catch(Exception ex)
			{
				if (eng != null)
				{
					ErrorLogging.LogExceptionToFileOnly("", ex, eng.Property, eng.GetCurrentLine());
				}
				else
				{
					ErrorLogging.LogExceptionToFileOnly(ex);
				}
			}
			return blResults;
		}

		/// <summary>
		/// Copies every row matching all pairs, oldest first, into the named script table. The old
		/// table is deleted first and the result is stored even when empty, so returning false
		/// still leaves an empty table in place when the query succeeded.
		/// </summary>
		public bool LookupCollectTable(TalnoVik.TalnoVik eng, string strProgramName, string strITBPath, ITProgramCore Program, string strResultTableName, ITValidationMatchList MatchList)
		{
			bool blResults = false;
			try
			{
				string strDbName = GetCollectedDataFileName(strProgramName, strITBPath);
				string strConn = SLConnection.CreateDBConnectionString(strDbName);
				string strTable = strProgramName + ".itc";
				if(File.Exists(strDbName) == false)
				{
					_strInsertQuery = null;
				}
				Program.ScriptTables.TableDelete(strResultTableName);
				using(SLConnection conn = new SLConnection(strConn))
				{
					conn.Open();
					
					StringBuilder strBldDel = new StringBuilder(256);
					strBldDel.Append("SELECT * FROM [");
					strBldDel.Append(strTable);
					strBldDel.Append("] ");
					if (MatchList.Count > 0)
					{
						strBldDel.Append(" WHERE ");
						for (int iMatch = 0; iMatch < MatchList.Count; ++iMatch)
						{
							ITValidationMatchParam Param = MatchList[iMatch];
							if (iMatch > 0)
							{
								strBldDel.Append(" AND ");
							}
							strBldDel.Append("[");
							strBldDel.Append(CheckedIdentifier(Param.Key));
							strBldDel.Append("] = @");
							strBldDel.Append(ParameterName(Param.Key));
						}
					}
					strBldDel.Append(" ORDER BY UID ");
					using(SLCommand cmdInsert = new SLCommand(strBldDel.ToString(), conn))
					{
						foreach(ITValidationMatchParam Param in MatchList)
						{
							cmdInsert.Parameters.AddWithValue("@" + ParameterName(Param.Key), Param.Value);
						}
						DataTable dtResults = new DataTable("Results");
						SLHelpers.FillDatatable(cmdInsert.GetPrivateObject(), dtResults);
                        // The table is replaced before the row count is checked, so an empty
                        // result still overwrites the script table.
                        Program.ScriptTables.ReplaceTable(strResultTableName, dtResults);
						if (dtResults.Rows.Count > 0)
						{
							blResults = true;
						}
					}
				}
			}
			catch(Exception ex)
			{
				if (eng != null)
				{
					ErrorLogging.LogExceptionToFileOnly("", ex, eng.Property, eng.GetCurrentLine());
				}
				else
				{
					ErrorLogging.LogExceptionToFileOnly(ex);
				}
			}
			return blResults;
		}

		/// <summary>
		/// Updates columns from the named script list, using each key as a column and each value as
		/// the new value, on the oldest matching row or all matching rows. A list that does not
		/// exist leaves the table unchanged and returns 0, but the notification is still sent.
		/// </summary>
		public int UpdateCollectList(TalnoVik.TalnoVik eng, string strProgramName, string strITBPath, ITProgramCore Program, bool bUpdateAll, string strListName, ITValidationMatchList MatchList)
		{
			int iResults = 0;
			try
			{
				string strDbName = GetCollectedDataFileName(strProgramName, strITBPath);
				string strConn = SLConnection.CreateDBConnectionString(strDbName);
				string strTable = strProgramName + ".itc";
				if(File.Exists(strDbName) == false)
				{
					_strInsertQuery = null;
				}
				using(SLConnection conn = new SLConnection(strConn))
				{
					conn.Open();

					// get list of variables
                    List<System.Collections.Generic.KeyValuePair<string, string>> listFields = Program.ScriptLists.GetList(strListName);

					// build SQL
                    if (listFields != null)
                    {
                        int minRowCount = listFields.Count;

                        StringBuilder strBldDel = new StringBuilder(256);
                        strBldDel.Append("UPDATE [");
                        strBldDel.Append(strTable);
                        strBldDel.Append("] ");
                        strBldDel.Append(" SET ");

                        for (int i = 0; i < minRowCount; i++)
                        {
                            if (i > 0)
                            {
                                strBldDel.Append(", ");
                            }
                            strBldDel.Append("[");
                            strBldDel.Append(CheckedIdentifier(listFields[i].Key));
                            strBldDel.Append("] = @Update_");
                            strBldDel.Append(ParameterName(listFields[i].Key));
                        }
                        if (bUpdateAll == false || MatchList.Count > 0)
                        {
                            strBldDel.Append(" WHERE UID IN (SELECT ");
                            strBldDel.Append(" UID FROM [");
                            strBldDel.Append(strTable);
                            strBldDel.Append("] ");

                            if (MatchList.Count > 0)
                            {
                                strBldDel.Append(" WHERE ");
                                for (int iMatch = 0; iMatch < MatchList.Count; ++iMatch)
                                {
                                    ITValidationMatchParam Param = MatchList[iMatch];
                                    if (iMatch > 0)
                                    {
                                        strBldDel.Append(" AND ");
                                    }
                                    strBldDel.Append("[");
                                    strBldDel.Append(CheckedIdentifier(Param.Key));
                                    strBldDel.Append("] = @");
                                    strBldDel.Append(ParameterName(Param.Key));
                                }
                            }
                            strBldDel.Append(" ORDER BY UID ");
                            if (bUpdateAll == false)
                            {
                                strBldDel.Append(" LIMIT 1 ");
                            }
                            strBldDel.Append(") ");
                        }
                        using (SLCommand cmdInsert = new SLCommand(strBldDel.ToString(), conn))
                        {
                            for (int i = 0; i < minRowCount; i++)
                            {
                                cmdInsert.Parameters.AddWithValue("@Update_" + ParameterName(listFields[i].Key), listFields[i].Value);
                            }
                            foreach (ITValidationMatchParam Param in MatchList)
                            {
                                cmdInsert.Parameters.AddWithValue("@" + ParameterName(Param.Key), Param.Value);
                            }
                            iResults = GlobalHelpers.SafeInt(cmdInsert.ExecuteNonQuery());
                        }
                    }
				}
				if (ITHardwareBase.GlobalHardware != null)
				{
					ITHardwareBase.GlobalHardware.CollectedDataUpdated();
				}
			}
			catch(Exception ex)
			{
				if (eng != null)
				{
					ErrorLogging.LogExceptionToFileOnly("", ex, eng.Property, eng.GetCurrentLine());
				}
				else
				{
					ErrorLogging.LogExceptionToFileOnly(ex);
				}
			}
			return(iResults);
		}
		/// <summary>
		/// Prepares an upload in three ordered steps with no outer try, so database errors reach
		/// the caller. First ToBeSent is cleared on every row, so rows flagged by an earlier
		/// attempt that no longer match are not carried over. Then unsent rows that match every
		/// pair are flagged. Then those flagged, unsent rows are copied into a fresh table in the
		/// shared clone file. UpdateSentCollect and DeleteToBeSentCollect later act on the same
		/// flags.
		/// </summary>
		public bool CloneCollectedDataForSend(string strProgramName, string strITBPath, ITValidationMatchList MatchList)
		{
			bool blResults = false;
			// mark records for upload that have not been sent and match
			string strDbName = GetCollectedDataFileName(strProgramName, strITBPath);
			string strConn = SLConnection.CreateDBConnectionString(strDbName);
			string strTable = strProgramName + ".itc";

			string strCloneDbName = GetCloneDataFileName(strITBPath);
			string strCloneConn = SLConnection.CreateDBConnectionString(strCloneDbName);

			using(SLConnection conn = new SLConnection(strConn))
			{
				conn.Open();
				StringBuilder strBldDel = new StringBuilder(128);
				strBldDel.Append("UPDATE [");
				strBldDel.Append(strTable);
				strBldDel.Append("] SET [ToBeSent] = 0 ");
				using(SLCommand cmdInsert = new SLCommand(strBldDel.ToString(), conn))
				{
					cmdInsert.ExecuteNonQuery();
				}

				strBldDel = new StringBuilder(128);
				strBldDel.Append("UPDATE [");
				strBldDel.Append(strTable);
				strBldDel.Append("] SET [ToBeSent] = 1 ");
				strBldDel.Append(" WHERE CAST(COALESCE(SentToServer,0) as Int) = 0 ");
				// The WHERE clause already holds the unsent condition, so each match pair is added
				// with a leading AND.
				if (MatchList.Count > 0)
				{
					for (int iMatch=0; iMatch<MatchList.Count; ++iMatch)
					{
						ITValidationMatchParam Param = MatchList[iMatch];
						strBldDel.Append(" AND ");
						strBldDel.Append("[");
						strBldDel.Append(CheckedIdentifier(Param.Key));
						strBldDel.Append("] = @");
						strBldDel.Append(ParameterName(Param.Key));
					}
				}
				using(SLCommand cmdInsert = new SLCommand(strBldDel.ToString(), conn))
				{
					foreach(ITValidationMatchParam Param in MatchList)
					{
						cmdInsert.Parameters.AddWithValue("@" + ParameterName(Param.Key), Param.Value);
					}
					cmdInsert.ExecuteNonQuery();
				}
			}

			// delete existing clone
			try
			{
				// A failed delete is logged and the method continues; the table drop below then
				// clears any old copy inside the leftover file.
				if(File.Exists(strCloneDbName) == true)
				{
					File.Delete(strCloneDbName);
				}
			}
			catch(Exception ex)
			{
				ErrorLogging.LogExceptionToFileOnly(ex);
			}

			// create attach clone table for transfer
			using(SLConnection conn = new SLConnection(strCloneConn))
			{
				int iTableCount = 0;
				conn.Open();
				// check if table exists
				using(SLCommand cmdAlter = new SLCommand("SELECT count(name) FROM sqlite_master WHERE type='table' AND name=@TableName;", conn))
				{
					cmdAlter.Parameters.AddWithValue("@TableName", strTable);
					iTableCount = GlobalHelpers.SafeInt(cmdAlter.ExecuteScalar());
				}
				// A table survives here only when the file delete above failed; dropping it lets
				// CREATE TABLE below succeed.
				if (iTableCount > 0)
				{
					// delete existing table
					using(SLCommand cmdDropTable = new SLCommand("DROP TABLE [" + strTable + "]", conn))
					{
						cmdDropTable.ExecuteNonQuery();
					}
				}
				// The source path goes into a single-quoted SQL literal, so embedded quotes are
				// doubled, e.g. O'Brien becomes O''Brien. SQLite's CREATE TABLE ... AS SELECT
				// copies column names and data but not constraints, so UID in the clone is a plain
				// column without the primary key.
				StringBuilder strBldClone = new StringBuilder(128);
				strBldClone.Append("ATTACH '");
				strBldClone.Append(strDbName.Replace("'", "''"));
				strBldClone.Append("' AS SOURCE;\r\n");
				strBldClone.Append("CREATE TABLE [");
				strBldClone.Append(strTable);
				strBldClone.Append("] AS SELECT * FROM SOURCE.[");
				strBldClone.Append(strTable);
				strBldClone.Append("] WHERE CAST(COALESCE(ToBeSent,0) as Int) <> 0 AND CAST(COALESCE(SentToServer,0) as Int) = 0;");

				using(SLCommand cmdCreateTable = new SLCommand(strBldClone.ToString(), conn))
				{
					cmdCreateTable.ExecuteNonQuery();
					blResults = true;
				}
			}

			return(blResults);
		}

		/// <summary>
		/// Counts rows whose SentToServer is 0 or NULL, with no match filter and no regard to
		/// ToBeSent. Nothing is caught, so errors such as a missing table reach the caller.
		/// </summary>
		public int CountCollectedDataForSend(string strProgramName, string strITBPath)
		{
			int iResult = 0;
			string strDbName = GetCollectedDataFileName(strProgramName, strITBPath);
			string strConn = SLConnection.CreateDBConnectionString(strDbName);
			string strTable = strProgramName + ".itc";

			string strCloneDbName = GetCloneDataFileName(strITBPath);
			string strCloneConn = SLConnection.CreateDBConnectionString(strCloneDbName);

			// count records
			using(SLConnection conn = new SLConnection(strConn))
			{
				conn.Open();
			
				StringBuilder strBldDel = new StringBuilder(128);
				strBldDel.Append("SELECT COUNT(*) FROM [");
				strBldDel.Append(strTable);
				strBldDel.Append("] WHERE CAST(COALESCE(SentToServer,0) as Int) = 0 ");
				using(SLCommand cmdInsert = new SLCommand(strBldDel.ToString(), conn))
				{
					iResult = GlobalHelpers.SafeInt(cmdInsert.ExecuteScalar());
				}
			}

			return(iResult);
		}

        /// <summary>
        /// Reads from a clone file given by path rather than from the program's main file, and
        /// returns each distinct non-empty value of one column, trimmed. DISTINCT is applied before
        /// trimming, so values that differ only in surrounding spaces can appear more than once in
        /// the list.
        /// </summary>
        public List<string> LookupImageFilesFromClone(string strProgramName, string strCloneITCXFile, string strFieldName)
        {
            List<string> images = new List<string>();
            try
            {
                string strConn = SLConnection.CreateDBConnectionString(strCloneITCXFile); // data connection
                string strTable = strProgramName + ".itc";
                using (SLConnection conn = new SLConnection(strConn))
                {
                    conn.Open();

                    StringBuilder strBldDel = new StringBuilder(256);
                    strBldDel.Append("SELECT DISTINCT [");
                    strBldDel.Append(CheckedIdentifier(strFieldName));
                    strBldDel.Append("] FROM [");
                    strBldDel.Append(strTable);
                    strBldDel.Append("]");
                    using (SLCommand cmdInsert = new SLCommand(strBldDel.ToString(), conn))
                    {
                        using (SLDataReader reader = cmdInsert.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // Blank or whitespace-only values are skipped, so rows without an
                                // image do not add empty entries.
                                string strImage = GlobalHelpers.SafeString(reader[strFieldName]).Trim();
                                if (strImage.Length > 0)
                                {
                                    images.Add(strImage);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }
            return images;
        }
	}
}
