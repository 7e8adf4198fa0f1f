/*
 * A store of script variables as string name/value pairs, locked on the dictionary for assignment,
 * lookup, clearing and saving. Names are upper-cased, so "x" and "X" refer to one variable. Values
 * can be read one at a time, walked with GetEnumerator followed by repeated GetNextVariable calls,
 * written under an archive node, and loaded back with the variables from the archive replacing all
 * current ones.
 */
using System;
using System.Collections.Generic;
using NorsaTec;
using EvneNex.Archiver;
using EvneNex;

namespace TalnoVik
{
    internal class VariableList
    {
        Dictionary<string, string> _listVariables = new Dictionary<string, string>();

        public bool AssignVariable(string strVarName, string Value)
        {
            bool retVal = true;
            // A null name throws here. An existing name is overwritten, and the result is always
            // true.
            string strLowcase = strVarName.ToUpper();
            lock (_listVariables)
            {
                _listVariables[strLowcase] = Value;                
            }
            return retVal;
        }

        public bool GetVariable(string strVarName, ref string strResult)
        {
			bool bVarFound = false;
			string strLowcase = strVarName.ToUpper();

            lock (_listVariables)
            {
                // On a miss TryGetValue sets strResult to null, overwriting whatever the caller
                // passed in.
                bVarFound = _listVariables.TryGetValue(strLowcase, out strResult);
            }

            return bVarFound;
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
            // The enumerator is a struct and is boxed into the returned object.
            Dictionary<string, string>.Enumerator enumerator = _listVariables.GetEnumerator();
            return enumerator;            
        }

        public bool GetNextVariable(ref object oEnumerator, ref string strName, ref string strValue)
        {
            bool retVal = false;
            try
            {
                // Unboxing gives a copy. Writing it back into oEnumerator after MoveNext is what
                // lets the next call continue, since without it every call would start again at
                // the first entry.
                Dictionary<string, string>.Enumerator enumerator = (Dictionary<string, string>.Enumerator)oEnumerator;
                if (enumerator.MoveNext())
                {
                        strName = enumerator.Current.Key;
                        strValue = enumerator.Current.Value;
                        oEnumerator = enumerator;
                        retVal = true;
                }

            }
            catch (Exception e)
            {
                ErrorLogging.LogException(e);
            }
            return retVal;
        }

        public void SaveVariableList(ArchiverSave save, string strNodeName, string strRemoveChar)
        {
            // The form LoadVariableList reads: one value per variable, named without the marker
            // ("@X@" is written as X and read back as "@X@").
            save.StartObject(strNodeName);
            lock (_listVariables)
            {
                foreach (KeyValuePair<string, string> kvp in _listVariables)
                {
                    save.WriteValue(strRemoveChar.Length > 0 ? kvp.Key.Replace(strRemoveChar, "") : kvp.Key, kvp.Value);
                }
            }
            save.EndObject();
        }

        public void LoadVariableList(ArchiverLoad load, string strNodeName, string strIdentifierChar)
        {
			string variableName = "";
            // Clearing comes first, so a failure partway leaves only the variables read before it.
            Clear();									
			try
			{	
				do
				{										
					// An empty element name ends the loop.
					variableName = load.GetNextElement(true);										
					if (variableName.Length > 0)						
					{						
                        ITPropertyType<string> pt = new ITPropertyType<string>("", "", null);
                        pt.LoadProperty(load);

                        string strValueName = "";

                        // With marker "@" and element X, the variable is stored as "@X@".
                        if (strIdentifierChar.Length > 0)
                            strValueName = strIdentifierChar + variableName + strIdentifierChar;
                        else
                            strValueName = variableName;

                        AssignVariable(strValueName, pt.DesignValue);
					}
				}while(variableName != "");
			}
			catch(Exception e)
			{
                ErrorLogging.LogException(e);
			}										
        }

        public List<string> GetVariableValuesList()
        {
            // This returns a copy of the values only, without names, and is taken without the
            // lock.
            List<string> retVal = new List<string>();
            
            foreach (string strValue in _listVariables.Values)
            {
                retVal.Add(strValue);
            }

            return retVal;
        }
    }
}
