using System;
using System.Collections.Generic;
using System.Data;
using NorsaTec;
using EvneNex.Elements;
using EvneNex.Archiver;


namespace EvneNex.StringTable
{
	//////////////////////////////
	//////////////////////////////
	class ITStringTable
	{
		/// <summary> XML node for string table </summary>
		internal const string sStringTableNode = "StringTable";
		/// <summary> Key prefix for string table key field </summary>
		internal const string sStringTableKeyField = "Key";
		/// <summary> The name of the default language column </summary>
		internal const string sStringTableDefaultField = "Default";

		/// <summary> The string table data </summary>
		private DataTable	_StringTable = new DataTable();

		//////////////////////////////
		public ITStringTable()
		//////////////////////////////
		{
			// Column 0 always holds the key and column 1 the default language, so a new table has
			// one language, "Default", before anything is loaded.
			_StringTable.Rows.Clear();
			_StringTable.Columns.Clear();
			_StringTable.Columns.Add( sStringTableKeyField );
			_StringTable.Columns.Add( sStringTableDefaultField );
		}

		//////////////////////////////
		private static string EscapeFilterValue( string strValue )
		//////////////////////////////
		{
			// Doubles single quotes so a key can sit inside a quoted DataTable.Select filter, e.g.
			// O'Brien becomes O''Brien. A null key stays null and ends up as an empty quoted value
			// in the filter.
			return strValue == null ? null : strValue.Replace( "'", "''" );
		}

		//////////////////////////////
		public DataTable GetDataTable()
		{
			return _StringTable;
		}

		public List<string> GetLanguages()
		//////////////////////////////
		{
			List<string> list = new System.Collections.Generic.List<string>();
			try
			{
				// Starts at 1 to leave out the key column, so the default language column is
				// always the first entry returned.
				for (int iCol=1; iCol<_StringTable.Columns.Count; iCol++)
				{
					DataColumn dataColumn = _StringTable.Columns[ iCol ];
					list.Add( dataColumn.ColumnName );
				}
			}
			catch {}

			return list;
		}

		//////////////////////////////
		public bool IsValidLanguage( string strLanguage )
		//////////////////////////////
		{
			bool bRet = false;
			try
			{
				// Column lookup goes by column name, so the key column name also counts as a
				// language here.
				if (_StringTable.Columns.Contains( strLanguage ))
				{
					bRet = true;
				}
			}
			catch {}

			return bRet;
		}

		//////////////////////////////
		public void CreateStringTableEntry( string strLanguage, string strKey, string strValue )
		//////////////////////////////
		{
			try
			{
				if (_StringTable != null)
				{
					// If the language is invalid, use default language
					if (IsValidLanguage( strLanguage ) == false)
						strLanguage = sStringTableDefaultField;

					// Make sure column is valid and key doesnt exist
					if (_StringTable.Columns.Contains( strLanguage ) &&
						_StringTable.Select( "Key = '" + EscapeFilterValue( strKey ) + "'" ).Length == 0)
					{

						DataRow	dr = _StringTable.NewRow();
						dr[ sStringTableKeyField ] = strKey;
						dr[strLanguage] = strValue;
						_StringTable.Rows.Add( dr );

						// AcceptChanges will sort the new row
						_StringTable.AcceptChanges();
					}
				}
			}
			catch {}
		}

