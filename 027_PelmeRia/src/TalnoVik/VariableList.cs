/*
 * Stores script variables as upper-cased name and string value pairs; assignment, lookup and
 * clearing run under a lock on the dictionary. Callers walk the variables by calling GetEnumerator
 * and then GetNextVariable repeatedly, and LoadVariableList refills the list from an archive.
 */
using System;
using System.Collections.Generic;
using NorsaTec;
using EvneNex;
using EvneNex.Archiver;

namespace TalnoVik
{
	internal class VariableList
	{
		private Dictionary<string, string> _listVariables = new Dictionary<string,string>();

		public bool AssignVariable(string strVarName, string Value)
		{
			bool bRet = true;
			// Because names are upper-cased, "count" and "COUNT" are one variable, and assigning
			// again overwrites the value.
			string varname = strVarName.ToUpper();
			lock (_listVariables)
				_listVariables[varname] = Value;

			return bRet;
		}

		public bool GetVariable(string strVarName, ref string strResult)
		{
			bool bRet = false;
			string varname = strVarName.ToUpper();
			lock (_listVariables)
				bRet = _listVariables.TryGetValue(varname, out strResult);
			return bRet;
		}
		public void Clear()
		{
			lock (_listVariables)
				_listVariables.Clear();
		}

		/// <summary>
		/// Returns the dictionary's struct enumerator boxed as an object, to be passed back into
		/// GetNextVariable.
		/// </summary>
		public object GetEnumerator()
		{
			Dictionary<string, string>.Enumerator enumerator = _listVariables.GetEnumerator();
			return enumerator;
		}
		public bool GetNextVariable(ref object oEnumerator, ref string strName, ref string strValue)
		{
			bool bRet = false;
			try
			{
				// Unboxing makes a copy, so storing it back into oEnumerator is what lets the next
				// call continue instead of restarting.
				Dictionary<string, string>.Enumerator enumerator = (Dictionary<string, string>.Enumerator)oEnumerator;
				if (enumerator.MoveNext())
				{
					strName = enumerator.Current.Key;
					strValue = enumerator.Current.Value;
					oEnumerator = enumerator;
					bRet = true;
				}
			}
			catch (Exception exc)
			{
				// A wrong object type or a list changed during the walk lands here; the error is
				// logged and false is returned.
				ErrorLogging.LogException(exc);
			}
			return bRet;
		}

		public void SaveVariableList(ArchiverSave save, string strNodeName, string strRemoveChar)
		{
		}
		public void LoadVariableList(ArchiverLoad load, string strNodeName, string strIdentifierChar)
		{
			string strElement = "";
			Clear();
			try
			{
				do
				{
					// The loop ends when GetNextElement returns an empty name.
					strElement = load.GetNextElement(true);
					if (strElement.Length > 0)
					{
						ITPropertyType<string> prop = new ITPropertyType<string>("", "", null);
						prop.LoadProperty(load);

						string strVarName;
						if (strIdentifierChar.Length > 0)
						{
							// With identifier "%", an element COUNT is stored as "%COUNT%".
							strVarName = strIdentifierChar + strElement + strIdentifierChar;
						}
						else
						{
							strVarName = strElement;
						}
						AssignVariable(strVarName, prop.DesignValue);
					}
				} while (strElement != "");
			}
			catch (Exception exc)
			{
				// On error, the variables loaded so far stay in the list.
				ErrorLogging.LogException(exc);
			}
		}
		
	}
}
