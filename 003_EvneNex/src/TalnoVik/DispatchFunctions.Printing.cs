/*
 * Implements script-callable functions for a script engine: socket I/O, language and string-table
 * lookups, device alias, nested prompt scripts, network queries, version comparison, speech,
 * printing to Bluetooth, TCP and serial targets, and report-to-HTML conversion. Every function has
 * the same signature: the calling engine, the raw expression text used for error reporting, the
 * unevaluated parameter expressions, and a ref result that the script sees. Parameters are
 * evaluated through eng.Evaluate only when the engine is not in syntax-check mode, so a syntax
 * check can validate parameter counts without touching hardware or files. A wrong count is
 * reported with eng.SetErrorCode and a thrown exception with eng.LogException; an exception always
 * makes the function return false, and a wrong count does so in most functions. Device work goes
 * through the shared GlobalHardware object, except TCP printing, which uses the private
 * SendToSocket helper.
 */
using System;
using System.Collections.Generic;
using System.Text;
using NorsaTec;
using static NorsaTec.ITHardwareBase.ITHardwareBase;
using System.IO;
using EvneNex.PrintFiles;
using static TalnoVik.TalnoVik;

namespace TalnoVik
{
    partial class DispatchFunctions
    {
        /// <summary>
        /// Evaluates its single parameter and writes the resulting text to
        /// GlobalHardware.HardwareSocket, handing the integer returned by the write back to the
        /// script as a string. Any count other than one sets WrongNumberOfParameters and returns
        /// false.
        /// </summary>
        public bool FunctionSocketWrite(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bReturn = false;
            try
            {
                // The result is cleared before the count check, so a wrong-count call, a
                // syntax-check call or an exception leaves an empty string rather than the
                // caller's previous value.
                oResult = "";
                if (listParams.Count == 1)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strParam = "";
                        eng.Evaluate(listParams[0], ref strParam);
                        int iResult = GlobalHardware.HardwareSocket.WriteSocket(strParam);
                        oResult = iResult.ToString();
                    }
                    bReturn = true;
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
            return bReturn;
        }


        /// <summary>
        /// Reads from the hardware socket into a script variable. Unlike FunctionSocketWrite, the
        /// single parameter is never evaluated: its raw text names the variable that receives the
        /// data, so SocketRead(buffer) stores the read text in buffer and returns the read call's
        /// integer as a string.
        /// </summary>
        public bool FunctionSocketRead(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bReturn = false;
            try
            {
                oResult = "";
                if (listParams.Count == 1)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        // get our data
                        string strParam;
                        string strReturnStringVareName = listParams[0];

                        // get our socket data
                        int iResult = GlobalHardware.HardwareSocket.ReadSocket(out strParam);

                        // apply our output to a string and return it
                        eng.AssignVariable(strReturnStringVareName, strParam);
                        // The variable is assigned before the result is set, so the script gets
                        // the data whatever it does with the returned number.
                        oResult = iResult.ToString();
                    }
                    bReturn = true;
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
            return bReturn;
        }

        /// <summary>
        /// Sets GlobalHardware.CurrentLanguage, which FunctionGetLanguage reads back and
        /// one-parameter FunctionGetStringTableEntry calls use. No parameter count is enforced:
        /// with no parameter the language text stays empty and is still passed to the validity
        /// check.
        /// </summary>
        public bool FunctionSetLanguage(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bReturn = false;
            try
            {
                oResult = "";
                if (!eng.SyntaxCheckMode)
                {
                    string strLang = "";
                    if (listParams.Count > 0)
                    {
                        eng.Evaluate(listParams[0], ref strLang);
                    }
                    // Any name the program's string table does not accept is replaced by
                    // "Default". For example, SetLanguage("XX") with no XX language stores
                    // "Default", so later lookups never run against an unknown language.
                    if (!eng.Program.stringTable.IsValidLanguage(strLang))
                        strLang = "Default";
                    GlobalHardware.CurrentLanguage = strLang;
                }
                bReturn = true;
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }
            return bReturn;
        }

        /// <summary>
        /// Returns the language last stored by FunctionSetLanguage and ignores all parameters. In
        /// syntax-check mode oResult is not assigned, so it keeps whatever value the caller passed
        /// in.
        /// </summary>
        public bool FunctionGetLanguage(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bReturn = false;
            try
            {
                if (!eng.SyntaxCheckMode)
                {
                    oResult = GlobalHardware.CurrentLanguage;
                }
                bReturn = true;
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }
            return bReturn;
        }