		//////////////////////////////
		public void SetStringTableEntry( string strLanguage, string strKey, string strValue )
		//////////////////////////////
		{
			try
			{
				if (_StringTable != null)
				{
					//  if the language is invalid, use default language
					if (IsValidLanguage( strLanguage ) == false)
						strLanguage = sStringTableDefaultField;
					
					// Make sure column is valid
					if (_StringTable.Columns.Contains( strLanguage ))
					{
						// See if record already exists
						DataRow[] rows = _StringTable.Select( "Key = '" + EscapeFilterValue( strKey ) + "'" );
						// Only the first matching row is updated if a key occurs more than once.
						if (rows.Length != 0)
						{
							// Other language columns of the row keep their values; only this
							// language changes.
							rows[0][strLanguage] = strValue;
	
							// Enforce sort order
							rows[0].AcceptChanges();
							_StringTable.AcceptChanges();
						}
						else
						{
							// Create a new string table entry
							DataRow	dr = _StringTable.NewRow();
							dr[ sStringTableKeyField ] = strKey;
							dr[strLanguage] = strValue;
							_StringTable.Rows.Add( dr );

							// AcceptChanges will sort the new row
							_StringTable.AcceptChanges();
						}
					}
				}
			}
			catch {}
		}

		//////////////////////////////
		public string GetStringTableEntry( string strLanguage, string strKey )
		//////////////////////////////
		{
			// Null means the key was not found; an empty string means the key exists but has no
			// text in that language.
			string	strRen = null;
			try
			{
				if (_StringTable != null)
				{
					//  if the language is invalid, use default language
					if (IsValidLanguage( strLanguage ) == false)
						strLanguage = sStringTableDefaultField;
					
					// Make sure column is valid
					if (_StringTable.Columns.Contains( strLanguage ))
					{
						DataRow[] rows = _StringTable.Select( "Key = '" + EscapeFilterValue( strKey ) + "'" );
						if (rows.Length != 0)
							strRen = GlobalHelpers.SafeString( rows[0][strLanguage] );
					}
				}
			}
			catch {}

			return strRen;
		}

		//////////////////////////////
		public string GetStringTableEntryOrDefault( string strLanguage, string strKey )
		//////////////////////////////
		{
			// Unlike GetStringTableEntry, a missing key gives an empty string rather than null.
			string	strRen = "";
			try
			{
				if (_StringTable != null)
				{
					//  if the language is invalid, use default language
					if (IsValidLanguage( strLanguage ) == false)
						strLanguage = sStringTableDefaultField;
					
					// Make sure column is valid
					if (_StringTable.Columns.Contains( strLanguage ))
					{
						DataRow[] rows = _StringTable.Select( "Key = '" + EscapeFilterValue( strKey ) + "'" );
						if (rows.Length != 0)
						{
							// An empty cell in the requested language falls back to the default
							// column for the same key.
							strRen = GlobalHelpers.SafeString( rows[0][strLanguage] );
							
							// If no string in language, use default string
							if (strRen.Length == 0)
								strRen = GlobalHelpers.SafeString( rows[0][sStringTableDefaultField] );
						}
					}
				}
			}
			catch {}

			return strRen;
		}

		//////////////////////////////
		public void RemoveStringTableEntry( string strKey )
		//////////////////////////////
		{
			try
			{
				if (_StringTable != null)
				{
					DataRow[] rows = _StringTable.Select( "Key = '" + EscapeFilterValue( strKey ) + "'" );
					if (rows.Length != 0)
					{
						// Removes only the first row with this key.
						_StringTable.Rows.Remove( rows[0] );
					}
				}
			}
			catch {}
		}

		///////////////////////////////////////
		public void RenameStringTableKey( string strOldKey, string strNewKey )
		///////////////////////////////////////
		{
			try
			{
				if (_StringTable != null)
				{
					DataRow[] rows = _StringTable.Select( "Key = '" + EscapeFilterValue( strOldKey ) + "'" );
					if (rows.Length != 0)
					{
						// Column 0 is the key column.
						rows[0][0] = strNewKey;
						// Enforce sort order
						rows[0].AcceptChanges();
					}
				}
			}
			catch {}
		}

