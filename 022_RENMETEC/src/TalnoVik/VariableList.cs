/*
 * Stores script variables as strings keyed by upper-cased name, so lookups ignore case, and each
 * dictionary access is made under a lock on the dictionary. Callers walk the list by fetching an
 * opaque enumerator and passing it back to GetNextVariable. LoadVariableList replaces the contents
 * from an archive.
 */
using System;
using System.Collections.Generic;

using NorsaTec;
using EvneNex;
using EvneNex.Archiver;

namespace TalnoVik
{
	/// <summary>
	/// VariableList provides all the Variable specific operations
	/// </summary>

	internal class VariableList
	{
		private Dictionary<string,string>		_listVariables = new Dictionary<string,string>();

		public bool AssignVariable( string strVarName, string Value )
		{
			bool b = true;
			string strVarNameTest = strVarName.ToUpper();

			lock( _listVariables )
			{
				_listVariables[ strVarNameTest ] = Value;
			}

			return b;
		}

		public bool GetVariable( string strVarName, ref string strResult )
		{
			bool b = false;
			string varTest = strVarName.ToUpper();

			lock( _listVariables )
			{
				b = _listVariables.TryGetValue( varTest, out strResult );
			}

			return b;
		}

		public void Clear()
		{
			lock( _listVariables )
			{
				_listVariables.Clear();
			}
		}

		public object GetEnumerator()
		{
			Dictionary<string, string>.Enumerator oEnum = _listVariables.GetEnumerator();

			return oEnum;
		}

		public bool GetNextVariable( ref object oEnumerator, ref string strName, ref string strValue )
		{
			bool b = false;

			try
			{
				Dictionary<string,string>.Enumerator oEnum = (Dictionary<string,string>.Enumerator)oEnumerator;

				if ( oEnum.MoveNext() )
				{
					strName = oEnum.Current.Key;
					strValue = oEnum.Current.Value;
					// The enumerator is a struct, so the unboxed copy must be written back.
					// Otherwise the caller's object would never advance and the first entry would
					// repeat.
					oEnumerator = oEnum;
					b = true;
				}
			}
			catch ( Exception e )
			{
				ErrorLogging.LogException( e );
			}

			return b;
		}

		public void SaveVariableList( ArchiverSave save, string strNodeName, string strRemoveChar )
		{
		}

		public void LoadVariableList( ArchiverLoad load, string strNodeName, string strIdentifierChar )
		{
			string strVarName = "";
			Clear();

			try
			{
					// Reads name and value pairs until the next element name is empty. An
					// exception is logged and keeps the variables read so far.
					do
					{
						strVarName = load.GetNextElement( true );

						// Assume that the element contained the name
						if ( strVarName.Length > 0 )
						{
							ITPropertyType<string> pt = new ITPropertyType<string>("", "", null );
						
							pt.LoadProperty( load );

							string strAssignName;
							if ( strIdentifierChar.Length > 0 )
							{
								// With identifier char "%", a stored name X becomes "%X%" before
								// assignment.
								strAssignName = strIdentifierChar + strVarName + strIdentifierChar;
							}
							else
							{
								strAssignName = strVarName;
							}

							AssignVariable( strAssignName, pt.DesignValue );
						}
					} while ( strVarName != "" );
			}
			catch ( Exception e )
			{
				ErrorLogging.LogException( e );
			}
		}
	}
}