        /// <summary>
        /// Looks up a string-table entry by the key in the first parameter. The lookup uses the
        /// current language, or the language named in an optional second parameter. Parameters
        /// after the second are ignored.
        /// </summary>
        public bool FunctionGetStringTableEntry(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bReturn = false;
            try
            {
                oResult = "";
                if (listParams.Count >= 1)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strParam = "";
                        string strParam2 = "";
                        eng.Evaluate(listParams[0], ref strParam);
                        // The second parameter is evaluated before the branch below, which depends
                        // only on the parameter count.
                        if (listParams.Count > 1)
                        {
                            eng.Evaluate(listParams[1], ref strParam2);
                        }

                        if (listParams.Count == 1)
                        {
                            // With only a key, the lookup goes through
                            // GetStringTableEntryOrDefault using GlobalHardware.CurrentLanguage.
                            oResult = eng.Program.stringTable.GetStringTableEntryOrDefault(GlobalHardware.CurrentLanguage, strParam);
                        }
                        else
                        {
                            // An explicit language is validated first. When it fails the check,
                            // the result stays the empty string set at the top. For example,
                            // ("TITLE", "ZZ") with no ZZ table returns "" and raises no error
                            // code.
                            if (eng.Program.stringTable.IsValidLanguage(strParam2))
                            {
                                oResult = eng.Program.stringTable.GetStringTableEntry(strParam2, strParam);
                            }
                        }
                    }
                    bReturn = true;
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
            return bReturn;
        }

        /// <summary>
        /// Sets GlobalHardware.DeviceAlias from the first parameter. When a second parameter
        /// evaluates through SafeInt to a nonzero integer, it also persists the configuration.
        /// </summary>
        public bool FunctionSetAlias(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bReturn = false;
            try
            {
                oResult = "";
                if (listParams.Count >= 1)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strParam = "";
                        eng.Evaluate(listParams[0], ref strParam);
                        bool bSaveConfig = false;
                        if (listParams.Count >= 2)
                        {
                            string strParam2 = "";
                            eng.Evaluate(listParams[1], ref strParam2);
                            if (strParam2.SafeInt() != 0)
                                bSaveConfig = true;
                        }

                        // A blank or whitespace-only alias restores DeviceAlias_Config instead of
                        // storing blanks. This branch never calls SaveConfiguration, even when the
                        // save flag was given.
                        if (strParam.Trim() == "")
                        {
                            GlobalHardware.DeviceAlias = GlobalHardware.DeviceAlias_Config;
                        }
                        else
                        {
                            GlobalHardware.DeviceAlias = strParam;
                            // For example, SetAlias("Van 3", 1) stores the alias and saves.
                            // SetAlias("Van 3") or SetAlias("Van 3", 0) changes it only in
                            // GlobalHardware.
                            if (bSaveConfig)
                            {
                                GlobalHardware.SaveConfiguration();
                            }
                        }
                    }
                    bReturn = true;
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
            return bReturn;
        }

        /// <summary>
        /// Runs another script in a child engine, passing the parent's Prompt, the evaluated first
        /// parameter as the script, and the remaining parameters. The child's PromptScript return
        /// value becomes this function's result, and at least one parameter is required.
        /// </summary>
        public bool FunctionPromptScript(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bReturn = false;
            try
            {
                if (listParams.Count > 0)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strScript = "";
                        eng.Evaluate(listParams[0], ref strScript);
                        int i;
                        string strParam = "";
                        List<string> listParameters = new List<string>();
                        // Parameters from index 1 onward are evaluated here, so the child receives
                        // their string values in order. For example, PromptScript(s, a, 2) passes
                        // a's current value and "2".
                        for (i = 1; i < listParams.Count; i++)
                        {
                            strParam = "";
                            eng.Evaluate(listParams[i], ref strParam);
                            listParameters.Add(strParam);
                        }

                        // see if we can reuse our child script engine
                        TalnoVik childScriptEngine = null;
                        // When the parent is flagged ForceExit, the child engine stored by an
                        // earlier call is taken back and reused. The stored reference and the
                        // parent's flag are both cleared before it runs, so each stored engine is
                        // handed back once. Otherwise a fresh engine is built from the parent.
                        if (eng.ForceExit)
                        {
                            childScriptEngine = eng.ChildScriptEngine;
                            eng.ChildScriptEngine = null;
                            eng.ForceExit = false;
                        }
                        else
                        {
                            childScriptEngine = new TalnoVik(eng);
                        }
                        oResult = childScriptEngine.PromptScript(eng.Prompt, strScript, listParameters);
                        // If the child ended with ForceExit set, it is kept on the parent and its
                        // flag and reason are copied upward. Code that checks the parent's
                        // ForceExit then sees the child's exit, and the next PromptScript call on
                        // this parent reuses this same child object.
                        if (childScriptEngine.ForceExit)
                        {
                            // save this for future use
                            eng.ChildScriptEngine = childScriptEngine;
                            eng.ForceExit = true;
                            eng.ForceExitReason = childScriptEngine.ForceExitReason;
                        }
                    }
                    bReturn = true;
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
            return bReturn;
        }