		///////////////////////////////////////
		public void RenameStringTableKeyStartsWith( string strOldKeyPrefix, string strNewKeyPrefix )
		///////////////////////////////////////
		{
			try
			{
				if (_StringTable != null)
				{
					foreach (DataRow	row in _StringTable.Rows)
					{
						string	strKey = GlobalHelpers.SafeString( row[0] );

						// The prefix match ignores case under the current culture, while the new
						// prefix is written exactly as given.
						if (strKey.StartsWith( strOldKeyPrefix, System.StringComparison.CurrentCultureIgnoreCase ))
						{
							// Swaps the prefix and keeps the rest of the key: old prefix "btn",
							// new prefix "Button", key "BtnOk" gives "ButtonOk". A key equal to
							// the old prefix becomes just the new prefix.
							string	strSuffix = strNewKeyPrefix;
							if (strKey.Length > strOldKeyPrefix.Length)
								strSuffix += strKey.Substring( strOldKeyPrefix.Length );

							row[0] = strSuffix;
							row.AcceptChanges();
						}
					}
				}
			}
			catch {}
		}

		/// <summary>
		/// Writes the table as Load reads it: a StaticList whose fields are the language columns
		/// and whose items hold the key as item data.
		/// </summary>
		internal void Save( ArchiverSave save )
		{
			StaticList	list = new StaticList();
			for (int iCol=1; iCol<_StringTable.Columns.Count; iCol++)
				list.AddField( _StringTable.Columns[ iCol ].ColumnName );
			foreach (DataRow row in _StringTable.Rows)
			{
				StaticListItem	item = new StaticListItem();
				item.ItemData = row[0].ToString();
				for (int iCol=1; iCol<_StringTable.Columns.Count; iCol++)
					item.AddField( row[iCol].ToString() );
				list.AddListItem( item );
			}
			save.StartObject( sStringTableNode );
			list.Save( save );
			save.EndObject();
		}

		/////////////////////////////////
		internal bool Load( ArchiverLoad load )
		/////////////////////////////////
		{
			bool bRet = false;

			string	strElement = "";
			bool	bListLoaded = true;

			try
			{
				// Get next element type
				strElement = load.GetNextElement( true );
				if (strElement.Length > 0)
				{
					// Get the archiver for this element
					ArchiverLoad arcLoad = load.CreateFromElement();

					StaticList	list = new StaticList();
					if (strElement == "StaticList")
					{
						bListLoaded = list.Load( arcLoad );
						if (bListLoaded == true)
						{
							// Load list into datatable
							_StringTable.Rows.Clear();
							// Replaces the whole table. Column order follows the loaded list, so
							// its first field becomes the default column.
							_StringTable.Columns.Clear();
							_StringTable.Columns.Add( sStringTableKeyField );

							// Add other columns
							for (int iField=0; iField<list.FieldCount; iField++)
							{
								_StringTable.Columns.Add( list.GetFieldAt(iField) );
							}

							// Add rows
							for (int iRow=0; iRow<list.Count; iRow++)
							{
								StaticListItem	item = list.GetListItemAt(iRow);
								DataRow row = _StringTable.NewRow();
								// The item data becomes the key in column 0; field i goes to
								// column i+1.
								row[0] = item.ItemData;
								for (int iField=0; iField<list.FieldCount; iField++)
									row[iField+1] = item.GetFieldAt( iField );

								_StringTable.Rows.Add( row );
							}
							_StringTable.AcceptChanges();

							// Make sure we have at least two columns
							if (_StringTable.Columns.Count < 1)
								_StringTable.Columns.Add( sStringTableKeyField );
							// A list with no fields still gets a default column, but it is added
							// after the rows, so those rows hold null there.
							if (_StringTable.Columns.Count < 2)
								_StringTable.Columns.Add( sStringTableDefaultField );
						}
					}

					// Dont forget to close the stream after we are done
					arcLoad.CloseArchive();
				}

				// Returns true whenever no exception occurs and the list loaded, even if the element
				// was empty or was not a StaticList.
				bRet = bListLoaded;
			}
			catch (Exception e)
			{
				ErrorLogging.LogException( e );
			}

			return bRet;
		}

	}
}
