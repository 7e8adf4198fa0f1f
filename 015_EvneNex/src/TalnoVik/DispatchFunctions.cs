using InTheHand.Net;
using InTheHand.Net.Bluetooth;
using DRAVEVEXEvalCore;
using NorsaTec;
using EvneNex;
using EvneNex.CollectedData;
using EvneNex.EventFiles;
using EvneNex.ValidationFiles;
using DRAVEVEXServerCore;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Security;
using System.Xml.Serialization;

namespace TalnoVik
{
    internal partial class DispatchFunctions
    {
        /// <summary>
        /// Names are matched in upper case, so the keys in _listFunctions must be stored upper
        /// case. Built-in functions win over scripts, and prompt scripts win over global scripts
        /// that have the same name. Returns false when no match is found or an exception is logged.
        /// </summary>
        public bool CallFunction(TalnoVik eng, string strExpression, string strFunctionName, List<string> listParams, ref object oResult)
        {
            bool IsFunction = false;
            try
            {
                FunctionBase Function;
                // Only this lookup is case-insensitive by construction. The script lookups below
                // receive the name exactly as it was written.
                if (_listFunctions.TryGetValue(strFunctionName.ToUpper(), out Function))
                {
                    IsFunction = Function.Function(eng, strExpression, listParams, ref oResult);
                }
                else if (eng.Prompt.listPromptScripts.FindScriptByName(strFunctionName) != null)
                {
                    // The script name is added to the front of the caller's own list as a quoted
                    // literal, so the script runner gets it as its first argument. The caller's
                    // listParams therefore changes after this call.
                    listParams.Insert(0, "\"" + strFunctionName + "\"");
                    IsFunction = FunctionPromptScript(eng, strExpression, listParams, ref oResult);
                }
                else if (eng.Program.listGlobalScripts.FindScriptByName(strFunctionName) != null)
                {
                    // Same as for prompt scripts: the quoted name becomes the first argument, and
                    // the caller's list is changed.
                    listParams.Insert(0, "\"" + strFunctionName + "\"");
                    IsFunction = FunctionGlobalScript(eng, strExpression, listParams, ref oResult);
                }
            }
            catch (Exception exc)
            {
                eng.LogException(strExpression, exc);
            }
            return IsFunction;
        }