        /// <summary>
        /// Pings the evaluated host through GlobalHardware.Ping and returns "1" on success or "0"
        /// on failure. The result starts as "0", so syntax-check calls and exceptions also leave
        /// "0". Parameters after the host are ignored.
        /// </summary>
        public bool FunctionPing(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bReturn = false;
            try
            {
                oResult = "0";
                if (listParams.Count >= 1)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strHost = "";
                        eng.Evaluate(listParams[0], ref strHost);
                        string strError = "";
                        bool bResult = GlobalHardware.Ping(strHost, out strError);
                        oResult = (bResult) ? "1" : "0";
                        // On failure, the error text from Ping goes to the client debugger at
                        // Error level, together with the engine's Property and current script
                        // position.
                        if (!bResult)
                        {
                            eng.Program.ClientDebuggerMessage("Ping Failed: " + strError, eng.Property, eng.GetCurrentLine(), TalnoVikDebug.OutputLogLevel.Error);
                        }
                    }
                    bReturn = true;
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
            return bReturn;
        }

        /// <summary>
        /// Same flow as FunctionPing, but the result is the integer from
        /// GlobalHardware.PingLatency, stored as an int rather than a string. The initial "0" stays
        /// a string when the call does not reach the ping.
        /// </summary>
        public bool FunctionPingLatency(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bReturn = false;
            try
            {
                oResult = "0";
                if (listParams.Count >= 1)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strHost = "";
                        eng.Evaluate(listParams[0], ref strHost);
                        string strError = "";
                        int iResult = GlobalHardware.PingLatency(strHost, out strError);
                        oResult = iResult;
                        // Only a negative value counts as failure and is reported to the debugger.
                        // Zero and positive values are returned silently.
                        if (iResult < 0)
                        {
                            eng.Program.ClientDebuggerMessage("Ping Failed: " + strError, eng.Property, eng.GetCurrentLine(), TalnoVikDebug.OutputLogLevel.Error);
                        }
                    }
                    bReturn = true;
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
            return bReturn;
        }


        /// <summary>
        /// Returns GlobalHardware.GetGatewayAddress for the evaluated first parameter. The whole
        /// body, count check included, runs only outside syntax-check mode, so a syntax check never
        /// flags a missing parameter here. The inner SyntaxCheckMode test repeats the outer one.
        /// </summary>
        public bool FunctionGetGatewayAddress(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bReturn = false;
            try
            {
                if (!eng.SyntaxCheckMode)
                {
                    oResult = "";
                    if (listParams.Count >= 1)
                    {
                        if (!eng.SyntaxCheckMode)
                        {
                            string strParam = "";
                            eng.Evaluate(listParams[0], ref strParam);
                            oResult = GlobalHardware.GetGatewayAddress(strParam);
                        }
                        bReturn = true;
                    }
                    else
                    {
                        eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);

                    }
                }
                // This assignment runs after the count check, so the function returns true even
                // when WrongNumberOfParameters was just set. Only an exception makes it return
                // false.
                bReturn = true;
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }
            return bReturn;
        }

