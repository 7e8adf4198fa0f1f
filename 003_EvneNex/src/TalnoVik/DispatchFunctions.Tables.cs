/*
 * Implements the built-in script functions for lists, tables, device storage and memory, browser,
 * map, phone and email launching, nested script and program calls, DLL and assembly calls,
 * sleeping and sockets. Every method takes the running engine, the raw expression text for error
 * reporting, the unevaluated parameter texts and a ref result slot. Most check the parameter count
 * first, then turn each parameter into a string with eng.Evaluate and pass those strings to
 * eng.Program.ScriptLists, eng.Program.ScriptTables, GlobalHardware, mapDLL or mapAssembly. When
 * eng.SyntaxCheckMode is set, that work is skipped, so a syntax pass checks arity without side
 * effects. A wrong count records WrongNumberOfParameters, an exception is logged against the
 * expression, and in both cases the method returns false.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using NorsaTec;
using NorsaTec.ITHardwareBase;
using EvneNex;

namespace TalnoVik
{
    partial class DispatchFunctions
    {
        /// <summary>
        /// Takes exactly one parameter, the list name expression, and returns the list's size as a
        /// decimal string, so a ListCount of 3 becomes "3". On a wrong count oResult is not
        /// assigned and keeps whatever value the caller passed in.
        /// </summary>
        public bool FunctionListCount(TalnoVik eng, string strExpression, List<string> listParams, ref Object oResult)
        {
            bool bResult = false;

            try
            {
                // The count is tested before the syntax-check flag, so a call with the wrong
                // number of arguments is reported even during a syntax-only pass.
                if (listParams.Count == 1)
                {
                    // Cleared before the mode test, so a syntax-check pass hands back an empty
                    // string rather than the caller's earlier value.
                    oResult = "";
                    // In syntax-check mode the parameter is not evaluated and the list store is
                    // not touched; the method only confirms the arity and returns true.
                    if (!eng.SyntaxCheckMode)
                    {
                        string strListName = "";
                        // The list name is computed at run time from the parameter expression, so
                        // a variable or other expression can supply it; Evaluate writes the value
                        // into the string through ref.
                        eng.Evaluate(listParams[0], ref strListName);
                        int iCount = eng.Program.ScriptLists.ListCount(strListName);
                        oResult = iCount.ToString();
                    }
                    bResult = true;
                }
                else
                {
                    // Only the error code is set here; bResult stays false, and that false return
                    // is the failure signal to the caller.
                    eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception ex)
            {
                // Any exception from evaluation or from the list store ends up here, so the method
                // returns false with oResult possibly already cleared to "".
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }

        /// <summary>
        /// Takes two parameters, list name then key, and returns ListLookup's result as it is, with
        /// no string conversion in this method.
        /// </summary>
        public bool FunctionListLookup(TalnoVik eng, string strExpression, List<string> listParams, ref Object oResult)
        {
            bool bResult = false;

            try
            {
                if (listParams.Count == 2)
                {
                    oResult = "";
                    if (!eng.SyntaxCheckMode)
                    {
                        string strListName = "";
                        eng.Evaluate(listParams[0], ref strListName);
                        string strKey = "";
                        // The key is evaluated after the name, so any side effects in the two
                        // parameter expressions happen in left-to-right order.
                        eng.Evaluate(listParams[1], ref strKey);
                        oResult = eng.Program.ScriptLists.ListLookup(strListName, strKey);
                    }
                    bResult = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }

        /// <summary>
        /// Takes a list name and an index. The index stays the evaluated string, and turning it
        /// into a position is left to ListGetKeyAt.
        /// </summary>
        public bool FunctionListGetKeyAt(TalnoVik eng, string strExpression, List<string> listParams, ref Object oResult)
        {
            bool bResult = false;

            try
            {
                if (listParams.Count == 2)
                {
                    oResult = "";
                    if (!eng.SyntaxCheckMode)
                    {
                        string strListName = "";
                        eng.Evaluate(listParams[0], ref strListName);
                        string strIndex = "";
                        eng.Evaluate(listParams[1], ref strIndex);
                        oResult = eng.Program.ScriptLists.ListGetKeyAt(strListName, strIndex);
                    }
                    bResult = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }

        /// <summary>
        /// Takes two table names and passes them to TableClone in parameter order: the first
        /// evaluated value as the first argument, the second as the second. Nothing comes back from
        /// the store, so the script result is always "" after a run.
        /// </summary>
        public bool FunctionTableClone(TalnoVik eng, string strExpression, List<string> listParams, ref Object oResult)
        {
            bool bResult = false;

            try
            {
                if (listParams.Count == 2)
                {
                    oResult = "";
                    if (!eng.SyntaxCheckMode)
                    {
                        string strTableName1 = "";
                        string strTableName2 = "";
                        // Both names are evaluated before the table store is called, so a failure
                        // while evaluating the second name leaves the tables unchanged.
                        eng.Evaluate(listParams[0], ref strTableName1);
                        eng.Evaluate(listParams[1], ref strTableName2);
                        eng.Program.ScriptTables.TableClone(strTableName1, strTableName2);
                    }
                    bResult = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }

        /// <summary>
        /// Takes a table name, a row index and a third value that is evaluated and passed on as a
        /// variable name. Unlike the other row-taking functions here, which pass the row as a
        /// string, this one converts the index with GlobalHelpers.SafeInt before calling the store.
        /// </summary>
        public bool FunctionTableCopyRow(TalnoVik eng, string strExpression, List<string> listParams, ref Object oResult)
        {
            bool bResult = false;

            try
            {
                if (listParams.Count == 3)
                {
                    oResult = "";
                    if (!eng.SyntaxCheckMode)
                    {
                        string strTableName = "";
                        string strRowIndex = "";
                        string strRowVarName = "";
                        eng.Evaluate(listParams[0], ref strTableName);
                        eng.Evaluate(listParams[1], ref strRowIndex);
                        eng.Evaluate(listParams[2], ref strRowVarName);
                        // The integer conversion happens inline, so whatever SafeInt yields for a
                        // non-numeric index is what TableCopyRow receives.
                        eng.Program.ScriptTables.TableCopyRow(strTableName, GlobalHelpers.SafeInt(strRowIndex), strRowVarName);
                    }
                    bResult = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }

        /// <summary>
        /// Takes one evaluated table name and asks the table store to create it; the script result
        /// is "".
        /// </summary>
        public bool FunctionTableCreate(TalnoVik eng, string strExpression, List<string> listParams, ref Object oResult)
        {
            bool bResult = false;

            try
            {
                if (listParams.Count == 1)
                {
                    oResult = "";
                    if (!eng.SyntaxCheckMode)
                    {
                        string strTableName = "";
                        eng.Evaluate(listParams[0], ref strTableName);
                        eng.Program.ScriptTables.TableCreate(strTableName);
                    }
                    bResult = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }

        /// <summary>
        /// Takes a table name and a field name, both evaluated, and adds the field through the
        /// table store; the script result is "".
        /// </summary>
        public bool FunctionTableAddField(TalnoVik eng, string strExpression, List<string> listParams, ref Object oResult)
        {
            bool bResult = false;

            try
            {
                if (listParams.Count == 2)
                {
                    oResult = "";
                    if (!eng.SyntaxCheckMode)
                    {
                        string strTableName = "";
                        eng.Evaluate(listParams[0], ref strTableName);
                        string strFieldName = "";
                        eng.Evaluate(listParams[1], ref strFieldName);
                        eng.Program.ScriptTables.TableAddField(strTableName, strFieldName);
                    }
                    bResult = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }

        /// <summary>
        /// Takes one table name and returns the integer from TableAddRow as a decimal string, so a
        /// return of 0 becomes "0".
        /// </summary>
        public bool FunctionTableAddRow(TalnoVik eng, string strExpression, List<string> listParams, ref Object oResult)
        {
            bool bResult = false;

            try
            {
                if (listParams.Count == 1)
                {
                    oResult = "";
                    if (!eng.SyntaxCheckMode)
                    {
                        string strTableName = "";
                        eng.Evaluate(listParams[0], ref strTableName);
                        int iRow = eng.Program.ScriptTables.TableAddRow(strTableName);
                        oResult = iRow.ToString();
                    }
                    bResult = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }

        /// <summary>
        /// Takes a table name, a field name and a value to match, all evaluated to strings. It
        /// returns the integer from TableFindRow as text; what that integer is when nothing matches
        /// is up to TableFindRow.
        /// </summary>
        public bool FunctionTableFindRow(TalnoVik eng, string strExpression, List<string> listParams, ref Object oResult)
        {
            bool bResult = false;

            try
            {
                if (listParams.Count == 3)
                {
                    oResult = "";
                    if (!eng.SyntaxCheckMode)
                    {
                        string strTableName = "";
                        eng.Evaluate(listParams[0], ref strTableName);
                        string strField = "";
                        eng.Evaluate(listParams[1], ref strField);
                        string strValue = "";
                        eng.Evaluate(listParams[2], ref strValue);
                        int iRow = eng.Program.ScriptTables.TableFindRow(strTableName, strField, strValue);
                        oResult = iRow.ToString();
                    }
                    bResult = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }

        /// <summary>
        /// Takes four parameters in the order table, row, field, value. The row is passed on as the
        /// evaluated string and not converted here, and the value is always stored as a string.
        /// </summary>
        public bool FunctionTableSetField(TalnoVik eng, string strExpression, List<string> listParams, ref Object oResult)
        {
            bool bResult = false;

            try
            {
                if (listParams.Count == 4)
                {
                    oResult = "";
                    if (!eng.SyntaxCheckMode)
                    {
                        string strTableName = "";
                        eng.Evaluate(listParams[0], ref strTableName);
                        string strRow = "";
                        eng.Evaluate(listParams[1], ref strRow);
                        string strField = "";
                        eng.Evaluate(listParams[2], ref strField);
                        string strValue = "";
                        eng.Evaluate(listParams[3], ref strValue);
                        // No result is produced, so a successful set leaves oResult as "".
                        eng.Program.ScriptTables.TableSetField(strTableName, strRow, strField, strValue);
                    }
                    bResult = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }

        /// <summary>
        /// Takes table, row and field in that order and returns TableGetField's result as it is. As
        /// with TableSetField, the row stays a string.
        /// </summary>
        public bool FunctionTableGetField(TalnoVik eng, string strExpression, List<string> listParams, ref Object oResult)
        {
            bool bResult = false;

            try
            {
                if (listParams.Count == 3)
                {
                    oResult = "";
                    if (!eng.SyntaxCheckMode)
                    {
                        string strTableName = "";
                        eng.Evaluate(listParams[0], ref strTableName);
                        string strRow = "";
                        eng.Evaluate(listParams[1], ref strRow);
                        string strField = "";
                        eng.Evaluate(listParams[2], ref strField);
                        oResult = eng.Program.ScriptTables.TableGetField(strTableName, strRow, strField);
                    }
                    bResult = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }

        /// <summary>
        /// Takes table, row and target list name. The engine's ScriptLists collection is passed to
        /// the table store, which ties this function to the list side: TableRowToList receives the
        /// same collection that ListCount, ListLookup and ListGetKeyAt read from.
        /// </summary>
        public bool FunctionTableRowToList(TalnoVik eng, string strExpression, List<string> listParams, ref Object oResult)
        {
            bool bResult = false;

            try
            {
                if (listParams.Count == 3)
                {
                    oResult = "";
                    if (!eng.SyntaxCheckMode)
                    {
                        string strTableName = "";
                        eng.Evaluate(listParams[0], ref strTableName);
                        string strRowIndex = "";
                        eng.Evaluate(listParams[1], ref strRowIndex);
                        string strListName = "";
                        eng.Evaluate(listParams[2], ref strListName);
                        // The row index stays the evaluated string here as well, matching
                        // TableGetField and TableSetField rather than TableCopyRow.
                        eng.Program.ScriptTables.TableRowToList(strTableName, strRowIndex, strListName, eng.Program.ScriptLists);
                    }
                    bResult = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }

        /// <summary>
        /// Takes one evaluated table name and removes that table through the table store; the
        /// script result is "".
        /// </summary>
        public bool FunctionTableDelete(TalnoVik eng, string strExpression, List<string> listParams, ref Object oResult)
        {
            bool bResult = false;

            try
            {
                if (listParams.Count == 1)
                {
                    oResult = "";
                    if (!eng.SyntaxCheckMode)
                    {
                        string strTableName = "";
                        eng.Evaluate(listParams[0], ref strTableName);
                        eng.Program.ScriptTables.TableDelete(strTableName);
                    }
                    bResult = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }

        /// <summary>
        /// Takes a table name and a row index. The index is passed as the evaluated string, so its
        /// interpretation belongs to TableRemoveRow.
        /// </summary>
        public bool FunctionTableRemoveRow(TalnoVik eng, string strExpression, List<string> listParams, ref Object oResult)
        {
            bool bResult = false;

            try
            {
                if (listParams.Count == 2)
                {
                    oResult = "";
                    if (!eng.SyntaxCheckMode)
                    {
                        string strTableName = "";
                        eng.Evaluate(listParams[0], ref strTableName);
                        string strRowIndex = "";
                        eng.Evaluate(listParams[1], ref strRowIndex);
                        eng.Program.ScriptTables.TableRemoveRow(strTableName, strRowIndex);
                    }
                    bResult = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }

        /// <summary>
        /// Takes a table name and a field name and removes that field through the table store; the
        /// script result is "".
        /// </summary>
        public bool FunctionTableRemoveField(TalnoVik eng, string strExpression, List<string> listParams, ref Object oResult)
        {
            bool bResult = false;

            try
            {
                if (listParams.Count == 2)
                {
                    oResult = "";
                    if (!eng.SyntaxCheckMode)
                    {
                        string strTableName = "";
                        eng.Evaluate(listParams[0], ref strTableName);
                        string strField = "";
                        eng.Evaluate(listParams[1], ref strField);
                        eng.Program.ScriptTables.TableRemoveField(strTableName, strField);
                    }
                    bResult = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }

        /// <summary>
        /// Takes one table name and clears its rows through the table store. Which structure
        /// survives, such as the fields, is decided by TableRemoveAllRows.
        /// </summary>
        public bool FunctionTableRemoveAllRows(TalnoVik eng, string strExpression, List<string> listParams, ref Object oResult)
        {
            bool bResult = false;

            try
            {
                if (listParams.Count == 1)
                {
                    oResult = "";
                    if (!eng.SyntaxCheckMode)
                    {
                        string strTableName = "";
                        eng.Evaluate(listParams[0], ref strTableName);
                        eng.Program.ScriptTables.TableRemoveAllRows(strTableName);
                    }
                    bResult = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }

        /// <summary>
        /// Takes one table name and returns TableRowCount's integer as a decimal string, so 12 rows
        /// give "12".
        /// </summary>
        public bool FunctionTableRowCount(TalnoVik eng, string strExpression, List<string> listParams, ref Object oResult)
        {
            bool bResult = false;

            try
            {
                if (listParams.Count == 1)
                {
                    oResult = "";
                    if (!eng.SyntaxCheckMode)
                    {
                        string strTableName = "";
                        eng.Evaluate(listParams[0], ref strTableName);
                        int iCount = eng.Program.ScriptTables.TableRowCount(strTableName);
                        oResult = iCount.ToString();
                    }
                    bResult = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }

        /// <summary>
        /// Has no count check, so any parameters are ignored without error. There is no default
        /// assignment either, so in syntax-check mode oResult keeps the caller's value.
        /// </summary>
        public bool FunctionStorageFreeSpace(TalnoVik eng, string strExpression, List<string> listParams, ref Object oResult)
        {
            bool bResult = false;

            try
            {
                if (!eng.SyntaxCheckMode)
                {
                    // The hardware call's return value is turned into text with its own ToString,
                    // so the units and format are whatever StorageFreeSpace returns.
                    oResult = ITHardwareBase.GlobalHardware.StorageFreeSpace().ToString();
                }
                bResult = true;
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }

        /// <summary>
        /// Follows the same pattern as FunctionStorageFreeSpace: no arity check, parameters
        /// ignored, and oResult untouched in syntax-check mode.
        /// </summary>
        public bool FunctionStorageTotalSize(TalnoVik eng, string strExpression, List<string> listParams, ref Object oResult)
        {
            bool bResult = false;

            try
            {
                if (!eng.SyntaxCheckMode)
                {
                    // The script sees the ToString of StorageTotalSize's return value, with no
                    // unit conversion in this method.
                    oResult = ITHardwareBase.GlobalHardware.StorageTotalSize().ToString();
                }
                bResult = true;
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }

        /// <summary>
        /// Also has no parameter check. In syntax-check mode it returns true without touching
        /// oResult, like the other hardware queries here.
        /// </summary>
        public bool FunctionRAMFreeSpace(TalnoVik eng, string strExpression, List<string> listParams, ref Object oResult)
        {
            bool bResult = false;

            try
            {
                if (!eng.SyntaxCheckMode)
                {
                    // The result is the text form of RAMFreeSpace's return value, with no scaling
                    // applied here.
                    oResult = ITHardwareBase.GlobalHardware.RAMFreeSpace().ToString();
                }
                bResult = true;
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }

        /// <summary>
        /// The last of the four hardware size queries, with the same shape: parameters ignored, and
        /// the value set only outside syntax-check mode.
        /// </summary>
        public bool FunctionRAMTotalSize(TalnoVik eng, string strExpression, List<string> listParams, ref Object oResult)
        {
            bool bResult = false;

            try
            {
                if (!eng.SyntaxCheckMode)
                {
                    oResult = ITHardwareBase.GlobalHardware.RAMTotalSize().ToString();
                }
                bResult = true;
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }


        /// <summary>
        /// Needs at least one parameter, the URL. An optional second parameter is a barcode-scan
        /// flag, and parameters past the second are evaluated by no one and ignored.
        /// </summary>
        public bool FunctionOpenURLInBrowser(TalnoVik eng, string strExpression, List<string> listParams, ref Object oResult)
        {
            bool bResult = false;
            // Set on entry, so even the wrong-arity path leaves "" in oResult.
            oResult = "";

            try
            {
                if (listParams.Count >= 1)
                {
                    oResult = "";
                    if (!eng.SyntaxCheckMode)
                    {
                        string strURL = "";
                        eng.Evaluate(listParams[0], ref strURL);                        
                        bool bScanBarcode = false;
                        string strScan = "";
                        // The second parameter is evaluated only if it is present; otherwise
                        // strScan stays "" and is still passed through SafeInt below.
                        if (listParams.Count > 1)
                        {
                            eng.Evaluate(listParams[1], ref strScan);
                        }
                        // Only a value that SafeInt turns into exactly 1 turns scanning on. This
                        // differs from the nonzero tests in FunctionShell and
                        // FunctionSendEmailDirect, where 2 would also count as on.
                        if(GlobalHelpers.SafeInt(strScan) == 1)
                        {
                            bScanBarcode = true;
                        }
                        ITHardwareBase.GlobalHardware.OpenURLInBrowser(strURL,bScanBarcode);
                    }                    
                    bResult = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }

        /// <summary>
        /// Takes exactly one parameter, an address string, and hands it to the hardware layer to
        /// open a map; the script result is always "".
        /// </summary>
        public bool FunctionOpenMapToAddress(TalnoVik eng, string strExpression, List<string> listParams, ref Object oResult)
        {
            bool bResult = false;
            oResult = "";

            try
            {
                if (listParams.Count == 1)
                {
                    oResult = "";
                    if (!eng.SyntaxCheckMode)
                    {
                        string strAddress = "";
                        eng.Evaluate(listParams[0], ref strAddress);
                        ITHardwareBase.GlobalHardware.OpenMapToAddress(strAddress);
                    }
                    bResult = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }

        /// <summary>
        /// Takes exactly one parameter, the number to call, evaluated to a string and passed to
        /// GlobalHardware.VoiceCall without any formatting or checks here.
        /// </summary>
        public bool FunctionVoiceCall(TalnoVik eng, string strExpression, List<string> listParams, ref Object oResult)
        {
            bool bResult = false;
            oResult = "";

            try
            {
                if (listParams.Count == 1)
                {
                    oResult = "";
                    if (!eng.SyntaxCheckMode)
                    {
                        string strNumber = "";
                        eng.Evaluate(listParams[0], ref strNumber);
                        ITHardwareBase.GlobalHardware.VoiceCall(strNumber);
                    }
                    bResult = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }

        /// <summary>
        /// Needs at least four parameters, in the order recipient, subject, body and attachment. A
        /// fifth, optional show value is passed on as the raw evaluated string and is not converted
        /// to a flag here, and anything after it is ignored.
        /// </summary>
        public bool FunctionSendEmailDefault(TalnoVik eng, string strExpression, List<string> listParams, ref Object oResult)
        {
            bool bResult = false;
            oResult = "";

            try
            {
                if (listParams.Count >= 4)
                {
                    oResult = "";
                    if (!eng.SyntaxCheckMode)
                    {
                        string strTo = "";
                        string strSubject = "";
                        string strBody = "";
                        string strAttachment = "";
                        string strShow = "";

                        eng.Evaluate(listParams[0], ref strTo);
                        eng.Evaluate(listParams[1], ref strSubject);
                        eng.Evaluate(listParams[2], ref strBody);
                        eng.Evaluate(listParams[3], ref strAttachment);                        
                        // With exactly four parameters strShow stays "", and SendEmailDefault
                        // receives the empty string.
                        if (listParams.Count > 4)
                        {
                            eng.Evaluate(listParams[4], ref strShow);
                        }
                        // The boolean outcome is mapped to "1" for true and "0" for false, which
                        // is how scripts can test it.
                        oResult = ITHardwareBase.GlobalHardware.SendEmailDefault(eng.Program, strTo, strSubject, strBody, strAttachment, strShow) ? "1" : "0";
                    }
                    bResult = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }

        /// <summary>
        /// Needs at least seven parameters: server, recipient, sender, password, port, subject and
        /// message. Positions 8 to 13 are optional in the order SSL flag, Cc, Bcc, Reply-To,
        /// attachment and show-dialog flag, and anything after the thirteenth is ignored.
        /// </summary>
        public bool FunctionSendEmailDirect(TalnoVik eng, string strExpression, List<string> listParams, ref Object oResult)
        {
            bool bResult = false;
            oResult = "";

            try
            {
                if (listParams.Count >= 7)
                {
                    oResult = "";
                    if (!eng.SyntaxCheckMode)
                    {
                        string strSMTPServer = "";
                        string strRcpt = "";
                        string strSender = "";
                        string strPassword = "";
                        string strSMTPPort = "";
                        string strSubject = "";
                        string strMessage = "";
                        bool bUseSSL = false;
                        string strCc = "";
                        string strBcc = "";
                        string strReplyTo = "";
                        string strAttachment = "";
                        string strShowDialog = "";
                        bool bShow = false;
                        eng.Evaluate(listParams[0], ref strSMTPServer);
                        eng.Evaluate(listParams[1], ref strRcpt);
                        eng.Evaluate(listParams[2], ref strSender);
                        eng.Evaluate(listParams[3], ref strPassword);
                        // The port is kept as a string here and converted with SafeInt only when
                        // SendEmailDirect is called.
                        eng.Evaluate(listParams[4], ref strSMTPPort);
                        eng.Evaluate(listParams[5], ref strSubject);
                        eng.Evaluate(listParams[6], ref strMessage);
                        // Each optional parameter is read only when the count reaches past its
                        // index. For example, with 9 parameters the SSL flag and Cc are read,
                        // while Bcc, Reply-To, attachment and the show flag keep their defaults.
                        if (listParams.Count > 7)
                        {
                            string strvUseSSL = "";
                            eng.Evaluate(listParams[7], ref strvUseSSL);
                            // Any value that SafeInt turns into a nonzero number turns SSL on; if
                            // the parameter is absent, SSL stays off.
                            if (GlobalHelpers.SafeInt(strvUseSSL) != 0)
                            {
                                bUseSSL = true;
                            }
                        }
                        if (listParams.Count > 8)
                        {
                            eng.Evaluate(listParams[8], ref strCc);
                        }
                        if (listParams.Count > 9)
                        {
                            eng.Evaluate(listParams[9], ref strBcc);
                        }
                        if (listParams.Count > 10)
                        {
                            eng.Evaluate(listParams[10], ref strReplyTo);
                        }
                        if (listParams.Count > 11)
                        {
                            eng.Evaluate(listParams[11], ref strAttachment);
                        }
                        if (listParams.Count > 12)
                        {
                            eng.Evaluate(listParams[12], ref strShowDialog);
                        }
                        // Runs even when the show parameter was not given, in which case the empty
                        // strShowDialog goes through SafeInt.
                        if(GlobalHelpers.SafeInt(strShowDialog) != 0)
                        {
                            bShow = true;
                        }
                        // The boolean from SendEmailDirect becomes "1" or "0" for the script, just
                        // as in FunctionSendEmailDefault.
                        oResult = ITHardwareBase.GlobalHardware.SendEmailDirect(eng.Program, strSMTPServer, strRcpt, strSender, strPassword,
                            GlobalHelpers.SafeInt(strSMTPPort), strSubject, strMessage, bUseSSL, strCc, strBcc, strReplyTo, strAttachment, bShow) ? "1" : "0";
                    }
                    bResult = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }

        /// <summary>
        /// Takes a path, resolves it to a program file path through the current program, loads that
        /// file into a separate ITProgramCore and returns its ITBVersion.DesignValue. oResult is
        /// cleared before the count test, so every path that gets this far leaves at least "".
        /// </summary>
        public bool FunctionGetExternalITBVersion(TalnoVik eng, string strExpression, List<string> listParams, ref Object oResult)
        {
            bool bResult = false;

            try
            {
                oResult = "";
                if (listParams.Count == 1)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strPath = "";
                        eng.Evaluate(listParams[0], ref strPath);
                        // The path is resolved through eng.Program, so relative paths are resolved
                        // by the current program's rules.
                        string strITBPath = eng.Program.ConvertPathToITBPath(strPath,true);
                        // A new ITProgramCore is created so the running program is never replaced.
                        // Only the version is read from it, and the object is dropped when the
                        // method returns.
                        ITProgramCore itProgram = new ITProgramCore();
                        itProgram.Load(strITBPath,true);
                        oResult = itProgram.ITBVersion.DesignValue;
                    }
                    bResult = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }

        /// <summary>
        /// Takes one parameter whose evaluated value is script source and runs it in a second
        /// engine. The script result is always "", because strResult from the nested run is never
        /// copied into oResult.
        /// </summary>
        public bool FunctionExec(TalnoVik eng, string strExpression, List<string> listParams, ref Object oResult)
        {
            bool bResult = false;

            try
            {
                oResult = "";
                if (listParams.Count == 1)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strScript = "";
                        string strResult = "";
                        eng.Evaluate(listParams[0], ref strScript);
                        // The nested engine is handed the caller's GlobalVariables, Program,
                        // Prompt, Property and Debugger objects, so the nested script works
                        // against those same instances rather than fresh ones.
                        TalnoVik eng2 = new TalnoVik();
                        eng2.Reset(strScript, eng.GlobalVariables, eng.Program, eng.Prompt, eng.Property, eng.Debugger);
                        // Called synchronously, so the nested script runs to the end of
                        // ExecuteScript before this function returns true.
                        eng2.ExecuteScript(ref strResult);
                    }

                    bResult = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch(Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }

        /// <summary>
        /// Takes one path, resolves it the same way FunctionGetExternalITBVersion does, and asks
        /// the hardware layer to run that program. The return value is passed back as text.
        /// </summary>
        public bool FunctionCallITB(TalnoVik eng, string strExpression, List<string> listParams, ref Object oResult)
        {
            bool bResult = false;

            try
            {
                // Preset to "0" before the count check, so a wrong count, a syntax-check pass or
                // an exception all leave "0" rather than "".
                oResult = "0";
                if (listParams.Count == 1)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strPath = "";
                        eng.Evaluate(listParams[0], ref strPath);
                        string strITBPath = eng.Program.ConvertPathToITBPath(strPath,true);
                        oResult = ITHardwareBase.GlobalHardware.OtherCallITB(eng.Program,strITBPath).ToString();
                    }
                    bResult = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }

        /// <summary>
        /// Returns a new random GUID string and accepts an optional format flag. There is no count
        /// check, so a second or later parameter is ignored, and in syntax-check mode the result is
        /// "".
        /// </summary>
        public bool FunctionGuid(TalnoVik eng, string strExpression, List<string> listParams, ref Object oResult)
        {
            bool bResult = false;

            try
            {
                oResult = "";
                if (!eng.SyntaxCheckMode)
                {
                    string formatOption = "";
                    if (listParams.Count > 0)
                    {
                        eng.Evaluate(listParams[0], ref formatOption);
                    }
                    // The .NET "D" format is 32 hex digits in groups of 8-4-4-4-12 separated by
                    // hyphens (36 characters). "B" is the same text wrapped in braces (38
                    // characters).
                    string formatResult = "D";
                    // Any value that SafeInt turns into a nonzero number selects braces; with no
                    // parameter, formatOption is "" and still goes through SafeInt.
                    if(GlobalHelpers.SafeInt(formatOption) != 0)
                    {
                        formatResult = "B";
                    }
                    oResult = System.Guid.NewGuid().ToString(formatResult);
                }
                bResult = true;
            }
            catch(Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }

        /// <summary>
        /// Needs at least one parameter, the command text, plus an optional wait flag; parameters
        /// past the second are ignored. oResult is never preset, so a wrong count or a syntax-check
        /// pass leaves the caller's value in place.
        /// </summary>
        public bool FunctionShell(TalnoVik eng, string strExpression, List<string> listParams, ref Object oResult)
        {
            bool bResult = false;

            try
            {
                if (listParams.Count > 0)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strCommand = "";
                        bool bWait = false;
                        eng.Evaluate(listParams[0], ref strCommand);
                        if (listParams.Count > 1)
                        {
                            string strWait = "";
                            eng.Evaluate(listParams[1], ref strWait);
                            // Any value that SafeInt turns into a nonzero number sets the wait
                            // flag, which is then passed to OtherShell as a bool.
                            if (GlobalHelpers.SafeInt(strWait) != 0)
                            {
                                bWait = true;
                            }
                        }
                        // OtherShell's return object is stored as it is, with no ToString or
                        // "1"/"0" mapping, unlike most functions in this file.
                        oResult = ITHardwareBase.GlobalHardware.OtherShell(eng.Program, strCommand, bWait);
                    }
                    bResult = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }

        /// <summary>
        /// Takes one DLL name and reports through eng.Program.mapDLL whether it loaded, as "1" or
        /// "0". oResult is not preset, so in syntax-check mode or on a wrong count the caller's
        /// value stays.
        /// </summary>
        public bool FunctionDLLLoad(TalnoVik eng, string strExpression, List<string> listParams, ref Object oResult)
        {
            bool bResult = false;

            try
            {
                if (listParams.Count == 1)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strDLLName = "";
                        eng.Evaluate(listParams[0], ref strDLLName);
                        bool bLoaded = eng.Program.mapDLL.LoadDLL(strDLLName);
                        oResult = bLoaded?"1":"0";
                    }
                    bResult = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch(Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }

        /// <summary>
        /// Takes one DLL name and releases it through mapDLL. oResult is cleared first and there is
        /// no return value, so the script result is always "".
        /// </summary>
        public bool FunctionDLLRelease(TalnoVik eng, string strExpression, List<string> listParams, ref Object oResult)
        {
            bool bResult = false;

            try
            {
                oResult = "";
                if (listParams.Count == 1)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strDLLName = "";
                        eng.Evaluate(listParams[0], ref strDLLName);
                        eng.Program.mapDLL.ReleaseDLL(strDLLName);
                    }
                    bResult = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }

        /// <summary>
        /// Takes exactly four parameters: DLL name, function name, argument string and a variable
        /// name. The first three are evaluated; the fourth is the raw parameter text naming the
        /// variable that receives the call's output string. The script result is the integer return
        /// code as text.
        /// </summary>
        public bool FunctionDLLCall(TalnoVik eng, string strExpression, List<string> listParams, ref Object oResult)
        {
            bool bResult = false;

            try
            {
                oResult = "";
                if (listParams.Count == 4)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strDLLName = "";
                        string strFunctionName = "";
                        string strParam = "";
                        string strResult = "";
                        eng.Evaluate(listParams[0], ref strDLLName);
                        eng.Evaluate(listParams[1], ref strFunctionName);
                        eng.Evaluate(listParams[2], ref strParam);
                        // Not evaluated on purpose: the parameter text itself is the variable
                        // name. For example, a fourth parameter written as res makes the variable
                        // res receive strCallResult, instead of using the value res currently
                        // holds.
                        strResult = listParams[3];
                        string strCallResult = "";
                        // CallFunction fills strCallResult through ref and separately returns an
                        // integer status, and these two values go to different places.
                        int iRet = eng.Program.mapDLL.CallFunction(strDLLName, strFunctionName, strParam, ref strCallResult);
                        // The output variable is assigned before oResult is set, so if
                        // AssignVariable throws, the catch logs the error and oResult stays "".
                        eng.AssignVariable(strResult, strCallResult);
                        oResult = iRet.ToString();
                    }
                    bResult = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }

        /// <summary>
        /// Takes an assembly name and a path, both evaluated, and returns "1" or "0" from
        /// mapAssembly.LoadAssembly. oResult is not preset, so a syntax-check pass leaves the
        /// caller's value.
        /// </summary>
        public bool FunctionAssemblyLoad(TalnoVik eng, string strExpression, List<string> listParams, ref Object oResult)
        {
            bool bResult = false;

            try
            {
                if (listParams.Count == 2)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strAssemblyName = "";
                        string strPath = "";
                        eng.Evaluate(listParams[0], ref strAssemblyName);
                        eng.Evaluate(listParams[1], ref strPath);                        
                        bool bLoaded = eng.Program.mapAssembly.LoadAssembly(strAssemblyName, strPath);
                        oResult = bLoaded ? "1" : "0";
                    }
                    bResult = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }

        /// <summary>
        /// Works like FunctionDLLCall but goes through mapAssembly. The first three parameters are
        /// evaluated, the raw fourth parameter text names the output variable, and the integer
        /// return code becomes the script result.
        /// </summary>
        public bool FunctionAssemblyCall(TalnoVik eng, string strExpression, List<string> listParams, ref Object oResult)
        {
            bool bResult = false;

            try
            {
                oResult = "";
                if (listParams.Count == 4)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strAssemblyName = "";
                        string strFunctionName = "";
                        string strParam = "";
                        string strResult = "";
                        eng.Evaluate(listParams[0], ref strAssemblyName);
                        eng.Evaluate(listParams[1], ref strFunctionName);
                        eng.Evaluate(listParams[2], ref strParam);
                        // As in FunctionDLLCall, the fourth parameter is used as written so that
                        // it can name the target variable for AssignVariable.
                        strResult = listParams[3];
                        string strCallResult = "";
                        // Uses out rather than ref, so the callee must assign strCallResult; the
                        // "" set just before is never read.
                        int iRet = eng.Program.mapAssembly.CallAssembly(strAssemblyName, strFunctionName, strParam, out strCallResult);
                        eng.AssignVariable(strResult, strCallResult);
                        oResult = iRet.ToString();
                    }
                    bResult = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }

        /// <summary>
        /// Takes one millisecond count and blocks the calling thread for that long, so the whole
        /// script pauses; the script result is "".
        /// </summary>
        public bool FunctionSleep(TalnoVik eng, string strExpression, List<string> listParams, ref Object oResult)
        {
            bool bResult = false;

            try
            {
                oResult = "";
                if (listParams.Count == 1)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strMilliSeconds = "";                        
                        eng.Evaluate(listParams[0], ref strMilliSeconds);
                        // Under Thread.Sleep rules, 0 gives up the rest of the time slice, -1
                        // (Timeout.Infinite) blocks with no end, and any other negative value
                        // throws ArgumentOutOfRangeException, which the catch below logs.
                        Thread.Sleep(GlobalHelpers.SafeInt(strMilliSeconds));
                    }
                    bResult = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }        

        /// <summary>
        /// Takes a host and a port, both evaluated; the port goes through SafeInt. It returns "1"
        /// or "0" from OpenSocket on GlobalHardware.HardwareSocket, the same object that
        /// FunctionSocketClose closes.
        /// </summary>
        public bool FunctionSocketOpen(TalnoVik eng, string strExpression, List<string> listParams, ref Object oResult)
        {
            bool bResult = false;

            try
            {
                oResult = "";
                if (listParams.Count == 2)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strIP = "";
                        string strPort = "";
                        eng.Evaluate(listParams[0], ref strIP);
                        eng.Evaluate(listParams[1], ref strPort);
                        // The socket is held by the global hardware object, not by the engine or
                        // the program, so a later FunctionSocketClose call without arguments acts
                        // on this same HardwareSocket.
                        bool bOpen = ITHardwareBase.GlobalHardware.HardwareSocket.OpenSocket(strIP,GlobalHelpers.SafeInt(strPort));
                        oResult = bOpen?"1":"0";            
                    }
                    bResult = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }

        /// <summary>
        /// Takes no parameters and does no count check, so any arguments are ignored. It closes the
        /// socket through GlobalHardware.HardwareSocket, and the script result is "".
        /// </summary>
        public bool FunctionSocketClose(TalnoVik eng, string strExpression, List<string> listParams, ref Object oResult)
        {
            bool bResult = false;

            try
            {
                oResult = "";
                if (!eng.SyntaxCheckMode)
                {
                    ITHardwareBase.GlobalHardware.HardwareSocket.CloseSocket();
                }
                bResult = true;
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }
    }
}