        /// <summary>
        /// In syntax check mode the argument is still evaluated, so errors in it are reported, but
        /// nothing is saved and oResult keeps its incoming value.
        /// </summary>
        public bool FunctionSaveCollectedData(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool IsFunction = false;
            try
            {
                // *SaveCollectedData&(skipWrite)
                // Invokes the client to save the current collected data record.
                // skipWrite is either 1 to skip the write or 0 to not skip the write (as with most parameters).
                // Returns 1 if successful or 0 if unsuccessful.

                if (listParams.Count == 1) // Number of parameters to function specified
                {
                    string strSkipWrite = "";
                    eng.Evaluate(listParams[0], ref strSkipWrite);
                    // Only the exact string "1" turns the flag on. "true", "yes" and "" all count
                    // as 0.
                    bool bSkipWrite = (strSkipWrite == "1");
                    if (!eng.SyntaxCheckMode)
                    {
                        // The second argument is false here. DeleteCollect calls the same method
                        // with true for a manual delete of the last record.
                        bool bResult = eng.Program.ClientSaveCollectedDataRecord(bSkipWrite,false);

                        oResult = bResult ? "1" : "0";
                    }
                    IsFunction = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception exc)
            {
                eng.LogException(strExpression, exc); // Log exception and set return value to false
            }
            return IsFunction;
        }

        /// <summary>
        /// Any even count is accepted, zero included. With no pairs the match list is empty, and
        /// the count is whatever CountCollect returns for no filter.
        /// </summary>
        public bool FunctionCountCollect(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool IsFunction = false;
            try
            {
                // *CountCollect&(keyname1, keyvalue1, keyname2, keyvalue2)
                // Return the number of collected data with specified properties

                if (listParams.Count % 2 == 0) // Number of parameters to function specified
                {
                    ITValidationMatchList listKeyParams = new ITValidationMatchList();
                    // Arguments come as name/value pairs. For example, ("Site","A","Plot","3")
                    // gives two match params, Site=A and Plot=3.
                    for (int i = 0; i < listParams.Count; i += 2)
                    {
                        string sKeyName = "";
                        string sKeyValue = "";
                        eng.Evaluate(listParams[i], ref sKeyName); ;
                        eng.Evaluate(listParams[i + 1], ref sKeyValue);
                        listKeyParams.Add(new ITValidationMatchParam(sKeyName, sKeyValue));
                    }
                    // Arguments are evaluated before this check, so a syntax check still flags bad
                    // expressions without touching the database.
                    if (!eng.SyntaxCheckMode)
                    {
                        CollectedDataSQLite clKeyTable = new CollectedDataSQLite();
                        int iCount = clKeyTable.CountCollect(eng.Program.sProgramFileName, eng.Program.GetITBDirectory(), listKeyParams);
                        oResult = iCount.ToString();
                    }
                    IsFunction = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception exc)
            {
                eng.LogException(strExpression, exc); 
                // Log exception and set return value to false
            }
            return IsFunction;
        }

        /// <summary>
        /// An odd count is required: the sum key name comes first, then zero or more pairs. For
        /// example, 1 argument sums with no filter, and 3 arguments use one pair.
        /// </summary>
        public bool FunctionSumCollect(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool IsFunction = false;
            try
            {
                // *SumCollect&(sumkeyname, keyname1, keyvalue1, keyname2, keyvalue2)
                // Return the the sum of a key for all the Lookup row that match the list keyName, keyValue pairs.

                if (listParams.Count % 2 != 0) // Number of parameters to function specified
                {
                    string strSumKeyName = "";
                    ITValidationMatchList listKeyParams = new ITValidationMatchList();
                    eng.Evaluate(listParams[0], ref strSumKeyName);
                    // Starting at 1 and stepping by 2 keeps i + 1 inside the list because the
                    // count is odd. For 5 arguments, i takes the values 1 and 3.
                    for (int i = 1; i < listParams.Count; i += 2)
                    {
                        string sKeyName = "";
                        string sKeyValue = "";
                        eng.Evaluate(listParams[i], ref sKeyName); ;
                        eng.Evaluate(listParams[i + 1], ref sKeyValue);
                        listKeyParams.Add(new ITValidationMatchParam(sKeyName, sKeyValue));
                    }
                    if (!eng.SyntaxCheckMode)
                    {
                        CollectedDataSQLite clKeyTable = new CollectedDataSQLite();
                        // The result is stored as whatever SumCollect returns, not converted to a
                        // string as CountCollect's result is.
                        oResult = (object)clKeyTable.SumCollect(eng, eng.Program.sProgramFileName, eng.Program.GetITBDirectory(), strSumKeyName, listKeyParams);
                    }
                    IsFunction = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception exc)
            {
                eng.LogException(strExpression, exc);
                // Log exception and set return value to false
            }
            return IsFunction;
        }

        /// <summary>
        /// The first argument is the manual flag, followed by name/value pairs. The count must be
        /// odd, so the flag is always present.
        /// </summary>
        public bool FunctionDeleteCollect(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool IsFunction = false;
            try
            {
                // *DeleteCollect&(manual, keyname1, keyvalue1, keyname2, keyvalue2)
                // Delete the collected data rows that match the keyname / keyvalue pairs

                if (listParams.Count % 2 != 0) // Number of parameters to function specified
                {
                    string strManual = "";
                    ITValidationMatchList listKeyParams = new ITValidationMatchList();

                    // Cleared before any evaluation, so a syntax check or a failing delete leaves
                    // "" rather than a stale value.
                    oResult = "";

                    eng.Evaluate(listParams[0], ref strManual);
                    bool bManual = (strManual == "1");

                    for (int i = 1; i < listParams.Count; i += 2)
                    {
                        string sKeyName = "";
                        string sKeyValue = "";
                        eng.Evaluate(listParams[i], ref sKeyName); ;
                        eng.Evaluate(listParams[i + 1], ref sKeyValue);
                        listKeyParams.Add(new ITValidationMatchParam(sKeyName, sKeyValue));
                    }
                    if (!eng.SyntaxCheckMode)
                    {
                        CollectedDataSQLite clKeyTable = new CollectedDataSQLite();
                        clKeyTable.DeleteCollect(eng, eng.Program.sProgramFileName, eng.Program.GetITBDirectory(), bManual, listKeyParams);
                        
                        // A manual delete with no filter pairs also asks the program to save the
                        // record in delete-last mode (second argument true). A filtered delete, or
                        // a non-manual one, touches only the database.
                        if (bManual && listKeyParams.Count == 0 && eng.Program != null)
                        {
                            eng.Program.ClientSaveCollectedDataRecord(false, true); // DeleteLast
                        }
                    }
                    IsFunction = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception exc)
            {
                eng.LogException(strExpression, exc);
                // Log exception and set return value to false
            }
            return IsFunction;
        }

        /// <summary>
        /// The first argument is the lookup key name. It can hold two dot-joined keys, as in the
        /// second usage line. The remaining arguments are pairs.
        /// </summary>
        public bool FunctionLookupCollect(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool IsFunction = false;
            try
            {
                // *LookupCollect&(lookupkeyname, keyname1, keyvalue1, keyname2, keyvalue2)
                // *LookupCollect&(lookupkey1.lookupkey2, keyname1, keyvalue1, keyname2, keyvalue2)
                // Return the first column value of a matching Lookup table row when keyname / keyvalue columns are set, else if the lookupkeyname portion is "" return keynames of the first row instead

                if (listParams.Count % 2 != 0 && listParams.Any()) // Number of parameters to function specified
                {
                    string strLookupKeyName = "";
                    ITValidationMatchList listKeyParams = new ITValidationMatchList();

                    oResult = "";

                    eng.Evaluate(listParams[0], ref strLookupKeyName);

                    for (int i = 1; i < listParams.Count; i += 2)
                    {
                        string sKeyName = "";
                        string sKeyValue = "";
                        eng.Evaluate(listParams[i], ref sKeyName); ;
                        eng.Evaluate(listParams[i + 1], ref sKeyValue);
                        listKeyParams.Add(new ITValidationMatchParam(sKeyName, sKeyValue));
                    }
                    if (!eng.SyntaxCheckMode)
                    {
                        CollectedDataSQLite clKeyTable = new CollectedDataSQLite();
                        // true selects forward order. LookupCollectReverse passes false to the
                        // same method, and that flag is the only difference between the two
                        // functions.
                        oResult = clKeyTable.LookupCollect(eng, eng.Program.sProgramFileName, eng.Program.GetITBDirectory(), true, strLookupKeyName, listKeyParams);
                    }
                    IsFunction = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception exc)
            {
                eng.LogException(strExpression, exc);
                // Log exception and set return value to false
            }
            return IsFunction;
        }

        /// <summary>
        /// Identical to LookupCollect except for the false order flag passed below.
        /// </summary>
        public bool FunctionLookupCollectReverse(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool IsFunction = false;
            try
            {
                // *LookupCollectReverse&(lookupkeyname, keyname1, keyvalue1, keyname2, keyvalue2)
                // *LookupCollectReverse&(lookupkey1.lookupkey2, keyname1, keyvalue1, keyname2, keyvalue2)
                // Return the first column value of a matching Lookup table row when keyname / keyvalue columns are set, else if the lookupkeyname portion is "" return keynames of the last row instead

                if (listParams.Count % 2 != 0 && listParams.Any()) // Number of parameters to function specified
                {
                    string strLookupKeyName = "";
                    ITValidationMatchList listKeyParams = new ITValidationMatchList();

                    oResult = "";

                    eng.Evaluate(listParams[0], ref strLookupKeyName);

                    for (int i = 1; i < listParams.Count; i += 2)
                    {
                        string sKeyName = "";
                        string sKeyValue = "";
                        eng.Evaluate(listParams[i], ref sKeyName); ;
                        eng.Evaluate(listParams[i + 1], ref sKeyValue);
                        listKeyParams.Add(new ITValidationMatchParam(sKeyName, sKeyValue));
                    }
                    if (!eng.SyntaxCheckMode)
                    {
                        CollectedDataSQLite clKeyTable = new CollectedDataSQLite();
                        // false selects reverse order. The comment above says that with an empty
                        // lookup key this gives the last row instead of the first.
                        oResult = clKeyTable.LookupCollect(eng, eng.Program.sProgramFileName, eng.Program.GetITBDirectory(), false, strLookupKeyName, listKeyParams);
                    }
                    IsFunction = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception exc)
            {
                eng.LogException(strExpression, exc);
                // Log exception and set return value to false
            }
            return IsFunction;
        }

        /// <summary>
        /// Exactly one argument is allowed. The lookup key name is evaluated, so it can be a
        /// variable or an expression.
        /// </summary>
        public bool FunctionLastCollect(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool IsFunction = false;
            try
            {
                // *LastCollect&(lookupkeyname)
                // Return the lookupkeyname value of the last collected data

                if (listParams.Count == 1) // Number of parameters to function specified
                {
                    string strLookupKeyName = "";

                    oResult = "";

                    eng.Evaluate(listParams[0], ref strLookupKeyName);

                    if (!eng.SyntaxCheckMode)
                    {
                        CollectedDataSQLite clKeyTable = new CollectedDataSQLite();
                        oResult = clKeyTable.LastCollect(eng, eng.Program.sProgramFileName, eng.Program.GetITBDirectory(), strLookupKeyName);
                    }
                    IsFunction = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception exc)
            {
                eng.LogException(strExpression, exc);
                // Log exception and set return value to false
            }
            return IsFunction;
        }

        /// <summary>
        /// The argument count is never checked, so any arguments are ignored and never evaluated.
        /// Unlike the others, this function can never set WrongNumberOfParameters.
        /// </summary>
        public bool FunctionLastCollectRecord(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool IsFunction = false;
            try
            {
                // *LastCollectRecord&()
                // Return the last collect data key value row
                if (!eng.SyntaxCheckMode)
                {
                    CollectedDataSQLite clKeyTable = new CollectedDataSQLite();
                    oResult = clKeyTable.LastCollectRecord(eng, eng.Program.sProgramFileName, eng.Program.GetITBDirectory(), eng.Program);
                }
                IsFunction = true;
            }
            catch (Exception exc)
            {
                eng.LogException(strExpression, exc);
                // Log exception and set return value to false
            }
            return IsFunction;
        }

        public bool FunctionLastCollectList(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool IsFunction = false;
            try
            {
                // *LastCollectList&(lookupkeyname)
                // Fill the lookup list from the last collected data
                // Return 1 if successful, otherwise 0

                if (listParams.Count == 1) // Number of parameters to function specified
                {
                    // "0" is set before the call, so a syntax check or a false return from
                    // LastCollectList both give "0".
                    oResult = "0";
                    string strLookupKeyName = "";

                    eng.Evaluate(listParams[0], ref strLookupKeyName);

                    if (!eng.SyntaxCheckMode)
                    {
                        CollectedDataSQLite clKeyTable = new CollectedDataSQLite();
                        if (clKeyTable.LastCollectList(eng, eng.Program.sProgramFileName, eng.Program.GetITBDirectory(), eng.Program, strLookupKeyName))
                        {
                            oResult = "1";
                        }
                    }
                    IsFunction = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception exc)
            {
                eng.LogException(strExpression, exc);
            }
            return IsFunction;
        }

        /// <summary>
        /// The first three arguments are lookup key name, new value and append flag, followed by
        /// pairs. The count must be odd and at least 3. For example, 3 arguments mean no filter and
        /// 5 arguments mean one pair.
        /// </summary>
        public bool FunctionUpdateCollect(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool IsFunction = false;
            try
            {
                // *UpdateCollect&(lookupkeyname, sKeyValue, append, keyname1, keyvalue1, keyname2, keyvalue2)
                // Update the first column value of a matching Lookup table row when keyname / keyvalue columns are set. "append" to append instead of replace.

                if (listParams.Count % 2 != 0 && listParams.Count >= 3) // Number of parameters to function specified
                {
                    ITValidationMatchList listKeyParams = new ITValidationMatchList();

                    oResult = "";

                    string strLookupKeyName = "";
                    eng.Evaluate(listParams[0], ref strLookupKeyName);
                    string strKeyValueName = "";
                    eng.Evaluate(listParams[1], ref strKeyValueName);
                    string strAppend = "";
                    eng.Evaluate(listParams[2], ref strAppend);
                    // Only "1" selects append. Any other value replaces the column value.
                    bool bAppend = (strAppend == "1");

                    // Pairs start at index 3. Because the count is odd, i + 1 stays in range. For
                    // 7 arguments, i takes the values 3 and 5.
                    for (int i = 3; i < listParams.Count; i += 2)
                    {
                        string sKeyName = "";
                        string sKeyValue = "";
                        eng.Evaluate(listParams[i], ref sKeyName);
                        eng.Evaluate(listParams[i + 1], ref sKeyValue);
                        listKeyParams.Add(new ITValidationMatchParam(sKeyName, sKeyValue));
                    }
                    if (!eng.SyntaxCheckMode)
                    {
                        CollectedDataSQLite clKeyTable = new CollectedDataSQLite();
                        oResult = clKeyTable.UpdateCollect(eng, eng.Program.sProgramFileName, eng.Program.GetITBDirectory(), strLookupKeyName, strKeyValueName, bAppend, listKeyParams);
                    }
                    IsFunction = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception exc)
            {
                eng.LogException(strExpression, exc);
                // Log exception and set return value to false
            }
            return IsFunction;
        }

        /// <summary>
        /// Unlike LookupCollect there is no lookup key argument, so the count must be even. Zero
        /// arguments are accepted and give an empty filter.
        /// </summary>
        public bool FunctionLookupCollectRecord(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool IsFunction = false;
            try
            {
                // *LookupCollectRecord&(keyname1, keyvalue1, keyname2, keyvalue2)
                // Return the first column value of a matching Lookup table row when keyname / keyvalue columns are set = Collected Record

                if (listParams.Count % 2 == 0) // Number of parameters to function specified
                {
                    ITValidationMatchList listKeyParams = new ITValidationMatchList();

                    oResult = "";

                    for (int i = 0; i < listParams.Count; i += 2)
                    {
                        string sKeyName = "";
                        string sKeyValue = "";
                        eng.Evaluate(listParams[i], ref sKeyName); ;
                        eng.Evaluate(listParams[i + 1], ref sKeyValue);
                        listKeyParams.Add(new ITValidationMatchParam(sKeyName, sKeyValue));
                    }
                    if (!eng.SyntaxCheckMode)
                    {
                        CollectedDataSQLite clKeyTable = new CollectedDataSQLite();
                        // true selects forward order. LookupCollectReverseRecord differs only by
                        // passing false.
                        oResult = clKeyTable.LookupCollectRecord(eng, eng.Program.sProgramFileName, eng.Program.GetITBDirectory(), eng.Program, true, listKeyParams);
                    }
                    IsFunction = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception exc)
            {
                eng.LogException(strExpression, exc);
                // Log exception and set return value to false
            }
            return IsFunction;
        }

        /// <summary>
        /// Identical to LookupCollectRecord except for the false order flag.
        /// </summary>
        public bool FunctionLookupCollectReverseRecord(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool IsFunction = false;
            try
            {
                // *LookupCollectReverseRecord&(keyname1, keyvalue1, keyname2, keyvalue2)
                // Return the first column value of a matching Lookup table row when keyname / keyvalue columns are set = Collected Record

                if (listParams.Count % 2 == 0) // Number of parameters to function specified
                {
                    ITValidationMatchList listKeyParams = new ITValidationMatchList();

                    oResult = "";

                    for (int i = 0; i < listParams.Count; i += 2)
                    {
                        string sKeyName = "";
                        string sKeyValue = "";
                        eng.Evaluate(listParams[i], ref sKeyName); ;
                        eng.Evaluate(listParams[i + 1], ref sKeyValue);
                        listKeyParams.Add(new ITValidationMatchParam(sKeyName, sKeyValue));
                    }
                    if (!eng.SyntaxCheckMode)
                    {
                        CollectedDataSQLite clKeyTable = new CollectedDataSQLite();
                        oResult = clKeyTable.LookupCollectRecord(eng, eng.Program.sProgramFileName, eng.Program.GetITBDirectory(), eng.Program, false, listKeyParams);
                    }
                    IsFunction = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception exc)
            {
                eng.LogException(strExpression, exc);
                // Log exception and set return value to false
            }
            return IsFunction;
        }

        /// <summary>
        /// Exactly two arguments: the lookup key name and the field name. The field name is the
        /// base of the iterated fieldname[n].
        /// </summary>
        public bool FunctionLookupParseCollectField(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool IsFunction = false;
            try
            {
                // *LookupParseCollectField&(lookupkeyname, fieldname)
                // Return the first lookup column row value matching the lookupkeyname and fieldname[n] where n is the iterator

                if (listParams.Count == 2) // Number of parameters to function specified
                {
                    oResult = "";
                    string strLookupKeyName = "";
                    eng.Evaluate(listParams[0], ref strLookupKeyName);
                    string strFieldName = "";
                    eng.Evaluate(listParams[1], ref strFieldName);

                    if (!eng.SyntaxCheckMode)
                    {
                        CollectedDataSQLite clKeyTable = new CollectedDataSQLite();
                        oResult = clKeyTable.LookupParseCollectField(eng, eng.Program.sProgramFileName, eng.Program.GetITBDirectory(), eng.Program, strLookupKeyName, strFieldName);
                    }

                    IsFunction = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception exc)
            {
                eng.LogException(strExpression, exc);
                // Log exception and set return value to false
            }
            return IsFunction;
        }

        /// <summary>
        /// The first argument is read twice. It is evaluated here for its value, and its raw text
        /// is used below as the name of the variable that receives the result. It must therefore be
        /// an assignable variable, not a literal.
        /// </summary>
        public bool FunctionUpdateCollectField(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool IsFunction = false;
            try
            {
                // *UpdateCollectField&(newvalue, fieldname, oldvalue)
                // Find the field index using "fieldname", then find the first column row where field = oldvalue and fieldname[n] exists where n is the iterator, update the field column with newvalue for that row.
                // The result is assigned to the newvalue parameter variable.

                if (listParams.Count == 3) // Number of parameters to function specified
                {
                    // The function's own return value stays "". The result reaches the script only
                    // through the variable named by the first argument.
                    oResult = "";

                    string strNewValue = "";
                    eng.Evaluate(listParams[0], ref strNewValue);
                    string strFieldName = "";
                    eng.Evaluate(listParams[1], ref strFieldName);
                    string strOldValue = "";
                    eng.Evaluate(listParams[2], ref strOldValue);

                    if (!eng.SyntaxCheckMode)
                    {
                        CollectedDataSQLite clKeyTable = new CollectedDataSQLite();
                        string strResult = clKeyTable.UpdateCollectField(eng, eng.Program.sProgramFileName, eng.Program.GetITBDirectory(), eng.Program, strFieldName, strOldValue, strNewValue);

                        // listParams[0] is the unevaluated argument text, not strNewValue, so the
                        // assignment goes to the script variable itself.
                        eng.AssignVariable(listParams[0], strResult); // Update the calling parameter with the result
                    }

                    IsFunction = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception exc)
            {
                eng.LogException(strExpression, exc);
                // Log exception and set return value to false
            }
            return IsFunction;
        }

        /// <summary>
        /// The string array and append flag come first, followed by pairs. The count must be even
        /// and at least 2, so 2 arguments mean no filter and 4 mean one pair.
        /// </summary>
        public bool FunctionUpdateCollectRecord(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool IsFunction = false;
            try
            {
                // *UpdateCollectRecord&(stringarray, append, keyname1, keyvalue1, keyname2, keyvalue2)
                // Find the Collect Record row where keyName/keyValue column match then update the row columns where stringarray column indexes are "" with stringarray values.

                if (listParams.Count % 2 == 0 && listParams.Count >= 2) // Number of parameters to function specified
                {
                    ITValidationMatchList listKeyParams = new ITValidationMatchList();

                    // The result is the record number as text. "0" is kept when in syntax check
                    // mode.
                    oResult = "0";

                    string strStringArray = "";
                    eng.Evaluate(listParams[0], ref strStringArray);
                    string strAppend = "";
                    eng.Evaluate(listParams[1], ref strAppend);
                    bool bAppend = (strAppend == "1");

                    // Pairs start at index 2. Because the count is even, i + 1 stays in range.
                    for (int i = 2; i < listParams.Count; i += 2)
                    {
                        string sKeyName = "";
                        string sKeyValue = "";
                        eng.Evaluate(listParams[i], ref sKeyName);
                        eng.Evaluate(listParams[i + 1], ref sKeyValue);
                        listKeyParams.Add(new ITValidationMatchParam(sKeyName, sKeyValue));
                    }
                    if (!eng.SyntaxCheckMode)
                    {
                        CollectedDataSQLite clKeyTable = new CollectedDataSQLite();
                        int iRecord = clKeyTable.UpdateCollectRecord(eng, eng.Program.sProgramFileName, eng.Program.GetITBDirectory(), eng.Program, bAppend, strStringArray, listKeyParams);
                        oResult = iRecord.ToString();
                    }
                    IsFunction = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception exc)
            {
                eng.LogException(strExpression, exc);
                // Log exception and set return value to false
            }
            return IsFunction;
        }

        /// <summary>
        /// Forward-order variant. The odd-count test already rules out zero arguments, so the
        /// lookup key is always present.
        /// </summary>
        public bool FunctionLookupCollectList(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool IsFunction = false;
            try
            {
                // *LookupCollectList&(lookupkeyname, keyname1, keyvalue1, keyname2, keyvalue2)
                // *LookupCollectList&(lookupkey1.lookupkey2, keyname1, keyvalue1, keyname2, keyvalue2)
                // For each matching Lookup table row, create a collected data row in the table, then fill the collected data with the row
                // Return 1 if successful, otherwise 0

                if (listParams.Count % 2 != 0 && listParams.Count >= 1) // Number of parameters to function specified
                {
                    ITValidationMatchList listKeyParams = new ITValidationMatchList();

                    // Returns "1" only when LookupCollectList reports success. Otherwise, and in
                    // syntax check mode, it returns "0".
                    oResult = "0";

                    string strLookupKeyName = "";
                    eng.Evaluate(listParams[0], ref strLookupKeyName);

                    for (int i = 1; i < listParams.Count; i += 2)
                    {
                        string sKeyName = "";
                        string sKeyValue = "";
                        eng.Evaluate(listParams[i], ref sKeyName); ;
                        eng.Evaluate(listParams[i + 1], ref sKeyValue);
                        listKeyParams.Add(new ITValidationMatchParam(sKeyName, sKeyValue));
                    }
                    if (!eng.SyntaxCheckMode)
                    {
                        CollectedDataSQLite clKeyTable = new CollectedDataSQLite();
                        // true selects forward order. LookupCollectReverseList passes false to the
                        // same method.
                        if (clKeyTable.LookupCollectList(eng, eng.Program.sProgramFileName, eng.Program.GetITBDirectory(), eng.Program, true, strLookupKeyName, listKeyParams))
                        {
                            oResult = "1";
                        }
                    }
                    IsFunction = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception exc)
            {
                eng.LogException(strExpression, exc);
            }
            return IsFunction;
        }

        /// <summary>
        /// Identical to LookupCollectList except for the false order flag.
        /// </summary>
        public bool FunctionLookupCollectReverseList(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool IsFunction = false;
            try
            {
                // *LookupCollectReverseList&(lookupkeyname, keyname1, keyvalue1, keyname2, keyvalue2)
                // *LookupCollectReverseList&(lookupkey1.lookupkey2, keyname1, keyvalue1, keyname2, keyvalue2)
                // For each matching Lookup table row, create a collected data row in the table, then fill the collected data with the row
                // Return 1 if successful, otherwise 0

                if (listParams.Count % 2 != 0 && listParams.Count >= 1) // Number of parameters to function specified
                {
                    ITValidationMatchList listKeyParams = new ITValidationMatchList();

                    oResult = "0";

                    string strLookupKeyName = "";
                    eng.Evaluate(listParams[0], ref strLookupKeyName);

                    for (int i = 1; i < listParams.Count; i += 2)
                    {
                        string sKeyName = "";
                        string sKeyValue = "";
                        eng.Evaluate(listParams[i], ref sKeyName); ;
                        eng.Evaluate(listParams[i + 1], ref sKeyValue);
                        listKeyParams.Add(new ITValidationMatchParam(sKeyName, sKeyValue));
                    }
                    if (!eng.SyntaxCheckMode)
                    {
                        CollectedDataSQLite clKeyTable = new CollectedDataSQLite();
                        if (clKeyTable.LookupCollectList(eng, eng.Program.sProgramFileName, eng.Program.GetITBDirectory(), eng.Program, false, strLookupKeyName, listKeyParams))
                        {
                            oResult = "1";
                        }
                    }
                    IsFunction = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception exc)
            {
                eng.LogException(strExpression, exc);
            }
            return IsFunction;
        }

        /// <summary>
        /// After a successful load, the row count is read back from ScriptTables under the same
        /// lookup key name. That name therefore also names the loaded table.
        /// </summary>
        public bool FunctionLookupCollectTable(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool IsFunction = false;
            try
            {
                // *LookupCollectTable&(lookupkeyname, keyname1, keyvalue1, keyname2, keyvalue2)
                // Load the Collect lookup table from matching Collect table rows.  Once loaded, the lookup table can be scripted as any other lookup table
                // Return the number of lookup table rows if successful, otherwise 0

                if (listParams.Count % 2 != 0 && listParams.Count >= 1) // Number of parameters to function specified
                {
                    ITValidationMatchList listKeyParams = new ITValidationMatchList();

                    oResult = "0";

                    string strLookupKeyName = "";
                    eng.Evaluate(listParams[0], ref strLookupKeyName);

                    for (int i = 1; i < listParams.Count; i += 2)
                    {
                        string sKeyName = "";
                        string sKeyValue = "";
                        eng.Evaluate(listParams[i], ref sKeyName); ;
                        eng.Evaluate(listParams[i + 1], ref sKeyValue);
                        listKeyParams.Add(new ITValidationMatchParam(sKeyName, sKeyValue));
                    }
                    if (!eng.SyntaxCheckMode)
                    {
                        CollectedDataSQLite clKeyTable = new CollectedDataSQLite();
                        if (clKeyTable.LookupCollectTable(eng, eng.Program.sProgramFileName, eng.Program.GetITBDirectory(), eng.Program, strLookupKeyName, listKeyParams))
                        {
                            // This count is taken only when the load reports true. A failed load
                            // leaves "0" even if a table of that name already holds rows.
                            oResult = eng.Program.ScriptTables.TableRowCount(strLookupKeyName).ToString().ToString();
                        }
                    }
                    IsFunction = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception exc)
            {
                eng.LogException(strExpression, exc);
            }
            return IsFunction;
        }
        
        /// <summary>
        /// The lookup key and append flag come first, followed by pairs. The count must be even and
        /// at least 2. The result is the number returned by UpdateCollectList, as text.
        /// </summary>
        public bool FunctionUpdateCollectList(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool IsFunction = false;
            try
            {
                // *UpdateCollectList&(lookupkeyname, append, keyname1, keyvalue1, keyname2, keyvalue2)
                // *UpdateCollectList&(lookupkey1.lookupkey2, append, keyname1, keyvalue1, keyname2, keyvalue2)
                // For the first matching Collect table row, update the data with the lookup list values

                if (listParams.Count % 2 == 0 && listParams.Count >= 2) // Number of parameters to function specified
                {
                    ITValidationMatchList listKeyParams = new ITValidationMatchList();

                    oResult = "0";

                    string strLookupKeyName = "";
                    eng.Evaluate(listParams[0], ref strLookupKeyName);
                    string strAppend = "";
                    eng.Evaluate(listParams[1], ref strAppend);
                    // As elsewhere, only "1" means append.
                    bool bAppend = (strAppend == "1");

                    for (int i = 2; i < listParams.Count; i += 2)
                    {
                        string sKeyName = "";
                        string sKeyValue = "";
                        eng.Evaluate(listParams[i], ref sKeyName); ;
                        eng.Evaluate(listParams[i + 1], ref sKeyValue);
                        listKeyParams.Add(new ITValidationMatchParam(sKeyName, sKeyValue));
                    }
                    if (!eng.SyntaxCheckMode)
                    {
                        CollectedDataSQLite clKeyTable = new CollectedDataSQLite();
                        int iRecord = clKeyTable.UpdateCollectList(eng, eng.Program.sProgramFileName, eng.Program.GetITBDirectory(), eng.Program, bAppend, strLookupKeyName, listKeyParams);
                        oResult = iRecord.ToString();
                    }
                    IsFunction = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception exc)
            {
                eng.LogException(strExpression, exc);
            }
            return IsFunction;
        }

        /// <summary>
        /// Returns an int, not a string: the UTF-16 code of the first character only. For example,
        /// "AB" gives 65. An empty argument gives -1, which no character code can equal.
        /// </summary>
        public bool FunctionAsc(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool IsFunction = false;
            try
            {
                // *Asc&(param) ASCII of "param"
                if (listParams.Count == 1) // Number of parameters to function specified
                {
                    string sParam = "";
                    eng.Evaluate(listParams[0], ref sParam);
                    if (sParam.Length > 0)
                    {
                        // Characters after the first are ignored.
                        oResult = (int)sParam[0];
                    }
                    else
                    {
                        oResult = -1;
                    }
                    IsFunction = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception exc)
            {
                eng.LogException(strExpression, exc); // Log exception and set return value to false
            }
            return IsFunction;
        }
        /// <summary>
        /// Returns a char for a positive code and an empty string otherwise, so the result type
        /// depends on the input.
        /// </summary>
        public bool FunctionChr(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool IsFunction = false;
            try
            {
                // *Chr&(param) character of ASCII code "param"
                if (listParams.Count == 1) // Number of parameters to function specified
                {
                    string sParam = "";
                    eng.Evaluate(listParams[0], ref sParam);
                    // SafeInt turns the evaluated text into an int. The code relies on it for
                    // non-numeric text, which then follows the path below.
                    int iASCIICode = GlobalHelpers.SafeInt(sParam);
                    // Zero and negative codes give "" rather than a character. For example, "65"
                    // gives 'A', while "0" and "-5" both give "".
                    if (iASCIICode > 0)
                    {
                        oResult = (char)iASCIICode;
                    }
                    else
                    {
                        oResult = "";
                    }
                    IsFunction = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception exc)
            {
                eng.LogException(strExpression, exc); // Log exception and set return value to false
            }
            return IsFunction;
        }
    }
}
