/*
 * Keeps a set of named in-memory string tables that scripts create, fill, query and delete by
 * name. Each table is a DataTable held in a private ScriptTable wrapper. Table and field names are
 * upper-cased before use, so lookups ignore case. Row numbers passed in or returned are 1-based
 * and are converted to the DataTable's 0-based positions. A lock on the dictionary guards adding,
 * finding and removing tables, but several methods edit rows or columns after that lock is
 * released. Most changing methods notify ITHardwareBase.GlobalHardware, when it is set, and most
 * public methods catch and log exceptions and return a default.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data;

using NorsaTec;
using NorsaTec.ITHardwareBase;

using EvneNex.Lists;
using EvneNex.Scripting;

namespace EvneNex.Tables
{
	public class ScriptTables
	{
		/// <summary>
		/// Wraps one DataTable; ReplaceTable swaps the held instance, so code that read Table
		/// earlier keeps the old object.
		/// </summary>
		private class ScriptTable
		{
			private DataTable _dtTable = new DataTable();

			public ScriptTable()
			{
			}

			public DataTable Table
			{
				get { return (_dtTable); }
			}

			public DataColumnCollection Columns
			{
				get { return (_dtTable.Columns); }
			}

			public DataRowCollection Rows
			{
				get { return (_dtTable.Rows); }
			}

			public DataRow NewRow()
			{
				return (_dtTable.NewRow());
			}

			public void ReplaceTable(DataTable dtTable)
			{
				_dtTable = dtTable;
			}

			/// <summary>
			/// Hands NewTable a DataTable.Copy of this table, with its own schema and rows, so
			/// later edits to either table do not reach the other.
			/// </summary>
			public void CloneTable(ScriptTable NewTable)
			{
				NewTable.ReplaceTable(_dtTable.Copy());
			}
		}

		/// <summary>
		/// Maps each upper-cased table name to its table; it is also the lock object for every
		/// access to the dictionary.
		/// </summary>
		private Dictionary<string, ScriptTable> _ScriptTables = new Dictionary<string, ScriptTable>();

		public ScriptTables()
		{
		}

		/// <summary>
		/// Returns a snapshot of the keys, so names come back upper-cased in the dictionary's
		/// enumeration order.
		/// </summary>
		public string[] GetTableNames()
		{
			string[] sRet = new string[]{};
			lock (_ScriptTables)
			{
				sRet = _ScriptTables.Keys.ToArray();
			}
			return (sRet);
		}

		/// <summary>
		/// Returns the live DataTable rather than a copy, so edits made through it show up in
		/// script lookups without any update notice. A missing name yields a new empty DataTable
		/// and, unlike most lookups below, creates no entry.
		/// </summary>
		public DataTable GetUnderlyingTable(string strTableName)
		{
			DataTable dtRet = new DataTable();
			try
			{
				ScriptTable Table = null;
				string strTable = strTableName.ToUpper();
				lock (_ScriptTables)
				{
					if (_ScriptTables.TryGetValue(strTable, out Table))
						dtRet = Table.Table;
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
			return (dtRet);
		}

		/// <summary>
		/// Drops every table without notifying GlobalHardware.
		/// </summary>
		public void Clear()
		{
			lock (_ScriptTables)
			{
				_ScriptTables.Clear();
			}
		}

		/// <summary>
		/// Creates the entry when it is missing, then points it at dtTable itself rather than a
		/// copy, so the caller and the script tables share that object.
		/// </summary>
		public void ReplaceTable(string strTableName, DataTable dtTable)
		{
			try
			{
				ScriptTable Table = null;
				string strTable = strTableName.ToUpper();
				lock (_ScriptTables)
				{
					if (_ScriptTables.TryGetValue(strTable, out Table) == false)
					{
						Table = new ScriptTable();
					_ScriptTables.Add(strTable, Table);
					}
				}
				if (Table != null)
				{
					Table.ReplaceTable(dtTable);
					// The notice carries the name as passed, not the upper-cased key: "parts" is
					// stored as "PARTS" but reported as "parts".
					if (ITHardwareBase.GlobalHardware != null)
						ITHardwareBase.GlobalHardware.ScriptTableUpdated(strTableName);
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
		}

		/// <summary>
		/// Copies the column structure and the rows of the source. Any existing destination
		/// is removed first. A missing source leaves the destination alone.
		/// </summary>
		public void TableClone(string strSourceTableName, string strDestTableName)
		{
			try
			{
				ScriptTable SourceTable = null;
				ScriptTable DestTable = null;
				string strSourceTable = strSourceTableName.ToUpper();
				string strDestTable = strDestTableName.ToUpper();
				lock (_ScriptTables)
				{
					if (_ScriptTables.TryGetValue(strSourceTable, out SourceTable) && (_ScriptTables.ContainsKey(strDestTable)))
					{
						_ScriptTables.Remove(strDestTable);
                    }
                }
				// Using the same name for source and destination also works: the entry is removed,
				// then re-added as a copy of the still-held source.
				if (SourceTable != null)
				{
					DestTable = new ScriptTable();
					SourceTable.CloneTable(DestTable);
					lock (_ScriptTables)
					{
						_ScriptTables.Add(strDestTable, DestTable);
					}

					if (ITHardwareBase.GlobalHardware != null)
						ITHardwareBase.GlobalHardware.ScriptTableUpdated(strDestTableName);
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
		}

		/// <summary>
		/// Appends a copy of one source row, chosen by its 1-based number, to a destination table
		/// that must already exist; neither table is created when missing.
		/// </summary>
		public void TableCopyRow(string strSourceTableName, int iRowIdx, string strDestTableName)
		{
			try
			{
				ScriptTable SourceTable = null;
				ScriptTable DestTable = null;
				string strSourceTable = strSourceTableName.ToUpper();
				string strDestTable = strDestTableName.ToUpper();
				// Converts the 1-based number to 0-based, so row 1 becomes index 0; an input of 0,
				// or one past Rows.Count, fails the range check and nothing is added.
				iRowIdx--;
				lock (_ScriptTables)
				{
					if (_ScriptTables.TryGetValue(strSourceTable, out SourceTable))
					{
						_ScriptTables.TryGetValue(strDestTable, out DestTable);
                    }
                }
				if ((SourceTable != null) && (DestTable != null) && (iRowIdx < SourceTable.Rows.Count) && (iRowIdx >= 0))
				{
					DataRow SourceRow = SourceTable.Rows[iRowIdx];
					DataRow DestRow = DestTable.NewRow();
					// Columns are matched by name, so only columns present in both tables are
					// filled. Destination-only columns keep the new row's default, and source-only
					// columns are dropped.
					foreach (DataColumn ColDest in DestTable.Columns)
					{
						if (SourceTable.Columns.Contains(ColDest.ColumnName))
							DestRow[ColDest.ColumnName] = SourceRow[ColDest.ColumnName];
					}
					DestTable.Rows.Add(DestRow);

					if (ITHardwareBase.GlobalHardware != null)
						ITHardwareBase.GlobalHardware.ScriptTableUpdated(strDestTableName);
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
		}

		/// <summary>
		/// Creating an existing name leaves its table and rows untouched, but the update notice is
		/// still sent.
		/// </summary>
		public void TableCreate(string strTableName)
		{
			try
			{
				string strTable = strTableName.ToUpper();
				lock (_ScriptTables)
				{
					if (_ScriptTables.ContainsKey(strTable) == false)
					{
						ScriptTable Table = new ScriptTable();
                        _ScriptTables.Add(strTable, Table);
					}
				}
				if (ITHardwareBase.GlobalHardware != null)
					ITHardwareBase.GlobalHardware.ScriptTableUpdated(strTableName);
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
		}

		/// <summary>
		/// Adds the upper-cased field as a string column, creating the table if needed; an existing
		/// column is left as is and no notice is sent.
		/// </summary>
		public void TableAddField(string strTableName, string strFieldName)
		{
			try
			{
				ScriptTable Table = null;
				string strTable = strTableName.ToUpper();
				string strField = strFieldName.ToUpper();
				lock (_ScriptTables)
				{
					if (_ScriptTables.TryGetValue(strTable, out Table) == false)
					{
						Table = new ScriptTable();
					    _ScriptTables.Add(strTable, Table);
					}
				}
				if ((Table != null) && (Table.Columns.Contains(strField) == false))
				{
					Table.Columns.Add(strField, typeof(string));
					if (ITHardwareBase.GlobalHardware != null)
						ITHardwareBase.GlobalHardware.ScriptTableUpdated(strTableName);
                }
            }
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
		}

		/// <summary>
		/// Returns the new row's 1-based number, for example 1 for the first row of an empty table,
		/// or -1 when an exception is logged.
		/// </summary>
		public int TableAddRow(string strTableName)
		{
			int iRet = -1;
			try
			{
				ScriptTable Table = null;
				string strTable = strTableName.ToUpper();
				lock (_ScriptTables)
				{
					if (_ScriptTables.TryGetValue(strTable, out Table) == false)
					{
						Table = new ScriptTable();
						_ScriptTables.Add(strTable, Table);
					}
				}
				if (Table != null)
				{
					DataRow NewRow = Table.NewRow();
					Table.Rows.Add(NewRow);
                    
                    iRet = Table.Rows.IndexOf(NewRow);
                    iRet++;

					if (ITHardwareBase.GlobalHardware != null)
						ITHardwareBase.GlobalHardware.ScriptTableUpdated(strTableName);
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
			return (iRet);
		}

		/// <summary>
		/// Takes the row number as a string. A missing table is created, but it has no rows, so the
		/// range check then skips the write.
		/// </summary>
		public void TableSetField(string strTableName, string strRowIndex, string strField, string strValue)
		{
			try
			{
				ScriptTable Table = null;
				string strTable = strTableName.ToUpper();
				int iRow = GlobalHelpers.SafeInt(strRowIndex);
				string strFld = strField.ToUpper();
				iRow--;
				lock (_ScriptTables)
				{
					if (_ScriptTables.TryGetValue(strTable, out Table) == false)
					{
						Table = new ScriptTable();
						_ScriptTables.Add(strTable, Table);
                    }
				}
				if ((Table != null) && (iRow < Table.Rows.Count) && (iRow >= 0))
				{
					DataRow myRow = Table.Rows[iRow];
					// An unknown field leaves the row unchanged, yet the notice below is still
					// sent because the row number was valid.
					if (Table.Columns.Contains(strFld))
						myRow[strFld] = strValue;

					if (ITHardwareBase.GlobalHardware != null)
						ITHardwareBase.GlobalHardware.ScriptTableUpdated(strTableName);
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
		}

		/// <summary>
		/// Returns the 1-based number of a row whose field equals strValue (ignoring case), or 0
		/// when no row matches or the field does not exist.
		/// </summary>
		public int TableFindRow(string strTableName, string strField, string strValue)
		{
			int iRet = 0;
			try
			{
				ScriptTable Table = null;
				string strTable = strTableName.ToUpper();
				string strFld = strField.ToUpper();
				lock (_ScriptTables)
				{
					if (_ScriptTables.TryGetValue(strTable, out Table) == false)
					{
						Table = new ScriptTable();
						_ScriptTables.Add(strTable, Table);
					}
				}
				if (Table != null)
				{
					// The loop does not stop at a match, so when several rows match the last one
					// wins; matches at indexes 1 and 3 return 4.
					for (int i = 0; i < Table.Rows.Count; i++)
					{
						DataRow myRow = Table.Rows[i];
						if (Table.Columns.Contains(strFld) && (string.Compare(GlobalHelpers.SafeString(myRow[strFld]), strValue, true) == 0))
						{
							iRet = i;
							iRet++;
						}
					}
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
			return (iRet);
		}

		/// <summary>
		/// Returns "" for an unknown field or an out-of-range row; a missing table is created empty
		/// as a side effect.
		/// </summary>
		public string TableGetField(string strTableName, string strRowIndex, string strField)
		{
			string sRet = "";
			try
			{
				ScriptTable Table = null;
				string strTable = strTableName.ToUpper();
				int iRow = GlobalHelpers.SafeInt(strRowIndex);
				string strFld = strField.ToUpper();
				iRow--;
				lock (_ScriptTables)
				{
					if (_ScriptTables.TryGetValue(strTable, out Table) == false)
					{
						Table = new ScriptTable();
						_ScriptTables.Add(strTable, Table);
					}
				}
				if ((Table != null) && (iRow < Table.Rows.Count) && (iRow >= 0))
				{
					DataRow myRow = Table.Rows[iRow];
					if (Table.Columns.Contains(strFld))
						sRet = GlobalHelpers.SafeString(myRow[strFld]);
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
			return (sRet);
		}

		/// <summary>
		/// Replaces the list's contents with one name/value entry per column, in column order. An
		/// invalid row leaves the list untouched, because the clear only happens after the range
		/// check.
		/// </summary>
		public void TableRowToList(string strTableName, string strRowIndex, string strListName, ScriptLists ScriptLists)
		{
			try
			{
				ScriptTable Table = null;
				string strTable = strTableName.ToUpper();
				int iRow = GlobalHelpers.SafeInt(strRowIndex);
				iRow--;
				lock (_ScriptTables)
				{
					if (_ScriptTables.TryGetValue(strTable, out Table) == false)
					{
						Table = new ScriptTable();
						_ScriptTables.Add(strTable, Table);
					}
				}
				if ((Table != null) && (iRow < Table.Rows.Count) && (iRow >= 0))
				{
					DataRow myRow = Table.Rows[iRow];
					ScriptLists.ListClear(strListName);
					foreach (DataColumn Col in Table.Columns)
						ScriptLists.ListAdd(strListName, Col.ColumnName, GlobalHelpers.SafeString(myRow[Col.ColumnName]));
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
		}

		/// <summary>
		/// The notice is sent whether or not the table existed.
		/// </summary>
		public void TableDelete(string strTableName)
		{
			try
			{
				string strTable = strTableName.ToUpper();
				lock (_ScriptTables)
				{
					if (_ScriptTables.ContainsKey(strTable))
						_ScriptTables.Remove(strTable);
				}
				if (ITHardwareBase.GlobalHardware != null)
					ITHardwareBase.GlobalHardware.ScriptTableUpdated(strTableName);
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
		}

		/// <summary>
		/// Removal happens inside the lock, and the notice is sent even when the table or field was
		/// missing.
		/// </summary>
		public void TableRemoveField(string strTableName, string strFieldName)
		{
			try
			{
				ScriptTable Table = null;
				string strTable = strTableName.ToUpper();
				string strField = strFieldName.ToUpper();
				lock (_ScriptTables)
				{
					if (_ScriptTables.TryGetValue(strTable, out Table) && (Table.Columns.Contains(strField)))
					{
						Table.Columns.Remove(strField);
					}
				}
				if (ITHardwareBase.GlobalHardware != null)
					ITHardwareBase.GlobalHardware.ScriptTableUpdated(strTableName);
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
		}

		/// <summary>
		/// Removes by 1-based number, so later rows shift down: removing "2" from three rows makes
		/// the old row 3 into row 2.
		/// </summary>
		public void TableRemoveRow(string strTableName, string strRowIndex)
		{
			try
			{
				ScriptTable Table = null;
				string strTable = strTableName.ToUpper();
				int iRow = GlobalHelpers.SafeInt(strRowIndex);
				iRow--;
				lock (_ScriptTables)
				{
					if (_ScriptTables.TryGetValue(strTable, out Table) && (iRow < Table.Rows.Count) && (iRow >= 0))
					{
						Table.Rows.RemoveAt(iRow);
					}
				}
				if (ITHardwareBase.GlobalHardware != null)
					ITHardwareBase.GlobalHardware.ScriptTableUpdated(strTableName);
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
		}

		/// <summary>
		/// Keeps the columns and empties only the rows.
		/// </summary>
		public void TableRemoveAllRows(string strTableName)
		{
			try
			{
				ScriptTable Table = null;
				string strTable = strTableName.ToUpper();
				lock (_ScriptTables)
				{
					if (_ScriptTables.TryGetValue(strTable, out Table))
						Table.Rows.Clear();
                }
				if (ITHardwareBase.GlobalHardware != null)
					ITHardwareBase.GlobalHardware.ScriptTableUpdated(strTableName);
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
		}

		/// <summary>
		/// Unknown tables count as 0 rows and are not created.
		/// </summary>
		public int TableRowCount(string strTableName)
		{
			int iRet = 0;
			try
			{
				ScriptTable Table = null;
				string strTable = strTableName.ToUpper();
				lock (_ScriptTables)
				{
					if (_ScriptTables.TryGetValue(strTable, out Table))
						iRet = Table.Rows.Count;
                }
            }
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
			return (iRet);
		}
	}
}
