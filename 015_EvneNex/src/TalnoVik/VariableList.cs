/*
 * Keeps script variables as name-to-text pairs in a dictionary keyed by the upper-cased name, so
 * lookups ignore letter case. Assign, get and clear lock the dictionary. Callers walk the pairs by
 * taking the object from GetEnumerator and passing it repeatedly to GetNextVariable.
 * LoadVariableList rebuilds the set from an archive, reading one named element after another until
 * an empty name marks the end.
 */
using System;
using System.Collections.Generic;
using EvneNex;
using EvneNex.Archiver;

namespace TalnoVik
{
	internal class VariableList
	{
		private Dictionary<String, String> _listVariables = new Dictionary<String, String>();

		/// <summary>
		/// Adds a new name or overwrites an existing one, and returns true in either case.
		/// </summary>
		public bool AssignVariable(String strVarName, String Value)
		{
			bool bResult = true;

			String strSafeName = strVarName.ToUpper();

			lock (_listVariables)
			{
				_listVariables[strSafeName] = Value;
			}


			return bResult;
		}

		public Boolean GetVariable(String strVarName, ref String strResult)
		{
			bool bResult = false;

			String strSafeName = strVarName.ToUpper();

			lock (_listVariables)
			{
				// When the name is missing this returns false and strResult is set to null, since
				// TryGetValue writes the default value.
				bResult = _listVariables.TryGetValue(strSafeName, out strResult);
			}

			return bResult;
		}

		public void Clear()
		{
			lock (_listVariables)
			{
				_listVariables.Clear();
			}
		}

		public object GetEnumerator()
		{
			return _listVariables.GetEnumerator();
		}

		/// <summary>
		/// The enumerator is a struct passed in boxed form, so the cast advances a copy that is
		/// then stored back in oEnumerator so the caller's next call continues from there. A wrong
		/// object type throws inside the try, is logged, and gives false.
		/// </summary>
		public bool GetNextVariable(ref object oEnumerator, ref String strName, ref String strValue)
		{
			bool bResult = false;

			try
			{
				Dictionary<String, String>.Enumerator eTest = (Dictionary<String, String>.Enumerator)oEnumerator;

				if (eTest.MoveNext())
				{
					strName = eTest.Current.Key;
					strValue = eTest.Current.Value;

					oEnumerator = eTest;
					bResult = true;
				}
			}
			catch (Exception ex)
			{
				NorsaTec.ErrorLogging.LogException(ex);
			}

			return bResult;
		}

		public void SaveVariableList(ArchiverSave save, String strNodeName, String strRemoveChar)
		{

		}

		public void LoadVariableList(ArchiverLoad load, String strNodeName, String strIdentifierChar)
		{
			String strElement = "";
			// Existing variables are removed first, so the result holds only what the archive
			// supplies, or a partial set if reading fails partway.
			this.Clear();

			try
			{
				do
				{
					strElement = load.GetNextElement(true);
					if (strElement.Length > 0)
					{
						ITPropertyType<String> itemVar = new ITPropertyType<string>("", "", null);
						// The value is read from the same loader right after its element name,
						// which keeps the archive cursor in step for the next GetNextElement.
						itemVar.LoadProperty(load);

            string strVarName;
            // Example: with identifier "%" and element "Qty", the name becomes "%Qty%" and is
            // stored under the key "%QTY%".
            if (strIdentifierChar.Length > 0)
              strVarName = strIdentifierChar + strElement + strIdentifierChar;
            else
              strVarName = strElement;
            this.AssignVariable(strVarName, itemVar.DesignValue);
					}

				} while (strElement != "");
			}
			catch (Exception ex)
			{
				NorsaTec.ErrorLogging.LogException(ex);
			}
		}

		/// <summary>
		/// Returns a new list of the values in the dictionary's enumeration order, without their
		/// names.
		/// </summary>
		public List<String> GetVariableValuesList()
		{
			List<String> listResult = new List<string>();

			foreach (String strValue in _listVariables.Values)
			{
				listResult.Add(strValue);
			}

			return listResult;
		}
	}
}
