/*
 * Implements script functions that the TalnoVik engine dispatches by name; each takes the engine,
 * the raw expression text, the unevaluated parameter expressions and a ref result object. Where a
 * count rule applies, a function checks listParams.Count, evaluates the parameters it needs
 * through eng.Evaluate, and only outside syntax-check mode calls into
 * ITHardwareBase.GlobalHardware or its OmniClient. A wrong count goes to SetErrorCode and an
 * exception goes to LogException, and both paths return false. Results reach the script as text,
 * mostly "1"/"0" flags or numbers converted with ToString, usually after a default is set first.
 * ListAdd and ListClear write to eng.Program.ScriptLists, which the two list-based validation
 * functions read through GetList, while the GlobalScript pair share ChildScriptEngine and
 * ForceExit on the parent engine to suspend and resume a child run.
 */
using System;
using System.Collections.Generic;
using TalnoVik;
using static TalnoVik.TalnoVikDebug;
using EvneNex;
using EvneNex.ValidationFiles;
using NorsaTec;
using NorsaTec.ITHardwareBase;
using System.Windows.Forms;
using static TalnoVik.TalnoVik;

namespace TalnoVik
{
    partial class DispatchFunctions
    {
        /// <summary>
        /// Common contract for these dispatch functions: the return value reports only whether the
        /// call was well formed. The outcome of the remote or hardware operation goes to oResult.
        /// In syntax-check mode the parameter count is still validated, but no device or server
        /// work is done.
        /// </summary>
        public bool FunctionRemoteGetITBVersion(TalnoVik eng, string strExpression, System.Collections.Generic.List<string> listParams, ref object oResult)
        {
            // bResult starts false and becomes true only after the count check has passed and the
            // work has finished without throwing, so both the error branch and the catch block
            // return false.
            bool bResult = false;
            try
            {
                // Exactly one parameter is accepted. Zero, or two or more, go to the
                // WrongNumberOfParameters branch, which does not assign oResult, so the caller's
                // value stays in place there.
                if (listParams.Count == 1)
                {
                    // Set before the syntax-check test so the script gets an empty string when
                    // checking syntax or when there is no OmniClient.
                    oResult = "";
                    if (!eng.SyntaxCheckMode)
                    {
                        string strParam1 = "";
                        // The parameter is evaluated before the client is checked, so its
                        // expression runs even when there is no OmniClient; the evaluated text is
                        // passed unchanged to RemoteGetITBVersion.
                        eng.Evaluate(listParams[0], ref strParam1);
                        // Without an OmniClient the call succeeds with an empty result instead of
                        // raising an error.
                        if (ITHardwareBase.GlobalHardware.OmniClient != null)
                        {
                            eng.Program.ClientDebuggerMessage("RemoteGetITBVersion", eng.Property, eng.GetCurrentLine(), OutputLogLevel.Info);
                            // The client's return value replaces the empty default as it is, with
                            // no conversion here, so whatever RemoteGetITBVersion yields is what
                            // the script receives.
                            oResult = ITHardwareBase.GlobalHardware.OmniClient.RemoteGetITBVersion(eng, strParam1);
                        }
                    }

                    bResult = true;
                }
                else
                {
                    // The error is recorded against the whole expression text rather than against
                    // any single parameter.
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception ex)
            {
                // An exception from Evaluate or from the client is logged against the expression
                // and the method returns false; once the count check has passed, oResult still
                // holds the empty string set above.
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }

        public bool FunctionRemoteGetOmniServerVersion(TalnoVik eng, string strExpression, System.Collections.Generic.List<string> listParams, ref object oResult)
        {
            // Same shape as the version query, but without any parameter handling at all.
            bool bResult = false;
            try
            {
                // Takes no parameters, and the parameter count is not checked.
                oResult = "";
                if (!eng.SyntaxCheckMode)
                {

                    // OmniClient is read from GlobalHardware on each call, so a client set or
                    // cleared elsewhere is picked up by the next script call rather than being
                    // cached here.
                    if (ITHardwareBase.GlobalHardware.OmniClient != null)
                    {
                        eng.Program.ClientDebuggerMessage("RemoteGetOmniServerVersion", eng.Property, eng.GetCurrentLine(), OutputLogLevel.Info);
                        // Only the engine is passed. Any parameters the script supplies are never
                        // evaluated, so side effects in their expressions do not happen.
                        oResult = ITHardwareBase.GlobalHardware.OmniClient.RemoteGetOmniServerVersion(eng);
                    }
                }

                bResult = true;
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }
            return bResult;
        }

        public bool FunctionRemoteSetClock(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;
            try
            {
                // Like the server version query, this function ignores listParams entirely:
                // neither their count nor their expressions are checked.
                oResult = "";
                if (!eng.SyntaxCheckMode)
                {
                    if (ITHardwareBase.GlobalHardware.OmniClient != null)
                    {
                        eng.Program.ClientDebuggerMessage("RemoteSetClock", eng.Property, eng.GetCurrentLine(), OutputLogLevel.Info);
                        // The result of RemoteSetClock is stored as the result object unchanged,
                        // so the clock-setting outcome reaches the script only through oResult.
                        oResult = ITHardwareBase.GlobalHardware.OmniClient.RemoteSetClock(eng);
                    }
                }

                // True here means only that the call was made or skipped without an exception; it
                // says nothing about whether the clock was actually set.
                bResult = true;
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }
            return bResult;
        }

        public bool FunctionRemoteSQL(TalnoVik eng, String strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;
            try
            {
                // The empty default is set before the count check, so a wrong parameter count also
                // leaves the script with an empty string rather than the caller's earlier value.
                oResult = "";
                // Exactly two evaluated strings are forwarded to RemoteSQL. They are used as they
                // stand, with no further processing here.
                if (listParams.Count == 2)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strParam1 = "";
                        // Both expressions are evaluated before the client is checked, first then
                        // second, so their side effects happen even without an OmniClient.
                        eng.Evaluate(listParams[0], ref strParam1);
                        string strParam2 = "";
                        eng.Evaluate(listParams[1], ref strParam2);
                        if (ITHardwareBase.GlobalHardware.OmniClient != null)
                        {
                            eng.Program.ClientDebuggerMessage("RemoteSQL", eng.Property, eng.GetCurrentLine(), OutputLogLevel.Info);
                            // The engine and both evaluated strings go to the client in parameter
                            // order, and its return value becomes the script result as it is.
                            oResult = ITHardwareBase.GlobalHardware.OmniClient.RemoteSQL(eng, strParam1, strParam2);

                        }
                    }
                    // Reached in syntax-check mode too, so a well-formed two-parameter call passes
                    // the check without touching the server.
                    bResult = true;

                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (System.Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }


        public bool FunctionCreateValidationRemote(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;
            try
            {
                // An odd count of at least one is required: a file name, then key/value pairs. For
                // example, 5 parameters give a name and 2 pairs. Even counts, including zero, are
                // rejected.
                if (listParams.Count % 2 != 0 && listParams.Count >= 1)
                {
                    // The match list is created and filled even in syntax-check mode, but it is
                    // only handed on when a client call is actually made.
                    ITValidationMatchList matchlist = new ITValidationMatchList();

                    string strParam1 = "";
                    // The file name is evaluated first, so with parameters (name, k1, v1) the
                    // evaluation order is name, k1, v1.
                    eng.Evaluate(listParams[0], ref strParam1);
                    // The pairs are evaluated even in syntax-check mode, so an error in any key or
                    // value expression is still reported there. i + 1 is always in range because
                    // the count is odd.
                    for (int i = 1; i < listParams.Count; i = i + 2)
                    {
                        string strKey = "";
                        string strValue = "";
                        eng.Evaluate(listParams[i], ref strKey);
                        eng.Evaluate(listParams[i + 1], ref strValue);

                        // No duplicate check is made here; every pair, including a repeated key,
                        // is passed to matchlist.Add in parameter order.
                        matchlist.Add(new ITValidationMatchParam(strKey, strValue));
                    }
                    if (!eng.SyntaxCheckMode)
                    {
                        if (ITHardwareBase.GlobalHardware.OmniClient != null)
                        {
                            // The debugger message carries the evaluated file name after a colon,
                            // unlike the fixed messages used by most of the other remote calls.
                            eng.Program.ClientDebuggerMessage("CreateValidationRemote : " + strParam1, eng.Property, eng.GetCurrentLine(), OutputLogLevel.Info);
                            // The integer result is returned to the script as a string. If there
                            // is no OmniClient, oResult is left unassigned on this path.
                            int iResult = ITHardwareBase.GlobalHardware.OmniClient.CreateValidationRemote(eng, strParam1, matchlist, eng.delBackgroundProgress);
                            oResult = iResult.ToString();
                        }
                    }
                    bResult = true;
                }
                else
                {
                    // For example, two parameters (a name and a lone key) land here, as does an
                    // empty call.
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (System.Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }

        public bool FunctionCreateValidationRemoteList(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;
            try
            {
                // The parameters are a file name and an optional list name. With one parameter, an
                // empty list name is passed to GetList.
                if (listParams.Count == 1 || listParams.Count == 2)
                {
                    // The match list starts empty and is filled only from the named script list,
                    // never from inline parameters.
                    ITValidationMatchList matchlist = new ITValidationMatchList();

                    string strParam1 = "";
                    // The file name and the optional list name are both evaluated even in
                    // syntax-check mode, so errors in either expression are reported during the
                    // check.
                    eng.Evaluate(listParams[0], ref strParam1);
                    string strParam2 = "";
                    if (listParams.Count == 2)
                    {
                        eng.Evaluate(listParams[1], ref strParam2);
                    }

                    // The list is read from eng.Program.ScriptLists, the same store that
                    // FunctionListAdd and FunctionListClear work on, so its contents depend on
                    // earlier script calls to those functions.
                    List<KeyValuePair<string, string>> strList = eng.Program.ScriptLists.GetList(strParam2);
                    // A missing list adds no match params, and the call still goes ahead with an
                    // empty match list.
                    if (strList != null)
                    {
                        foreach(KeyValuePair<string, string> kvp in strList)
                        {
                            // Pairs are read in the list's own order and added one by one, with
                            // each key and value passed as stored.
                            matchlist.Add(new ITValidationMatchParam(kvp.Key, kvp.Value));
                        }
                    }

                    if (!eng.SyntaxCheckMode)
                    {
                        if (ITHardwareBase.GlobalHardware.OmniClient != null)
                        {
                            eng.Program.ClientDebuggerMessage("CreateValidationRemote : " + strParam1, eng.Property, eng.GetCurrentLine(), OutputLogLevel.Info);
                            // Same client call as CreateValidationRemote, and again the integer
                            // result becomes the script's text result, for example 3 becomes "3".
                            int iResult = ITHardwareBase.GlobalHardware.OmniClient.CreateValidationRemote(eng, strParam1, matchlist, eng.delBackgroundProgress);
                            oResult = iResult.ToString();
                        }
                    }
                    bResult = true;
                }
                else
                {
                    // Zero parameters or three or more are rejected, and oResult is not assigned
                    // on this branch.
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (System.Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }



        public bool FunctionCreateValidationRemoteBulkInitialize(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;
            try
            {
                // Takes no parameters and does not check their count; oResult stays the empty
                // string, since nothing from the client call is stored in it.
                oResult = "";
                if (!eng.SyntaxCheckMode)
                {
                    if (ITHardwareBase.GlobalHardware.OmniClient != null)
                    {
                        // Unlike most client calls here, no debugger message is sent and neither
                        // the engine nor a progress delegate is passed.
                        ITHardwareBase.GlobalHardware.OmniClient.CreateValidationRemoteBulkInitialize();
                    }
                }
                bResult = true;
            }
            catch (System.Exception ex)
            {
                eng.LogException(strExpression, ex);
            }
            return bResult;
        }

        public bool FunctionCreateValidationRemoteBulkAddFile(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;
            try
            {
                // The empty default is set before the count check, so every path past this point
                // leaves oResult as the empty string.
                oResult = "";
                // The parameters are a file name followed by key/value pairs, so the count must be
                // odd and at least one.
                if (listParams.Count % 2 != 0 && listParams.Count >= 1)
                {
                    // The key and value strings are declared once outside the loop and overwritten
                    // by each pair's evaluation.
                    string strRegKey = "";
                    string strRegVal = "";
                    string strParam1 = "";
                    // The file name is evaluated in every mode, so an error in it is reported
                    // during a syntax check.
                    eng.Evaluate(listParams[0], ref strParam1);
                    // For example, (file, k1, v1, k2, v2) makes two entries for file, while (file)
                    // alone takes the else branch below.
                    if (listParams.Count > 1)
                    {
                        // Each pair becomes a separate bulk entry for the same file. In
                        // syntax-check mode the pairs are still evaluated, but nothing is added.
                        for (int i = 1; i < listParams.Count; i = i + 2)
                        {
                            eng.Evaluate(listParams[i], ref strRegKey);
                            eng.Evaluate(listParams[i + 1], ref strRegVal);
                            if (!eng.SyntaxCheckMode)
                            {
                                if (ITHardwareBase.GlobalHardware.OmniClient != null)
                                {
                                    // Each entry is handed to the client with the same file name.
                                    // No debugger message is sent and nothing is stored in
                                    // oResult.
                                    ITHardwareBase.GlobalHardware.OmniClient.CreateValidationRemoteBulkAddEntry(strParam1, strRegKey, strRegVal);
                                }
                            }
                        }
                    }
                    else
                    {
                        // With no pairs, one entry with an empty key and value is still added, so
                        // the file is queued anyway.
                        if (!eng.SyntaxCheckMode)
                        {
                            if (ITHardwareBase.GlobalHardware.OmniClient != null)
                            {
                                ITHardwareBase.GlobalHardware.OmniClient.CreateValidationRemoteBulkAddEntry(strParam1, "", "");
                            }
                        }
                    }
                    bResult = true;
                }
                else
                {
                    // Even counts, such as a file name with a lone key, are rejected here, and so
                    // is an empty call.
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (System.Exception ex)
            {
                eng.LogException(strExpression, ex);
            }
            return bResult;
        }

        public bool FunctionCreateValidationRemoteListBulkAddFile(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;
            try
            {
                // oResult is always left empty by this function; nothing the client does is
                // reported back.
                oResult = "";
                if (listParams.Count == 1 || listParams.Count == 2)
                {
                    // Unlike the non-list form, nothing is evaluated in syntax-check mode, so
                    // errors in the parameter expressions only surface at run time.
                    if (!eng.SyntaxCheckMode)
                    {
                        string strParam1 = "";
                        eng.Evaluate(listParams[0], ref strParam1);
                        string strParam2 = "";
                        if (listParams.Count == 2)
                        {
                            eng.Evaluate(listParams[1], ref strParam2);
                        }

                        // GetList is called only at run time. A null list and an empty list are
                        // handled alike: each adds one entry with an empty key and value for the
                        // file.
                        List<KeyValuePair<string, string>> strList = eng.Program.ScriptLists.GetList(strParam2);
                        if (strList != null)
                        {
                            if (strList.Count > 0)
                            {
                                foreach (KeyValuePair<string, string> kvp in strList)
                                {
                                    if (ITHardwareBase.GlobalHardware.OmniClient != null)
                                    {
                                        // The client is checked for null on every pair rather than
                                        // once before the loop, so with no client the loop runs
                                        // through the list and adds nothing.
                                        ITHardwareBase.GlobalHardware.OmniClient.CreateValidationRemoteBulkAddEntry(strParam1, kvp.Key, kvp.Value);
                                    }
                                }
                            }
                            else
                            {
                                if (ITHardwareBase.GlobalHardware.OmniClient != null)
                                {
                                    ITHardwareBase.GlobalHardware.OmniClient.CreateValidationRemoteBulkAddEntry(strParam1, "", "");
                                }
                            }
                        }
                        else
                        {
                            if (ITHardwareBase.GlobalHardware.OmniClient != null)
                            {
                                ITHardwareBase.GlobalHardware.OmniClient.CreateValidationRemoteBulkAddEntry(strParam1, "", "");
                            }
                        }
                    }
                    // bResult is true whether or not any entry was added, so a missing client or a
                    // missing list is not reported as an error.
                    bResult = true;
                }
                else
                {
                    // Zero parameters or three or more are rejected; the list name is the only
                    // optional part.
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (System.Exception ex)
            {
                eng.LogException(strExpression, ex);
            }
            return bResult;
        }


        public bool FunctionCreateValidationRemoteBulk(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;
            try
            {
                // Defaults to "0" so syntax checks, and calls made with no OmniClient, return a
                // numeric string.
                oResult = "0";
                if (!eng.SyntaxCheckMode)
                {
                    if (ITHardwareBase.GlobalHardware.OmniClient != null)
                    {
                        eng.Program.ClientDebuggerMessage("CreateValidationRemoteBulk", eng.Property, eng.GetCurrentLine(), OutputLogLevel.Info);
                        // The engine and its background progress delegate are passed, and the
                        // integer result replaces the "0" default as text.
                        int iResult = ITHardwareBase.GlobalHardware.OmniClient.CreateValidationRemoteBulk(eng, eng.delBackgroundProgress);
                        oResult = iResult.ToString();
                    }
                }

                // A call made with no OmniClient still succeeds here, leaving the "0" default in
                // oResult.
                bResult = true;
            }
            catch (System.Exception ex)
            {
                eng.LogException(strExpression, ex);
            }
            return bResult;
        }

        public bool FunctionOmniSendCollectedData(TalnoVik eng, string strExpression, System.Collections.Generic.List<string> listParams, ref object oResult)
        {
            bool bResult = false;
            try
            {
                // Accepts zero parameters or an odd count: an optional delete flag followed by
                // key/value pairs. With zero parameters the loop below does not run and deletion
                // stays on.
                if (listParams.Count % 2 != 0 || listParams.Count == 0)
                {

                    // The match list collects the key/value pairs that follow the delete flag and
                    // is passed to SendCollectedData as a whole.
                    ITValidationMatchList matchlist = new ITValidationMatchList();

                    bool bDeleteFiles = true;
                    if (listParams.Count > 0)
                    {
                        string strParam1 = "";
                        eng.Evaluate(listParams[0], ref strParam1);
                        // Once the flag is given, only the exact string "1" keeps deletion on.
                        // "true", "yes" or "2" all turn it off.
                        bDeleteFiles = (strParam1 == "1");
                    }
                    // Pairs start at index 1, after the delete flag. With one parameter, just the
                    // flag, the loop body never runs and the match list stays empty; ("1", "k",
                    // "v") keeps deletion on and adds one pair.
                    for (int i = 1; i < listParams.Count; i = i + 2)
                    {
                        string strKey = "";
                        string strValue = "";
                        eng.Evaluate(listParams[i], ref strKey);
                        eng.Evaluate(listParams[i + 1], ref strValue);

                        // Each pair is added in parameter order with no duplicate check in this
                        // method.
                        matchlist.Add(new ITValidationMatchParam(strKey, strValue));
                    }
                    if (!eng.SyntaxCheckMode)
                    {
                        if (ITHardwareBase.GlobalHardware.OmniClient != null)
                        {
                            eng.Program.ClientDebuggerMessage("OmniSendCollectedData", eng.Property, eng.GetCurrentLine(), OutputLogLevel.Info);
                            // The fifth argument is true here and false in the NoDelete variant.
                            // That argument is the only difference between the two functions.
                            bool bResult2 = ITHardwareBase.GlobalHardware.OmniClient.SendCollectedData(eng, eng.Program.sProgramFullPath, bDeleteFiles, matchlist, true, null, eng.delBackgroundProgress);
                            // The client's boolean becomes "1" or "0". In syntax-check mode or
                            // with no client, oResult is not assigned on this path and keeps the
                            // caller's value.
                            oResult = bResult2 == true ? "1" : "0";
                        }
                    }
                    bResult = true;
                }
                else
                {
                    // Even counts above zero, such as a flag with a lone key, are rejected here.
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }
            return bResult;
        }


        public bool FunctionOmniSendCollectedDataNoDelete(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;
            try
            {
                // Same parameter rules as OmniSendCollectedData: zero parameters or an odd count.
                // bDeleteFiles is still taken from the first parameter, so the name of this
                // function does not by itself stop deletion.
                if (listParams.Count % 2 != 0 || listParams.Count == 0)
                {

                    // The parameter parsing below is the same as in OmniSendCollectedData, so a
                    // script can switch between the two without changing its arguments.
                    ITValidationMatchList matchlist = new ITValidationMatchList();

                    bool bDeleteFiles = true;
                    if (listParams.Count > 0)
                    {
                        string strParam1 = "";
                        eng.Evaluate(listParams[0], ref strParam1);
                        // ("1") keeps bDeleteFiles true, and ("0") makes it false, exactly as in
                        // OmniSendCollectedData.
                        bDeleteFiles = (strParam1 == "1");
                    }
                    // Pairs follow the flag from index 1, and the odd count checked above
                    // guarantees listParams[i + 1] exists.
                    for (int i = 1; i < listParams.Count; i = i + 2)
                    {
                        string strKey = "";
                        string strValue = "";
                        eng.Evaluate(listParams[i], ref strKey);
                        eng.Evaluate(listParams[i + 1], ref strValue);

                        matchlist.Add(new ITValidationMatchParam(strKey, strValue));
                    }
                    if (!eng.SyntaxCheckMode)
                    {
                        if (ITHardwareBase.GlobalHardware.OmniClient != null)
                        {
                            eng.Program.ClientDebuggerMessage("OmniSendCollectedDataNoDelete", eng.Property, eng.GetCurrentLine(), OutputLogLevel.Info);
                            // Passes false as the fifth argument, where OmniSendCollectedData
                            // passes true.
                            bool bResult2 = ITHardwareBase.GlobalHardware.OmniClient.SendCollectedData(eng, eng.Program.sProgramFullPath, bDeleteFiles, matchlist, false, null, eng.delBackgroundProgress);
                            // As in OmniSendCollectedData, oResult is assigned only when the
                            // client call is made.
                            oResult = bResult2 == true ? "1" : "0";
                        }
                    }
                    bResult = true;
                }
                else
                {
                    // Even counts above zero are rejected here in the same way as in
                    // OmniSendCollectedData.
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }
            return bResult;
        }


        public bool FunctionIsAssociated(TalnoVik eng, string strExpression, System.Collections.Generic.List<string> listParams, ref object oResult)
        {
            bool bResult = false;
            try
            {
                // No parameters are checked or evaluated, and in syntax-check mode the result
                // stays "0".
                oResult = "0";
                if (!eng.SyntaxCheckMode)
                {
                    // Returns "1" or "0", never a boolean, so scripts can compare with strings.
                    oResult = (ITHardwareBase.GlobalHardware.IsAssociated(eng.Program) == true ? "1" : "0");
                }

                // The return value is true even when the device is not associated; that state is
                // reported only through oResult.
                bResult = true;
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }
            return bResult;
        }


        public bool FunctionWiFiSignalStrength(TalnoVik eng, string strExpression, System.Collections.Generic.List<string> listParams, ref object oResult)
        {
            bool bResult = false;
            try
            {
                // Parameters are ignored; only the engine's program is passed to the hardware
                // layer.
                oResult = "0";
                if (!eng.SyntaxCheckMode)
                {
                    // The numeric strength is returned as text. "0" is also what syntax-check mode
                    // returns.
                    oResult = ITHardwareBase.GlobalHardware.GetWiFiSignalStrength(eng.Program).ToString();
                }

                bResult = true;
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }
            return bResult;
        }


        public bool FunctionIsGSMRegistered(TalnoVik eng, string strExpression, System.Collections.Generic.List<string> listParams, ref object oResult)
        {
            bool bResult = false;
            try
            {
                // The "0" default is also what syntax-check mode returns, and it is the same text
                // as the not-registered answer.
                oResult = "0";
                if (!eng.SyntaxCheckMode)
                {
                    // The engine's program is passed to IsGSMRegistered, and its boolean is mapped
                    // to "1" or "0" in the same way as IsAssociated.
                    oResult = (ITHardwareBase.GlobalHardware.IsGSMRegistered(eng.Program) == true ? "1" : "0");
                }

                bResult = true;
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }
            return bResult;
        }



        public bool FunctionGSMSignalStrength(TalnoVik eng, string strExpression, System.Collections.Generic.List<string> listParams, ref object oResult)
        {
            bool bResult = false;
            try
            {
                oResult = "0";
                if (!eng.SyntaxCheckMode)
                {
                    // The strength value is converted with ToString, in the same way as the Wi-Fi
                    // strength above, and no parameters are read.
                    oResult = ITHardwareBase.GlobalHardware.GetGSMSignalStrength(eng.Program).ToString();
                }

                bResult = true;
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }
            return bResult;
        }


        public bool FunctionRadioGetMode(TalnoVik eng, string strExpression, System.Collections.Generic.List<string> listParams, ref object oResult)
        {
            bool bResult = false;
            try
            {
                oResult = "0";
                if (!eng.SyntaxCheckMode)
                {
                    // The mode comes back as its ToString text, and in syntax-check mode the
                    // default "0" is returned instead.
                    oResult = ITHardwareBase.GlobalHardware.RadioGetMode(eng.Program).ToString();
                }

                bResult = true;
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }
            return bResult;
        }

        public bool FunctionRadioSetMode(TalnoVik eng, string strExpression, System.Collections.Generic.List<string> listParams, ref object oResult)
        {
            bool bResult = false;
            try
            {
                // oResult is always the empty string, whether or not the mode change is made, so
                // nothing about the change is reported back.
                oResult = "";
                if (listParams.Count == 1)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strMode = "";
                        // The mode expression is evaluated only at run time, so an error in it is
                        // not reported during a syntax check.
                        eng.Evaluate(listParams[0], ref strMode);
                        // The mode string is turned into an integer with SafeInt before it is
                        // passed on. The integer is not range-checked here.
                        ITHardwareBase.GlobalHardware.RadioSetMode(eng.Program, GlobalHelpers.SafeInt(strMode));
                    }
                    bResult = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }
            return bResult;
        }

        public bool FunctionSetServerAddress(TalnoVik eng, string strExpression, System.Collections.Generic.List<string> listParams, ref object oResult)
        {
            bool bResult = false;
            try
            {
                // oResult is always the empty string; the address change reports nothing back to
                // the script.
                oResult = "";
                // Extra parameters beyond the second are accepted and ignored.
                if (listParams.Count >= 1)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strIPAddress = "";
                        // The address is not validated here; any text that is not blank after
                        // trimming is stored as OMNIServerAddress as it was evaluated.
                        eng.Evaluate(listParams[0], ref strIPAddress);

                        bool bSaveConfig = false;
                        if (listParams.Count >= 2)
                        {
                            string strTemp = "";
                            // The second parameter is evaluated only when present and is used only
                            // as the save flag.
                            eng.Evaluate(listParams[1], ref strTemp);
                            // Any nonzero integer enables saving. Text that SafeInt turns into 0
                            // leaves saving off.
                            if (GlobalHelpers.SafeInt(strTemp) != 0) bSaveConfig = true;
                        }

                        // A blank or whitespace-only address reverts to the configured address,
                        // and the save flag is ignored in that case. Only a non-empty address with
                        // a nonzero second parameter calls SaveConfiguration.
                        if (strIPAddress.Trim() == "")
                        {
                            // For example, (" ", 1) restores OMNIServerAddress_Config and does not
                            // save, while ("x", 1) stores "x" and calls SaveConfiguration.
                            ITHardwareBase.GlobalHardware.OMNIServerAddress = ITHardwareBase.GlobalHardware.OMNIServerAddress_Config;
                        }
                        else
                        {
                            ITHardwareBase.GlobalHardware.OMNIServerAddress = strIPAddress;
                            if (bSaveConfig)
                            {
                                ITHardwareBase.GlobalHardware.SaveConfiguration();
                            }
                        }

                        // The connection cache time is reset after every address change, including
                        // a revert to the configured address.
                        if (ITHardwareBase.GlobalHardware.OmniClient != null)
                        {
                            ITHardwareBase.GlobalHardware.OmniClient.ResetConnectionCacheTime();
                        }
                    }
                    bResult = true;
                }
                else
                {
                    // Only an empty call reaches this branch, since any count of one or more is
                    // accepted.
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }
            return bResult;
        }

        public bool FunctionOmniUpdateClient(TalnoVik eng, string strExpression, System.Collections.Generic.List<string> listParams, ref object oResult)
        {
            bool bResult = false;
            try
            {
                // No parameters are read, and the "0" default is what syntax-check mode and a
                // missing client return.
                oResult = "0";
                if (!eng.SyntaxCheckMode)
                {
                    if (ITHardwareBase.GlobalHardware.OmniClient != null)
                    {
                        eng.Program.ClientDebuggerMessage("OmniUpdateClient", eng.Property, eng.GetCurrentLine(), OutputLogLevel.Info);
                        // UpdateClient is called on GlobalHardware, not on the OmniClient itself;
                        // the client is only checked for null first. A null argument sits between
                        // the program and the progress delegate.
                        ITHardwareBase.OmniUpdateClientReturn result = ITHardwareBase.GlobalHardware.UpdateClient(eng.Program, null, eng.delBackgroundProgress);
                        // This result is inverted compared with most functions here: "1" means
                        // Error, and both NoUpdateNeeded and UpdateNeeded give "0". Any other enum
                        // value leaves the initial "0".
                        switch (result)
                        {
                            case ITHardwareBase.OmniUpdateClientReturn.Error:
                                oResult = "1";
                                break;
                            case ITHardwareBase.OmniUpdateClientReturn.NoUpdateNeeded:
                                oResult = "0";
                                break;
                            case ITHardwareBase.OmniUpdateClientReturn.UpdateNeeded:
                                oResult = "0";
                                break;
                        }
                    }
                }

                // Success here does not depend on the update outcome, which reaches the script
                // only through the mapped oResult.
                bResult = true;
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }

        public bool FunctionRASConnect(TalnoVik eng, string strExpression, System.Collections.Generic.List<string> listParams, ref object oResult)
        {
            bool bResult = false;
            try
            {
                // The "0" default is set before the count check, so it is what a syntax check
                // returns and also what a wrong parameter count leaves.
                oResult = "0";
                if (listParams.Count == 1)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        bool bRasResult = false;
                        string strProfileName = "";
                        eng.Evaluate(listParams[0], ref strProfileName);
                        // RASConnect receives only the evaluated profile name and no engine or
                        // program reference.
                        bRasResult = ITHardwareBase.GlobalHardware.RASConnect(strProfileName);
                        // Returns "1" only when RASConnect reports success. The profile name is
                        // passed as evaluated.
                        oResult = (bRasResult == true ? "1" : "0");
                    }
                    bResult = true;
                }
                else
                {
                    // Zero parameters, or two or more, are rejected.
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }

        public bool FunctionRASStatus(TalnoVik eng, string strExpression, System.Collections.Generic.List<string> listParams, ref object oResult)
        {
            bool bResult = false;
            try
            {
                // Parameters are ignored; in syntax-check mode the status is not queried and "0"
                // is returned.
                oResult = "0";
                if (!eng.SyntaxCheckMode)
                {
                    bool bRasResult = false;
                    // RASStatus takes no parameters and returns "1" or "0" in the same form as
                    // RASConnect.
                    bRasResult = ITHardwareBase.GlobalHardware.RASStatus();
                    oResult = (bRasResult == true ? "1" : "0");
                }
                bResult = true;
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }

        public bool FunctionRASDisconnect(TalnoVik eng, string strExpression, System.Collections.Generic.List<string> listParams, ref object oResult)
        {
            bool bResult = false;
            try
            {
                // Parameters are ignored and oResult is always empty, so the disconnect reports
                // nothing back.
                oResult = "";
                if (!eng.SyntaxCheckMode)
                {
                    ITHardwareBase.GlobalHardware.RASDisconnect();
                }
                bResult = true;
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }
            return bResult;
        }






        public bool FunctionGlobalScript(TalnoVik eng, string strExpression, System.Collections.Generic.List<string> listParams, ref object oResult)
        {
            bool bResult = false;
            try
            {
                // At least one parameter, the script to run, is required; every later parameter
                // becomes an argument.
                if (listParams.Count > 0)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strParam1 = "";
                        // The first parameter is evaluated and passed to GlobalScript as the
                        // script to run.
                        eng.Evaluate(listParams[0], ref strParam1);

                        int iCount;
                        string strParam2 = "";
                        List<string> strlist = new List<string>();
                        // Arguments are evaluated in order and collected as strings, so (s, a, b)
                        // gives strlist [a, b], and (s) alone gives an empty list.
                        for (iCount = 1; iCount < listParams.Count; iCount++)
                        {
                            strParam2 = "";
                            eng.Evaluate(listParams[iCount], ref strParam2);
                            strlist.Add(strParam2);
                        }
                        TalnoVik scriptengine;
                        // ForceExit on the parent means an earlier child run was suspended. That
                        // child engine is resumed instead of a new one being created, and both the
                        // stored engine and the flag are cleared first, so a second call cannot
                        // pick up the same engine again.
                        if (eng.ForceExit == true)
                        {
                            scriptengine = eng.ChildScriptEngine;
                            eng.ChildScriptEngine = null;
                            eng.ForceExit = false;
                        }
                        else
                        {
                            // A fresh engine is built from the parent. Unlike GlobalScriptFile, no
                            // SetProperty call is made here.
                            scriptengine = new TalnoVik(eng);
                        }
                        // The child's return value becomes this function's result as it is. On a
                        // resumed run, the parameters have just been evaluated again and are
                        // passed to the child again.
                        oResult = scriptengine.GlobalScript(strParam1, strlist);
                        // If the child force-exits again, it is parked on the parent and the flag
                        // and reason are passed upward. The next call will then resume it, and
                        // outer engines see the exit.
                        if (scriptengine.ForceExit == true)
                        {
                            eng.ChildScriptEngine = scriptengine;
                            eng.ForceExit = true;
                            eng.ForceExitReason = scriptengine.ForceExitReason;
                        }
                    }
                    // bResult is true even when the child force-exits, so the suspension is
                    // signalled only through ForceExit on the parent.
                    bResult = true;
                }
                else
                {
                    // Only an empty call is rejected; any count of one or more is accepted.
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (System.Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }


        public bool FunctionGlobalScriptFile(TalnoVik eng, string strExpression, System.Collections.Generic.List<string> listParams, ref object oResult)
        {
            bool bResult = false;
            try
            {
                // At least two parameters are required: the first two are evaluated separately and
                // passed to GlobalScriptFile, and the rest become script arguments.
                if (listParams.Count > 1)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strParam1 = "";
                        // The first two parameters are evaluated before any of the arguments, in
                        // parameter order.
                        eng.Evaluate(listParams[0], ref strParam1);

                        string strParam2 = "";
                        eng.Evaluate(listParams[1], ref strParam2);


                        int iCount;
                        string strParam3 = "";
                        List<string> strlist = new List<string>();
                        // Arguments start at index 2, so (a, b) gives an empty strlist and (a, b,
                        // c) gives [c].
                        for (iCount = 2; iCount < listParams.Count; iCount++)
                        {
                            strParam3 = "";
                            eng.Evaluate(listParams[iCount], ref strParam3);
                            strlist.Add(strParam3);
                        }
                        TalnoVik scriptengine;
                        if (eng.ForceExit == true)
                        {
                            // This resume path is the same as in FunctionGlobalScript: the parked
                            // child is taken, and both the stored engine and the flag are cleared
                            // before it runs.
                            scriptengine = eng.ChildScriptEngine;
                            eng.ChildScriptEngine = null;
                            eng.ForceExit = false;
                        }
                        else
                        {
                            scriptengine = new TalnoVik(eng);
                            // A new child inherits the parent's Property. A resumed child keeps
                            // whatever Property it already had.
                            scriptengine.SetProperty(eng.Property);
                        }
                        // The argument order differs from the parameter order: the first evaluated
                        // parameter, then the argument list, then the second evaluated parameter.
                        oResult = scriptengine.GlobalScriptFile(strParam1, strlist, strParam2);
                        // Same suspend and resume handoff as in FunctionGlobalScript.
                        if (scriptengine.ForceExit == true)
                        {
                            eng.ChildScriptEngine = scriptengine;
                            eng.ForceExit = true;
                            eng.ForceExitReason = scriptengine.ForceExitReason;
                        }
                    }
                    bResult = true;
                }
                else
                {
                    // A single parameter is rejected here, where FunctionGlobalScript accepts one.
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (System.Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;

        }

        public bool FunctionGlobalTimerInterval(TalnoVik eng, String strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;
            try
            {
                if (listParams.Count == 1)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strParam1 = "";
                        // oResult is never assigned by this function, so the script keeps the
                        // caller's value; the interval goes to SetGlobalTimerInterval with the
                        // engine's program.
                        eng.Evaluate(listParams[0], ref strParam1);
                        // The interval is passed through SafeInt with no range check.
                        ITHardwareBase.GlobalHardware.SetGlobalTimerInterval(eng.Program, GlobalHelpers.SafeInt(strParam1));
                    }

                    bResult = true;
                }
                else
                {
                    // Zero parameters, or two or more, are rejected.
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (System.Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }


        public bool FunctionShowSIP(TalnoVik eng, string strExpression, System.Collections.Generic.List<string> listParams, ref object oResult)
        {
            bool bResult = false;
            try
            {
                if (listParams.Count == 1)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        String strParam1 = "";
                        // As with the timer interval, oResult is never assigned here and only the
                        // panel state is changed.
                        eng.Evaluate(listParams[0], ref strParam1);
                        // Any nonzero integer shows the input panel, and 0 or non-numeric text
                        // hides it.
                        bool bShow = (GlobalHelpers.SafeInt(strParam1) != 0) ? true : false;
                        ITHardwareBase.GlobalHardware.ShowSIP(bShow);
                    }

                    bResult = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (System.Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }



        public bool FunctionListAdd(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;
            try
            {
                if (listParams.Count == 3)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        String strParam1 = "";
                        eng.Evaluate(listParams[0], ref strParam1);
                        String strParam2 = "";
                        eng.Evaluate(listParams[1], ref strParam2);
                        String strParam3 = "";
                        eng.Evaluate(listParams[2], ref strParam3);

                        // The three evaluated parameters are passed to ScriptLists.ListAdd in
                        // order; the list-based validation functions read the same ScriptLists
                        // store through GetList.
                        eng.Program.ScriptLists.ListAdd(strParam1, strParam2, strParam3);
                    }
                    // oResult is set outside the syntax-check test, so it is always assigned when
                    // the count is right.
                    oResult = "";
                    bResult = true;
                }
                else
                {
                    // Exactly three parameters are needed; any other count is rejected and oResult
                    // is not assigned.
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (System.Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }


        public bool FunctionListClear(TalnoVik eng, String strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;
            try
            {
                if (listParams.Count == 1)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        String strParam1 = "";
                        eng.Evaluate(listParams[0], ref strParam1);

                        // Only the list named by the evaluated parameter is cleared.
                        eng.Program.ScriptLists.ListClear(strParam1);
                    }
                    // oResult is set to empty here too, whether or not syntax-check mode skipped
                    // the clear, so a correct call always returns an empty string.
                    oResult = "";
                    bResult = true;
                }
                else
                {
                    // Zero parameters, or two or more, are rejected, and no list is cleared.
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (System.Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }


    }
}