        /// <summary>
        /// Same structure as FunctionGetGatewayAddress, returning GlobalHardware.GetDNSAddress for
        /// the evaluated first parameter. A wrong count also still returns true.
        /// </summary>
        public bool FunctionGetDNSAddress(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bReturn = false;
            try
            {
                if (!eng.SyntaxCheckMode)
                {
                    oResult = "";
                    if (listParams.Count >= 1)
                    {
                        if (!eng.SyntaxCheckMode)
                        {
                            string strParam = "";
                            eng.Evaluate(listParams[0], ref strParam);
                            oResult = GlobalHardware.GetDNSAddress(strParam);
                        }
                        bReturn = true;
                    }
                    else
                    {
                        eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);

                    }
                }
                bReturn = true;
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }
            return bReturn;
        }

        /// <summary>
        /// Same structure as FunctionGetGatewayAddress, returning GlobalHardware.GetConnectionType
        /// for the evaluated first parameter.
        /// </summary>
        public bool FunctionGetConnectionType(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bReturn = false;
            try
            {
                if (!eng.SyntaxCheckMode)
                {
                    oResult = "";
                    if (listParams.Count >= 1)
                    {
                        if (!eng.SyntaxCheckMode)
                        {
                            string strParam = "";
                            eng.Evaluate(listParams[0], ref strParam);
                            oResult = GlobalHardware.GetConnectionType(strParam);
                        }
                        bReturn = true;
                    }
                    else
                    {
                        eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);

                    }
                }
                bReturn = true;
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }
            return bReturn;
        }

        /// <summary>
        /// Same structure as FunctionGetGatewayAddress, returning GlobalHardware.GetIPAddress for
        /// the evaluated first parameter.
        /// </summary>
        public bool FunctionGetIPAddress(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bReturn = false;
            try
            {
                if (!eng.SyntaxCheckMode)
                {
                    oResult = "";
                    if (listParams.Count >= 1)
                    {
                        if (!eng.SyntaxCheckMode)
                        {
                            string strParam = "";
                            eng.Evaluate(listParams[0], ref strParam);
                            oResult = GlobalHardware.GetIPAddress(strParam);
                        }
                        bReturn = true;
                    }
                    else
                    {
                        eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);

                    }
                }
                bReturn = true;
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }
            return bReturn;
        }

        /// <summary>
        /// Evaluates protocol, URL and content from the first three parameters, ignores any more,
        /// and returns what GlobalHardware.CallIntentService returns. As in the network-query
        /// functions, the count is checked only outside syntax-check mode, and the method returns
        /// true even after setting WrongNumberOfParameters.
        /// </summary>
        public bool FunctionCallIntentService(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bReturn = false;
            try
            {
                if (!eng.SyntaxCheckMode)
                {
                    oResult = "";
                    if (listParams.Count >= 3)
                    {
                        if (!eng.SyntaxCheckMode)
                        {
                            string strProtocol = "";
                            string strURL = "";
                            string strContent = "";
                            eng.Evaluate(listParams[0], ref strProtocol);
                            eng.Evaluate(listParams[1], ref strURL);
                            eng.Evaluate(listParams[2], ref strContent);
                            oResult = GlobalHardware.CallIntentService(strProtocol, strURL, strContent);
                        }
                        bReturn = true;
                    }
                    else
                    {
                        eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);

                    }
                }
                bReturn = true;
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }
            return bReturn;
        }

        /// <summary>
        /// Compare 2 versions number and return a numerical value
        /// -1 => (string 1 < string 2 )
        ///  0 => (string 1 = string 2 )
        ///  1 => (string 1 > string 2 )
        /// </summary>
        /// <param name="eng"></param>
        /// <param name="strExpression"></param>
        /// <param name="listParams"></param>
        /// <param name="oResult"></param>
        /// <returns></returns>
        public bool FunctionCompareVersions(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bReturn = false;
            try
            {
                if (!eng.SyntaxCheckMode)
                {
                    // The result here is an int, not a string. It stays 0 when fewer than two
                    // parameters are given, and the function still returns true in that case.
                    oResult = 0;
                    if (listParams.Count >= 2)
                    {
                        if (!eng.SyntaxCheckMode)
                        {
                            string strVersionOne = "";
                            string strVersionTwo = "";
                            eng.Evaluate(listParams[0], ref strVersionOne);
                            eng.Evaluate(listParams[1], ref strVersionTwo);
                            // System.Version needs at least a major and a minor part made of
                            // non-negative integers, so "2" or "1.a" throws. The exception is
                            // logged below, the function returns false and oResult stays 0. For
                            // example, "1.10" against "1.9" compares minor 10 with 9 and gives 1,
                            // unlike a plain string comparison.
                            Version version1 = new Version(strVersionOne);
                            Version version2 = new Version(strVersionTwo);
                            oResult = version1.CompareTo(version2);

                        }
                        bReturn = true;
                    }
                    else
                    {
                        eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);

                    }
                }
                bReturn = true;
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }
            return bReturn;
        }

        /// <summary>
        /// Passes the evaluated first parameter to GlobalHardware.VoiceSayString with a skip-record
        /// flag and always returns an empty string.
        /// </summary>
        public bool FunctionVoiceSayString(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bReturn = false;
            try
            {
                oResult = "";
                if (listParams.Count >= 1)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strVoiceString = "";
                        string strParam = "";
                        // The flag defaults to true when there is no second parameter. A second
                        // parameter that SafeInt turns into 0 sets it to false, and any other
                        // integer keeps it true.
                        bool bSkipRecord = true;
                        eng.Evaluate(listParams[0], ref strVoiceString);
                        if (listParams.Count > 1)
                        {
                            eng.Evaluate(listParams[1], ref strParam);
                            bSkipRecord = (strParam.SafeInt() != 0) ? true : false;
                        }
                        GlobalHardware.VoiceSayString(strVoiceString, bSkipRecord);
                    }
                    bReturn = true;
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
            return bReturn;
        }





        /// <summary>
        /// Sends a file to a Bluetooth SPP target. The first parameter is the target, the second
        /// the file, and an optional third is a flag that chooses how the file becomes bytes.
        /// Returns "1" when SendToBluetoothSPP reports success and "0" otherwise. In syntax-check
        /// mode, and on an exception before the send, oResult is never assigned.
        /// </summary>
        public bool FunctionBTPrtFile(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bReturn = false;
            try
            {
                if (listParams.Count >= 2)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strResult = "";
                        string strTarget = "";
                        string strFile = "";
                        bool bFlashFileSystem = false;
                        eng.Evaluate(listParams[0], ref strTarget);
                        eng.Evaluate(listParams[1], ref strFile);
                        if (listParams.Count > 2)
                        {
                            eng.Evaluate(listParams[2], ref strResult);
                            bFlashFileSystem = strResult.SafeInt() != 0 ? true : false;
                        }

                        byte[] baData = new byte[0];
                        Printing printutil = new Printing();
                        // A nonzero flag sends the file through ConvertPrintFileFilesystem with
                        // the program's global variables, passing the flag itself, which is always
                        // true in this branch. Otherwise ReadBinaryFile supplies the bytes. Either
                        // call replaces the empty array created above.
                        if (bFlashFileSystem)
                        {
                            baData = printutil.ConvertPrintFileFilesystem(eng.Program, eng.GlobalVariables, strFile, bFlashFileSystem);
                        }
                        else
                        {
                            baData = printutil.ReadBinaryFile(eng.Program, strFile);
                        }

                        bool bSendResult = GlobalHardware.SendToBluetoothSPP(strTarget, baData);
                        oResult = (bSendResult) ? "1" : "0";
                    }
                    bReturn = true;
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
            return bReturn;
        }




        /// <summary>
        /// Requires exactly two parameters, target and print text. The text is turned into bytes by
        /// ConvertPrintFileInternal with the program's global variables and then sent over
        /// Bluetooth SPP, returning "1" or "0".
        /// </summary>
        public bool FunctionBTPrtPrint(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bReturn = false;
            try
            {
                if (listParams.Count == 2)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strTarget = "";
                        string strPrint = "";
                        eng.Evaluate(listParams[0], ref strTarget);
                        eng.Evaluate(listParams[1], ref strPrint);

                        Printing printutil = new Printing();
                        byte[] baData = printutil.ConvertPrintFileInternal(eng.Program, eng.GlobalVariables, strPrint);
                        bool bSendResult = GlobalHardware.SendToBluetoothSPP(strTarget, baData);
                        oResult = (bSendResult) ? "1" : "0";
                    }
                    bReturn = true;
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
            return bReturn;
        }





        /// <summary>
        /// Requires exactly two parameters and sends the second one's text with no conversion step.
        /// </summary>
        public bool FunctionBTPrtString(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bReturn = false;
            try
            {
                if (listParams.Count == 2)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strTarget = "";
                        string strString = "";
                        eng.Evaluate(listParams[0], ref strTarget);
                        eng.Evaluate(listParams[1], ref strString);

                        // Encoding.ASCII turns every character outside 0–127 into '?' (0x3F). For
                        // example, "Größe" is sent as the five bytes of "Gr??e".
                        byte[] baData = System.Text.Encoding.ASCII.GetBytes(strString);
                        bool bSendResult = GlobalHardware.SendToBluetoothSPP(strTarget, baData);
                        oResult = (bSendResult) ? "1" : "0";
                    }
                    bReturn = true;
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
            return bReturn;
        }





        /// <summary>
        /// Fills a script list, named by the evaluated first parameter, from
        /// GlobalHardware.GetBluetoothDeviceList. Each dictionary key and value becomes one list
        /// entry's key and value. An optional nonzero second parameter is passed on as the
        /// include-paired flag. The function's own result is always an empty string.
        /// </summary>
        public bool FunctionBTGetDeviceList(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bReturn = false;
            try
            {
                oResult = "";
                if (listParams.Count >= 1)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strList = "";
                        eng.Evaluate(listParams[0], ref strList);
                        bool bIncludePaired = false;
                        if (listParams.Count > 1)
                        {
                            string strParam = "";
                            eng.Evaluate(listParams[1], ref strParam);
                            bIncludePaired = ((strParam.SafeInt() == 0) ? false : true);
                        }

                        // The list is cleared before the query, so a null dictionary leaves it
                        // empty instead of holding entries from an earlier call.
                        eng.Program.ScriptLists.ListClear(strList);
                        Dictionary<string, string> dicDevices = GlobalHardware.GetBluetoothDeviceList(bIncludePaired);
                        if (dicDevices != null)
                        {
                            foreach (KeyValuePair<string, string> pairDevice in dicDevices)
                            {
                                eng.Program.ScriptLists.ListAdd(strList, pairDevice.Key, pairDevice.Value);
                            }
                        }
                    }
                    bReturn = true;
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
            return bReturn;
        }




        /// <summary>
        /// TCP counterpart of FunctionBTPrtFile. It takes a machine name or address, a port, a file
        /// and an optional flag, uses the same two ways of building the bytes, and sends them
        /// through SendToSocket. The port comes from SafeInt on the second parameter's text, and
        /// the same strResult buffer is reused for the flag.
        /// </summary>
        public bool FunctionRFPrtFile(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bReturn = false;
            try
            {
                if (listParams.Count >= 3)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strResult = "";

                        string strMachine = "";
                        int iPort;
                        string strFile = "";
                        bool bFlashFileSystem = false;
                        eng.Evaluate(listParams[0], ref strMachine);
                        eng.Evaluate(listParams[1], ref strResult);
                        iPort = strResult.SafeInt();
                        eng.Evaluate(listParams[2], ref strFile);
                        if (listParams.Count > 3)
                        {
                            eng.Evaluate(listParams[3], ref strResult);
                            bFlashFileSystem = strResult.SafeInt() != 0 ? true : false;
                        }

                        byte[] baData = new byte[0];
                        Printing printutil = new Printing();
                        if (bFlashFileSystem)
                        {
                            baData = printutil.ConvertPrintFileFilesystem(eng.Program, eng.GlobalVariables, strFile, bFlashFileSystem);
                        }
                        else
                        {
                            baData = printutil.ReadBinaryFile(eng.Program, strFile);
                        }
                        // SendToSocket catches its own exceptions and returns false. A bad host, a
                        // refused connection or a port outside 0–65535 therefore gives "0" here
                        // instead of a script exception log.
                        bool bSendResult = SendToSocket(strMachine, iPort, baData);
                        oResult = (bSendResult) ? "1" : "0";
                    }
                    bReturn = true;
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
            return bReturn;
        }




        /// <summary>
        /// Requires exactly three parameters: target, port and print text. The text goes through
        /// ConvertPrintFileInternal with the global variables before SendToSocket, and the result
        /// is "1" or "0".
        /// </summary>
        public bool FunctionRFPrtPrint(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bReturn = false;
            try
            {
                if (listParams.Count == 3)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strTarget = "";
                        int iPort;
                        string strPrint = "";

                        string strResult = "";
                        eng.Evaluate(listParams[0], ref strTarget);
                        eng.Evaluate(listParams[1], ref strResult);
                        iPort = strResult.SafeInt();
                        eng.Evaluate(listParams[2], ref strPrint);

                        Printing printutil = new Printing();
                        byte[] baData = printutil.ConvertPrintFileInternal(eng.Program, eng.GlobalVariables, strPrint);
                        bool bSendResult = SendToSocket(strTarget, iPort, baData);
                        oResult = (bSendResult) ? "1" : "0";
                    }
                    bReturn = true;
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
            return bReturn;
        }





        /// <summary>
        /// Like FunctionRFPrtPrint, but the text is ASCII-encoded and sent without conversion, so
        /// non-ASCII characters arrive as '?'. Exactly three parameters are required.
        /// </summary>
        public bool FunctionRFPrtString(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bReturn = false;
            try
            {
                if (listParams.Count == 3)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strTarget = "";
                        int iPort;
                        string strString = "";

                        string strResult = "";
                        eng.Evaluate(listParams[0], ref strTarget);
                        eng.Evaluate(listParams[1], ref strResult);
                        iPort = strResult.SafeInt();
                        eng.Evaluate(listParams[2], ref strString);

                        byte[] baData = System.Text.Encoding.ASCII.GetBytes(strString);
                        bool bSendResult = SendToSocket(strTarget, iPort, baData);
                        oResult = (bSendResult) ? "1" : "0";
                    }
                    bReturn = true;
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
            return bReturn;
        }



        /// <summary>
        /// Serial counterpart of the file printers. It takes a port, a baud index, parity text,
        /// stop bits and a file, plus an optional sixth flag choosing the same
        /// ConvertPrintFileFilesystem or ReadBinaryFile path. Port, baud index and stop bits go
        /// through SafeInt, while parity is passed on as evaluated text.
        /// </summary>
        public bool FunctionSerialPrtFile(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bReturn = false;
            try
            {
                if (listParams.Count >= 5)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strResult = "";
                        int iPort;
                        int iIndexBaud;
                        string strParity = "";
                        int iStopBits;
                        string strFile = "";
                        bool bFlashFileSystem = false;
                        eng.Evaluate(listParams[0], ref strResult);
                        iPort = strResult.SafeInt();
                        eng.Evaluate(listParams[1], ref strResult);
                        iIndexBaud = strResult.SafeInt();
                        eng.Evaluate(listParams[2], ref strParity);
                        eng.Evaluate(listParams[3], ref strResult);
                        iStopBits = strResult.SafeInt();
                        eng.Evaluate(listParams[4], ref strFile);
                        if (listParams.Count > 5)
                        {
                            eng.Evaluate(listParams[5], ref strResult);
                            bFlashFileSystem = strResult.SafeInt() != 0 ? true : false;
                        }

                        byte[] baData = new byte[0];
                        Printing printutil = new Printing();
                        if (bFlashFileSystem)
                        {
                            baData = printutil.ConvertPrintFileFilesystem(eng.Program, eng.GlobalVariables, strFile, bFlashFileSystem);
                        }
                        else
                        {
                            baData = printutil.ReadBinaryFile(eng.Program, strFile);
                        }

                        // Any WriteBinary return greater than zero counts as success, and zero or
                        // a negative value gives "0". The fixed 20000 argument is the same in all
                        // three serial functions.
                        int iSendResult = GlobalHardware.SerialPorts.WriteBinary(iPort, iIndexBaud, strParity, iStopBits, baData, 20000);
                        oResult = (iSendResult > 0) ? "1" : "0";
                    }
                    bReturn = true;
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
            return bReturn;
        }




        /// <summary>
        /// Requires exactly five parameters in the same order as FunctionSerialPrtFile, with the
        /// fifth converted by ConvertPrintFileInternal instead of read as a file.
        /// </summary>
        public bool FunctionSerialPrtPrint(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bReturn = false;
            try
            {
                if (listParams.Count == 5)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strResult = "";
                        int iPort;
                        int iIndexBaud;
                        string strParity = "";
                        int iStopBits;
                        string strPrint = "";
                        eng.Evaluate(listParams[0], ref strResult);
                        iPort = strResult.SafeInt();
                        eng.Evaluate(listParams[1], ref strResult);
                        iIndexBaud = strResult.SafeInt();
                        eng.Evaluate(listParams[2], ref strParity);
                        eng.Evaluate(listParams[3], ref strResult);
                        iStopBits = strResult.SafeInt();
                        eng.Evaluate(listParams[4], ref strPrint);

                        Printing printutil = new Printing();
                        byte[] baData = printutil.ConvertPrintFileInternal(eng.Program, eng.GlobalVariables, strPrint);
                        int iSendResult = GlobalHardware.SerialPorts.WriteBinary(iPort, iIndexBaud, strParity, iStopBits, baData, 20000);
                        oResult = (iSendResult > 0) ? "1" : "0";
                    }
                    bReturn = true;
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
            return bReturn;
        }




        /// <summary>
        /// Requires exactly five parameters in the serial order. The fifth is ASCII-encoded and
        /// written as-is, so characters outside 0–127 are sent as '?'.
        /// </summary>
        public bool FunctionSerialPrtString(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bReturn = false;
            try
            {
                if (listParams.Count == 5)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strResult = "";
                        int iPort;
                        int iIndexBaud;
                        string strParity = "";
                        int iStopBits;
                        string strString = "";

                        eng.Evaluate(listParams[0], ref strResult);
                        iPort = strResult.SafeInt();
                        eng.Evaluate(listParams[1], ref strResult);
                        iIndexBaud = strResult.SafeInt();
                        eng.Evaluate(listParams[2], ref strParity);
                        eng.Evaluate(listParams[3], ref strResult);
                        iStopBits = strResult.SafeInt();
                        eng.Evaluate(listParams[4], ref strString);
                        byte[] baData = System.Text.Encoding.ASCII.GetBytes(strString);
                        int iSendResult = GlobalHardware.SerialPorts.WriteBinary(iPort, iIndexBaud, strParity, iStopBits, baData, 20000);
                        oResult = (iSendResult > 0) ? "1" : "0";
                    }
                    bReturn = true;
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
            return bReturn;
        }



        /// <summary>
        /// Opens an IPv4 TCP connection to the address and port, sends the whole buffer, and shuts
        /// the connection down. It returns true only when all of that completes. Every exception is
        /// written to the log file only and becomes false, so callers get a plain success flag.
        /// </summary>
        private bool SendToSocket(string strAddress, int iPort, byte[] baData)
        {
            bool bReturn = false;
            try
            {
                using (System.Net.Sockets.Socket tcpSocket = new System.Net.Sockets.Socket(System.Net.Sockets.AddressFamily.InterNetwork, System.Net.Sockets.SocketType.Stream, System.Net.Sockets.ProtocolType.Tcp))
                {
                    System.Net.IPAddress remoteIP = null;
                    // A literal IP address is tried first. Parse throws on anything that is not an
                    // address, and the empty catch turns that into the null that starts a DNS
                    // lookup.
                    try
                    {
                        remoteIP = System.Net.IPAddress.Parse(strAddress);
                    }
                    catch { }
                    if (remoteIP == null)
                    {
                        // look up the computer
                        System.Net.IPHostEntry hostIP = System.Net.Dns.GetHostEntry(strAddress);
                        // GetHostEntry throws for a name it cannot resolve, which lands in the
                        // outer catch and returns false.
                        if (hostIP.AddressList.Length > 0)
                        {
                            // An IPv4 entry is preferred because the socket was created for
                            // InterNetwork. For example, a host that resolves to both an IPv6 and
                            // an IPv4 address uses the IPv4 one.
                            foreach (System.Net.IPAddress nextAddress in hostIP.AddressList)
                            {
                                if (nextAddress.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                                {
                                    remoteIP = nextAddress;
                                    break;
                                }
                            }
                            // With no IPv4 entry, the first address is used anyway. Connecting
                            // this IPv4 socket to an IPv6 endpoint throws, so that case also
                            // returns false through the outer catch.
                            if (remoteIP == null)
                            {
                                remoteIP = hostIP.AddressList[0];
                            }
                        }
                    }
                    // remoteIP is still null here when DNS returned an empty list. Then nothing is
                    // sent and false is returned without an exception.
                    if (remoteIP != null)
                    {
                        System.Net.IPEndPoint remoteEndPoint = new System.Net.IPEndPoint(remoteIP, iPort);
                        tcpSocket.Connect(remoteEndPoint);
                        tcpSocket.Send(baData);
                        // Shutdown on both directions before Close marks the end of the data for
                        // the peer. The using block still disposes the socket when Connect or Send
                        // throws.
                        tcpSocket.Shutdown(System.Net.Sockets.SocketShutdown.Both);
                        tcpSocket.Close();
                        bReturn = true;
                    }
                }
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogExceptionToFileOnly(ex);
            }
            return bReturn;
        }


        /// <summary>
        /// Hands the evaluated first parameter and the program to GlobalHardware.AirPrintFile and
        /// returns "1" or "0" from its result. Parameters after the first are ignored.
        /// </summary>
        public bool FunctionAirPrintFile(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bReturn = false;
            try
            {
                if (listParams.Count >= 1)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strFile = "";
                        eng.Evaluate(listParams[0], ref strFile);

                        bool bSendResult = GlobalHardware.AirPrintFile(eng.Program, strFile);
                        oResult = (bSendResult) ? "1" : "0";
                    }
                    bReturn = true;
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
            return bReturn;
        }



        /// <summary>
        /// Converts a report file to HTML through ConvertReportInternalToHTML. It takes an input
        /// file, an output file and an optional page-break mode, and returns "1" or "0" from the
        /// converter's result.
        /// </summary>
        public bool FunctionReportConvertToHTML(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bReturn = false;
            try
            {
                if (listParams.Count >= 2)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strResult = "";
                        string strInFile = "";
                        string strOutFile = "";
                        // The page-break mode stays 0 when the third parameter is omitted.
                        // Otherwise it is whatever SafeInt makes of that parameter's text.
                        int iPageBreakMode = 0;

                        eng.Evaluate(listParams[0], ref strInFile);
                        eng.Evaluate(listParams[1], ref strOutFile);
                        if (listParams.Count > 2)
                        {
                            eng.Evaluate(listParams[2], ref strResult);
                            iPageBreakMode = strResult.SafeInt();
                        }

                        bool bConvertResult = EvneNex.Reports.ConvertReportToHTML.ConvertReportInternalToHTML(eng.Program, strInFile, strOutFile, iPageBreakMode);
                        oResult = (bConvertResult) ? "1" : "0";

                    }
                    bReturn = true;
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
            return bReturn;
        }

    }
}
