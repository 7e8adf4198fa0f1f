using System;
using System.Collections.Generic;

using System.Diagnostics;
using System.Threading;
using System.Net.NetworkInformation;

using EvneNex;
using NorsaTec;
using ITHardwareBase = NorsaTec.ITHardwareBase;

namespace TalnoVik
{
    /*
    This is the set of all functions that are built into the SN script interpreter, that may be called from an SN script at runtime.                       
    */
    internal partial class DispatchFunctions
    {
        /// <summary>
        /// Sends mail through the hardware layer. At least seven parameters are required, in the
        /// order SMTP server, from, to, subject, port, user name and password; positions 8 to 13
        /// are optional and give the SSL/TLS flag, the delete-body-file value, attachments, CC, BCC
        /// and the body-as-file flag. The script sees "1" or "0" from SendEmailDirect, or "" when
        /// nothing was sent.
        /// </summary>
        public bool FunctionSendEmailDirect(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            // Stays false unless the parameter count is accepted, so both a wrong count and an
            // exception make the caller see a failed call.
            bool bResult = false;
            // Set before the try so the caller gets "" even when the count is wrong or evaluation
            // throws before a send result exists.
            oResult = "";

            try
            {
                if (listParams.Count >= 7)
                {
                    oResult = "";

                    // In syntax-check mode no parameter is evaluated and no mail is sent, but the
                    // count check above has already run and the call still reports success.
                    if (!(eng.SyntaxCheckMode))
                    {
                        // Every optional value starts empty, so any optional parameter the script
                        // leaves out reaches SendEmailDirect as an empty string or a false flag.
                        string strSMTPServer = "";
                        string strFromAddress = "";
                        string strToAddress = "";
                        string strSubject = "";
                        string strPort = "";
                        string strUserName = "";
                        string strPassword = "";

                        bool bUsesSSLTLS = false;

                        string strIfDeleteBodyFile = "";
                        string strFileAttachments = "";
                        string strCCAddresses = "";
                        string strBCCAddresses = "";

                        string strBodyAsFile = "";

                        bool bBodyAsFile = false;

                        // The first seven positions are fixed and always present here, since the
                        // count was checked to be at least 7.
                        eng.Evaluate(listParams[0], ref strSMTPServer);
                        eng.Evaluate(listParams[1], ref strFromAddress);
                        eng.Evaluate(listParams[2], ref strToAddress);
                        eng.Evaluate(listParams[3], ref strSubject);
                        eng.Evaluate(listParams[4], ref strPort);
                        eng.Evaluate(listParams[5], ref strUserName);
                        eng.Evaluate(listParams[6], ref strPassword);

                        // Each "Count > n" guard reads position n only when it exists; with 8
                        // parameters, for example, only the SSL flag is read and positions 9 to 13
                        // keep their defaults.
                        if (listParams.Count > 7)
                        {
                            string strTemp = "";
                            eng.Evaluate(listParams[7], ref strTemp);

                            // Any nonzero integer turns SSL/TLS on, so "1" and "2" both enable it
                            // and "0" leaves it off.
                            if (GlobalHelpers.SafeInt(strTemp) != 0)
                            {
                                bUsesSSLTLS = true;
                            }
                        }
                        if (listParams.Count > 8)
                        {
                            // This value is forwarded as a raw string; unlike the SSL and
                            // body-as-file flags it is not turned into a bool here.
                            eng.Evaluate(listParams[8], ref strIfDeleteBodyFile);
                        }
                        if (listParams.Count > 9)
                        {
                            eng.Evaluate(listParams[9], ref strFileAttachments);
                        }
                        if (listParams.Count > 10)
                        {
                            eng.Evaluate(listParams[10], ref strCCAddresses);
                        }
                        if (listParams.Count > 11)
                        {
                            eng.Evaluate(listParams[11], ref strBCCAddresses);
                        }
                        if (listParams.Count > 12)
                        {
                            eng.Evaluate(listParams[12], ref strBodyAsFile);
                        }

                        // Runs even when position 13 was not supplied; the flag then depends only
                        // on what SafeInt makes of the still-empty string.
                        if (GlobalHelpers.SafeInt(strBodyAsFile) != 0)
                        {
                            bBodyAsFile = true;
                        }

                        // The port is converted with SafeInt, and the bool outcome of the send is
                        // mapped to the strings "1" and "0" the script compares against.
                        oResult = ITHardwareBase.ITHardwareBase.GlobalHardware.SendEmailDirect(
                            eng.Program,
                            strSMTPServer, strFromAddress, strToAddress, strSubject, GlobalHelpers.SafeInt(strPort), strUserName, strPassword,
                            bUsesSSLTLS,
                            strIfDeleteBodyFile, strFileAttachments, strCCAddresses, strBCCAddresses, bBodyAsFile) ? "1" : "0";

                    }

                    // True means the call was well formed and dispatched, not that the mail was
                    // delivered; delivery shows only in oResult.
                    bResult = true;
                }
                else
                {
                    // Fewer than seven parameters: no evaluation happens, oResult stays "" and the
                    // function returns false.
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception ex)
            {
                // Any exception from evaluating parameters or from the send is logged against this
                // expression, and the function returns false.
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }

        /// <summary>
        /// Reads the design version of another program file without touching the running one. It
        /// takes exactly one parameter, a file name, maps it to a program path with
        /// ConvertPathToITBPath and loads it into a fresh ITProgramCore, whose
        /// ITBVersion.DesignValue becomes the result.
        /// </summary>
        public bool FunctionGetExternalITBVersion(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                oResult = "";

                if (listParams.Count == 1)
                {
                    if (!(eng.SyntaxCheckMode))
                    {
                        string strFilename = "";
                        eng.Evaluate(listParams[0], ref strFilename);

                        //Take a TO PATH as a parameter
                        string strTOPATHName = eng.Program.ConvertPathToITBPath(strFilename, true);

                        // A separate core instance is built so loading the other file cannot
                        // change eng.Program or its state.
                        EvneNex.ITProgramCore core = new EvneNex.ITProgramCore();

                        // If the file cannot be loaded and Load throws, the catch below logs it
                        // and the script gets the "" set earlier.
                        core.Load(strTOPATHName, true);

                        oResult = core.ITBVersion.DesignValue;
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

        /// <summary>
        /// Runs another script to completion in a new engine before returning. It takes exactly one
        /// parameter, the script name; the script's own output is collected into strDummy and
        /// dropped, so oResult is always "".
        /// </summary>
        public bool FunctionExec(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                oResult = "";

                if (listParams.Count == 1)
                {
                    if (!(eng.SyntaxCheckMode))
                    {
                        string strScriptName = "";
                        string strDummy = "";

                        eng.Evaluate(listParams[0], ref strScriptName);

                        TalnoVik cngNewScript = new TalnoVik();
                        // Reset must come before ExecuteScript: it gives the new engine the script
                        // name and the caller's global variables, program, prompt, property and
                        // debugger, which is all the context the nested run gets.
                        cngNewScript.Reset(strScriptName, eng.GlobalVariables, eng.Program, eng.Prompt, eng.Property, eng.Debugger);
                        // The call blocks until the nested script finishes; its output string is
                        // not passed back to the calling script.
                        cngNewScript.ExecuteScript(ref strDummy);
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

        /// <summary>
        /// Asks the hardware layer to call another program file. It takes exactly one path
        /// parameter, converted with ConvertPathToITBPath, and returns OtherCallITB's result as a
        /// string.
        /// </summary>
        public bool FunctionCallITB(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                // Defaults to "0" instead of "", so syntax-check runs, wrong counts and exceptions
                // all look like a zero result to the script.
                oResult = "0";

                if (listParams.Count == 1)
                {
                    if (!(eng.SyntaxCheckMode))
                    {
                        string strScriptName = "";
                        eng.Evaluate(listParams[0], ref strScriptName);

                        //Take a TO PATH as a parameter
                        string strTOPATHName = eng.Program.ConvertPathToITBPath(strScriptName, true);

                        // Whatever type OtherCallITB returns is turned into its string form, so
                        // the script always receives text.
                        oResult = (ITHardwareBase.ITHardwareBase.GlobalHardware.OtherCallITB(eng.Program, strTOPATHName)).ToString();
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


        /// <summary>
        /// Returns a new random GUID as a string. No parameter count is checked, so any number is
        /// accepted; only the first is read, as an optional braces flag.
        /// </summary>
        public bool FunctionGuid(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                oResult = "";

                if (!(eng.SyntaxCheckMode))
                {
                    string strBraces = "";

                    if (listParams.Count > 0)
                    {
                        // Read only when present; without it strBraces stays "" and the plain
                        // hyphenated form is used.
                        eng.Evaluate(listParams[0], ref strBraces);   // deprecated from 4.17.1
                    }

                    string strThisGuid;
                    // Format "D" gives 32 hex digits in hyphen-separated groups, 36 characters in
                    // all.
                    strThisGuid = "D";

                    if (GlobalHelpers.SafeInt(strBraces) != 0)
                    {
                        // A nonzero flag switches to format "B", the same digits wrapped in curly
                        // braces, 38 characters in all.
                        strThisGuid = "B";      // For Backwards Compatibility - curly braces
                    }

                    oResult = System.Guid.NewGuid().ToString(strThisGuid);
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
        /// Runs a command line through the hardware layer. The first parameter is the command line
        /// and an optional second one is a wait-for-exit flag; parameters after the second are
        /// ignored.
        /// </summary>
        public bool FunctionShell(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                if (listParams.Count > 0)
                {
                    if (!(eng.SyntaxCheckMode))
                    {
                        string strCommandLine = "";
                        bool bWaitForExit = false;

                        eng.Evaluate(listParams[0], ref strCommandLine);

                        if (listParams.Count > 1)
                        {
                            string strTemp = "";
                            eng.Evaluate(listParams[1], ref strTemp);
                            // Any nonzero value makes the call wait for the started process, for
                            // example "1"; "0" or a missing second parameter leaves bWaitForExit
                            // false.
                            if (GlobalHelpers.SafeInt(strTemp) != 0)
                            {
                                bWaitForExit = true;
                            }
                        }

                        // OtherShell's return value is passed to the script as is, without
                        // conversion to "1"/"0".
                        oResult = ITHardwareBase.ITHardwareBase.GlobalHardware.OtherShell(eng.Program, strCommandLine, bWaitForExit);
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


        /// <summary>
        /// Loads a native DLL into the program's DLL map. It takes exactly one file name and
        /// returns "1" when LoadDLL reports success, otherwise "0".
        /// </summary>
        public bool FunctionDLLLoad(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                if (listParams.Count == 1)
                {
                    if (!(eng.SyntaxCheckMode))
                    {
                       
                        string strFilename = "";
                        eng.Evaluate(listParams[0], ref strFilename);

                        // The map belongs to eng.Program, so a DLL loaded here can be reached
                        // later by FunctionDLLCall and FunctionDLLRelease with the same file name.
                        bool bIsDLL = eng.Program.mapDLL.LoadDLL(strFilename);

                        oResult = (bIsDLL ? "1" : "0");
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

        /// <summary>
        /// Releases a DLL from the program's DLL map by the same file name used to load it. It
        /// takes exactly one parameter and always returns "" to the script.
        /// </summary>
        public bool FunctionDLLRelease(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                oResult = "";

                if (listParams.Count == 1)
                {
                    if (!(eng.SyntaxCheckMode))
                    {                       
                        string strFilename = "";
                        eng.Evaluate(listParams[0], ref strFilename);

                        eng.Program.mapDLL.ReleaseDLL(strFilename);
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

        /// <summary>
        /// Calls a function in a loaded DLL. Exactly four parameters are required: file name,
        /// function name, a string argument, and the name of the script variable that receives the
        /// output string; the script sees the integer return code as a string.
        /// </summary>
        public bool FunctionDLLCall(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                oResult = "";

                if (listParams.Count == 4)
                {
                    if (!(eng.SyntaxCheckMode))
                    {
                       
                        string strFilename = "";
                       
                        string strFunctionName = "";
                       
                        string strPassedParameter = "";
                      
                        string strOutputVariable = "";

                        eng.Evaluate(listParams[0], ref strFilename);
                        eng.Evaluate(listParams[1], ref strFunctionName);
                        eng.Evaluate(listParams[2], ref strPassedParameter);
                        // The fourth parameter is used as written, not evaluated, because it names
                        // the target variable; evaluating it would yield that variable's current
                        // value instead of its name.
                        strOutputVariable = listParams[3];

                        string strOutput = "";
                        // strOutput is filled through the ref argument, and iRes is the function's
                        // own status code.
                        int iRes = eng.Program.mapDLL.CallFunction(strFilename, strFunctionName, strPassedParameter, ref strOutput);

                        // The output variable is assigned whatever the return code, so it is set
                        // to "" when the call left strOutput untouched.
                        eng.AssignVariable(strOutputVariable, strOutput);

                        oResult = iRes.ToString();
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


        /// <summary>
        /// Loads a managed assembly into the program's assembly map from a relative path and a file
        /// name, exactly two parameters. Returns "1" when LoadAssembly reports success, otherwise
        /// "0".
        /// </summary>
        public bool FunctionAssemblyLoad(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                if (listParams.Count == 2)
                {
                    if (!(eng.SyntaxCheckMode))
                    {

                        string strRelativePath = "";
                        string strFilename = "";

                        eng.Evaluate(listParams[0], ref strRelativePath);
                        eng.Evaluate(listParams[1], ref strFilename);

                        bool bIsAssembly = eng.Program.mapAssembly.LoadAssembly(strRelativePath, strFilename);

                        oResult = (bIsAssembly ? "1" : "0");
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


        /// <summary>
        /// Calls into a loaded assembly with the same four-parameter shape as FunctionDLLCall: file
        /// name, function name, argument, and the raw name of the output variable. The integer
        /// result comes back as a string.
        /// </summary>
        public bool FunctionAssemblyCall(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                oResult = "";

                if (listParams.Count == 4)
                {
                    if (!(eng.SyntaxCheckMode))
                    {

                        string strFilename = "";
                        string strFunctionName = "";
                        string strPassedParameter = "";
                        string strOutputVariable = "";

                        eng.Evaluate(listParams[0], ref strFilename);
                        eng.Evaluate(listParams[1], ref strFunctionName);
                        eng.Evaluate(listParams[2], ref strPassedParameter);
                        // Taken unevaluated because it is the name of the variable to assign, not
                        // a value.
                        strOutputVariable = listParams[3];

                        string strOutput = "";
                        int iRes = eng.Program.mapAssembly.CallAssembly(strFilename, strFunctionName, strPassedParameter, out strOutput);

                        // Assigned after CallAssembly returns; because strOutput is an out
                        // argument, the call sets it on every path where it returns normally.
                        eng.AssignVariable(strOutputVariable, strOutput);

                        oResult = iRes.ToString();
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

        /// <summary>
        /// Pauses the current thread for the number of milliseconds given by the single parameter,
        /// for example "250" for a quarter second. The script's own thread blocks, so nothing else
        /// in this engine runs meanwhile.
        /// </summary>
        public bool FunctionSleep(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                oResult = "";

                if (listParams.Count == 1)
                {
                    if (!(eng.SyntaxCheckMode))
                    {
                        string strSleepMS = "";

                        eng.Evaluate(listParams[0], ref strSleepMS);

                        // Thread.Sleep treats -1 as an infinite wait and throws for other negative
                        // values; such an exception is logged by the catch below and the call
                        // returns false.
                        System.Threading.Thread.Sleep(GlobalHelpers.SafeInt(strSleepMS));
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


        /// <summary>
        /// Opens the socket held by the global hardware object, using a hardware profile name and a
        /// timeout in milliseconds, exactly two parameters. The script gets "1" when OpenSocket
        /// succeeds, otherwise "0".
        /// </summary>
        public bool FunctionSocketOpen(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                oResult = "";

                if (listParams.Count == 2)
                {
                    if (!(eng.SyntaxCheckMode))
                    {
                        string strHardwareProfile = "";
                        string strTimeoutInMS = "";

                        eng.Evaluate(listParams[0], ref strHardwareProfile);
                        eng.Evaluate(listParams[1], ref strTimeoutInMS);

                        // The timeout string is converted with SafeInt, so non-numeric text is
                        // handed to OpenSocket as whatever integer SafeInt yields.
                        bool bOK = ITHardwareBase.ITHardwareBase.GlobalHardware.HardwareSocket.OpenSocket(strHardwareProfile, GlobalHelpers.SafeInt(strTimeoutInMS));

                        oResult = (bOK ? "1" : "0");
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


        /// <summary>
        /// Closes the shared socket opened by FunctionSocketOpen. Parameters are not counted or
        /// read, so any number is accepted, and the result is always "".
        /// </summary>
        public bool FunctionSocketClose(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                oResult = "";

                if (!(eng.SyntaxCheckMode))
                {
                    ITHardwareBase.ITHardwareBase.GlobalHardware.HardwareSocket.CloseSocket();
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
        /// Writes the single evaluated text parameter to the shared socket and returns
        /// WriteSocket's integer result as a string.
        /// </summary>
        public bool FunctionSocketWrite(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                oResult = "";

                if (listParams.Count == 1)
                {
                    if (!(eng.SyntaxCheckMode))
                    {
                        string strTextToWrite = "";

                        eng.Evaluate(listParams[0], ref strTextToWrite);

                        int iRes = ITHardwareBase.ITHardwareBase.GlobalHardware.HardwareSocket.WriteSocket(strTextToWrite);

                        oResult = iRes.ToString();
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


        /// <summary>
        /// Reads from the shared socket into a script variable. The single parameter is the raw
        /// variable name, not evaluated, and the integer result of ReadSocket comes back as a
        /// string.
        /// </summary>
        public bool FunctionSocketRead(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                oResult = "";

                if (listParams.Count == 1)
                {
                    if (!(eng.SyntaxCheckMode))
                    {
                        string strTextRead = "";

                        // Kept unevaluated so AssignVariable receives the variable's name rather
                        // than its current contents.
                        string strVarAssignedTo = listParams[0];

                        int iRes = ITHardwareBase.ITHardwareBase.GlobalHardware.HardwareSocket.ReadSocket(out strTextRead);

                        // The variable is assigned the text from the out argument whatever
                        // ReadSocket's integer result was.
                        eng.AssignVariable(strVarAssignedTo, strTextRead);

                        oResult = iRes.ToString();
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


        /// <summary>
        /// Sets the global current language that later string-table lookups use. The optional
        /// parameter names the language; a missing or unrecognized one falls back to "Default", so
        /// the setting always holds a name.
        /// </summary>
        public bool FunctionSetLanguage(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                oResult = "";
                if (!(eng.SyntaxCheckMode))
                {
                    string strCurrentLanguage = "";
                    if (listParams.Count > 0)
                    {
                        eng.Evaluate(listParams[0], ref strCurrentLanguage);   //this can be an expression or a variable
                    }

                    // With no parameter the empty string is what gets checked here; any name the
                    // string table does not know is replaced by "Default".
                    if (!eng.Program.stringTable.IsValidLanguage(strCurrentLanguage))
                    {
                        strCurrentLanguage = "Default";
                    }

                    // Stored on the global hardware object, so the change is seen by every engine
                    // and by the one-parameter form of FunctionGetStringTableEntry.
                    ITHardwareBase.ITHardwareBase.GlobalHardware.CurrentLanguage = strCurrentLanguage;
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
        /// Returns the global current language set by FunctionSetLanguage. No parameters are read,
        /// and in syntax-check mode oResult is not assigned here.
        /// </summary>
        public bool FunctionGetLanguage(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                if (!(eng.SyntaxCheckMode))
                {
                    oResult = ITHardwareBase.ITHardwareBase.GlobalHardware.CurrentLanguage;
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
        /// Looks up text in the program's string table. With one parameter the current global
        /// language is used through GetStringTableEntryOrDefault; with two or more, the second
        /// names the language and GetStringTableEntry is used.
        /// </summary>
        public bool FunctionGetStringTableEntry(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                oResult = "";

                // Zero parameters is the only rejected count; parameters after the second are
                // accepted but never read.
                if (listParams.Count >= 1)
                {
                    if (!(eng.SyntaxCheckMode))
                    {
                        string strText = "";
                        string strLang = "";

                        eng.Evaluate(listParams[0], ref strText);   //this can be an expression or a variable
                        if (listParams.Count > 1)
                        {
                            eng.Evaluate(listParams[1], ref strLang);  //this can be a variable, a literal, or a concatenation
                        }

                        if (listParams.Count == 1)
                        {
                            //Using the JustificationMarker in the stringtable notation,
                            //   we attempt to find if a particular string has a specific
                            //   justification, otherwise defaulting to the regular return.

                            oResult = eng.Program.stringTable.GetStringTableEntryOrDefault(ITHardwareBase.ITHardwareBase.GlobalHardware.CurrentLanguage, strText);
                        }
                        else
                        {
                            //Using the old function call structure with two parameters - we simply
                            //   return the exact string value for the modified text parameter called.

                            if (eng.Program.stringTable.IsValidLanguage(strLang))
                            {
                                // Reached only when the named language is valid; otherwise oResult
                                // keeps the "" set above.
                                oResult = eng.Program.stringTable.GetStringTableEntry(strLang, strText);
                            }
                        }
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


        /// <summary>
        /// Sets the device alias on the global hardware object. The first parameter is the alias
        /// and an optional second is a flag that saves the configuration after a change.
        /// </summary>
        public bool FunctionSetAlias(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                oResult = "";
                if (listParams.Count >= 1)
                {
                    if (!(eng.SyntaxCheckMode))
                    {
                        string strAliasName = "";
                        eng.Evaluate(listParams[0], ref strAliasName);   //this can be an expression or a variable

                        bool bWriteConfig = false;
                        if (listParams.Count >= 2)
                        {
                            string strWrite = "";
                            eng.Evaluate(listParams[1], ref strWrite);   //this can be an expression or a variable

                            // Any nonzero value turns saving on, for example "1".
                            if (GlobalHelpers.SafeInt(strWrite) != 0)
                            {
                                bWriteConfig = true;
                            }
                        }

                        // An alias that is empty or only whitespace restores the alias from
                        // DeviceAlias_Config instead of setting a new one, and the save flag is
                        // not used on that path.
                        if (strAliasName.Trim() == "")
                        {
                            ITHardwareBase.ITHardwareBase.GlobalHardware.DeviceAlias = ITHardwareBase.ITHardwareBase.GlobalHardware.DeviceAlias_Config;
                        }
                        else
                        {
                            ITHardwareBase.ITHardwareBase.GlobalHardware.DeviceAlias = strAliasName;

                            if (bWriteConfig)
                            {
                                // Saving happens only after a non-blank alias was set, so a "1"
                                // passed with a blank alias does not write the configuration.
                                ITHardwareBase.ITHardwareBase.GlobalHardware.SaveConfiguration();
                            }
                        }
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


        /// <summary>
        /// Prompts another script to run, without transferring any variables directly.
        /// Any variable exports/imports from the object prompted are ignored, except values in Script Variables.
        /// 
        /// Ex.
        /// 
        ///     scriptalias = "1234";
        ///     returnvalue = prompt("s-tsk-job-start.js", "a", scriptalias, 50); 
        /// </summary>
        public bool FunctionPromptScript(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {

                // The first parameter is the script name and every later one is evaluated in order
                // into ListGlobalVariables, which is handed to the prompted script.
                if (listParams.Count > 0)
                {
                    if (!(eng.SyntaxCheckMode))
                    {
                        string strScriptName = "";

                        TalnoVik ExternalEngine;
                        int iLoop;
                        string strThis = "";
                        List<string> ListGlobalVariables = new List<string>();

                        // When an earlier nested run of this engine ended with a forced exit, the
                        // child engine kept from that run is reused and both the flag and the
                        // stored child are cleared; no parameter is evaluated, so PromptScript
                        // then gets an empty script name and an empty list.
                        if (eng.ForceExit)
                        {
                            ExternalEngine = eng.ChildScriptEngine;
                            eng.ChildScriptEngine = null;
                            eng.ForceExit = false;
                        }
                        else
                        {
                            eng.Evaluate(listParams[0], ref strScriptName);

                            for (iLoop = 1; iLoop < listParams.Count; iLoop++)
                            {
                                strThis = "";
                                eng.Evaluate(listParams[iLoop], ref strThis);
                                ListGlobalVariables.Add(strThis);
                            }

                            // A new engine built from the calling engine runs the prompted script,
                            // so the caller's own engine state is not used to execute it.
                            ExternalEngine = new TalnoVik(eng);
                        }

                        // Configuring the StartupCode initialization scripting method, the TxEngine for the
                        //   client debugger for the Designer program, the Debugger interface
                        TalnoVik OldEngine = eng.Program.BreakpointScriptEngine;
                        // During the nested run, breakpoints and the debugger point at the child
                        // engine so stepping and stopping act on the script that is actually
                        // running.
                        eng.Program.BreakpointScriptEngine = ExternalEngine;
                        eng.Debugger.SetEngine(ExternalEngine);

                        oResult = ExternalEngine.PromptScript(eng.Prompt, strScriptName, ListGlobalVariables);

                        // Once PromptScript returns, both are pointed back at the engine that was
                        // active before, so the debugger follows the calling script again.
                        eng.Program.BreakpointScriptEngine = OldEngine;
                        eng.Debugger.SetEngine(OldEngine);

                        //This checks if the script execution was forced to halt because of a particular reason
                        //   in a deeper nested script - and we rethrow that forced exit so that other levels can also
                        //   do this.
                        if (ExternalEngine.ForceExit)
                        {
                            // Keeping the child and copying its flag and reason upward lets each
                            // enclosing caller see the forced exit in turn, and the next prompt
                            // through this engine takes the reuse branch above.
                            eng.ChildScriptEngine = ExternalEngine;
                            eng.ForceExit = true;
                            eng.ForceExitReason = ExternalEngine.ForceExitReason;
                        }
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


        /// <summary>
        /// Pings a host or address through the hardware layer. At least one parameter is required;
        /// the script gets "1" on success, "0" on failure, and a failure also sends the reason text
        /// to the client debugger as an error on the current line.
        /// </summary>
        public bool FunctionPing(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                // Defaults to "0" so syntax-check runs, wrong counts and exceptions all read as a
                // failed ping.
                oResult = "0";
                if (listParams.Count >= 1)
                {
                    if (!(eng.SyntaxCheckMode))
                    {
                        string strLocation = "";
                        eng.Evaluate(listParams[0], ref strLocation);

                        string strResult = "";

                        bool bSuccess = ITHardwareBase.ITHardwareBase.GlobalHardware.Ping(strLocation, out strResult);

                        oResult = (bSuccess ? "1" : "0");

                        if (!bSuccess)
                        {
                            eng.Program.ClientDebuggerMessage("Ping Failed: " + strResult, eng.Property, eng.GetCurrentLine(), TalnoVikDebug.OutputLogLevel.Error);
                        }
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


        /// <summary>
        /// Measures ping latency through the hardware layer and returns PingLatency's integer; a
        /// negative value is treated as failure and its reason is sent to the client debugger as an
        /// error.
        /// </summary>
        public bool FunctionPingLatency(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {

                oResult = "0";
                if (listParams.Count >= 1)
                {
                    if (!(eng.SyntaxCheckMode))
                    {
                        string strLocation = "";
                        eng.Evaluate(listParams[0], ref strLocation);

                        string strResult = "";

                        int iResult = ITHardwareBase.ITHardwareBase.GlobalHardware.PingLatency(strLocation, out strResult);

                        // Stored as an int, unlike FunctionPing's "1"/"0" strings, so the script
                        // receives a number such as 12 or a negative failure value.
                        oResult = iResult;

                        if (iResult < 0)
                        {
                            eng.Program.ClientDebuggerMessage("Ping Failed: " + strResult, eng.Property, eng.GetCurrentLine(), TalnoVikDebug.OutputLogLevel.Error);
                        }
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


        /// <summary>
        /// Returns the gateway address for the adapter named by the first parameter. The count is
        /// checked only outside syntax-check mode, and bResult is set true on every path that does
        /// not throw, including after the wrong-parameter error code is set.
        /// </summary>
        public bool FunctionGetGatewayAddress(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                if (!(eng.SyntaxCheckMode))
                {
                    // In syntax-check mode this is skipped and oResult keeps whatever the caller
                    // passed in.
                    oResult = "";

                    if (listParams.Count >= 1)
                    {
                        if (!(eng.SyntaxCheckMode))
                        {
                            string strAdapter = "";
                            eng.Evaluate(listParams[0], ref strAdapter);   //this can be an expression or a variable

                            oResult = ITHardwareBase.ITHardwareBase.GlobalHardware.GetGatewayAddress(strAdapter);
                        }

                        bResult = true;
                    }
                    else
                    {
                        eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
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


        /// <summary>
        /// Returns the DNS address for the adapter named by the first parameter, with the same
        /// control flow as FunctionGetGatewayAddress: count checked only outside syntax-check mode
        /// and a true return on every path that does not throw.
        /// </summary>
        public bool FunctionGetDNSAddress(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                if (!(eng.SyntaxCheckMode))
                {
                    oResult = "";

                    if (listParams.Count >= 1)
                    {
                        if (!(eng.SyntaxCheckMode))
                        {
                            string strAdapter = "";
                            eng.Evaluate(listParams[0], ref strAdapter);   //this can be an expression or a variable

                            oResult = ITHardwareBase.ITHardwareBase.GlobalHardware.GetDNSAddress(strAdapter);
                        }

                        bResult = true;
                    }
                    else
                    {
                        eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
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


        /// <summary>
        /// Returns the connection type for the adapter named by the first parameter, using the same
        /// checks and return rules as the other adapter queries in this file.
        /// </summary>
        public bool FunctionGetConnectionType(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                if (!(eng.SyntaxCheckMode))
                {
                    oResult = "";

                    if (listParams.Count >= 1)
                    {
                        if (!(eng.SyntaxCheckMode))
                        {
                            string strAdapter = "";
                            eng.Evaluate(listParams[0], ref strAdapter);   //this can be an expression or a variable

                            oResult = ITHardwareBase.ITHardwareBase.GlobalHardware.GetConnectionType(strAdapter);
                        }

                        bResult = true;
                    }
                    else
                    {
                        eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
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


        /// <summary>
        /// Returns the IP address for the adapter named by the first parameter; a wrong count sets
        /// the error code but the function still returns true unless something throws.
        /// </summary>
        public bool FunctionGetIPAddress(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                if (!(eng.SyntaxCheckMode))
                {
                    oResult = "";

                    if (listParams.Count >= 1)
                    {
                        if (!(eng.SyntaxCheckMode))
                        {
                            string strAdapter = "";
                            eng.Evaluate(listParams[0], ref strAdapter);   //this can be an expression or a variable

                            oResult = ITHardwareBase.ITHardwareBase.GlobalHardware.GetIPAddress(strAdapter);
                        }

                        bResult = true;
                    }
                    else
                    {
                        eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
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


        /// <summary>
        /// Passes a package name, a service name and a JSON string, at least three parameters, to
        /// the hardware layer's CallIntentService and returns its result. Count checking and return
        /// rules match the adapter queries above.
        /// </summary>
        public bool FunctionCallIntentService(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                if (!(eng.SyntaxCheckMode))
                {
                    oResult = "";

                    if (listParams.Count >= 3)
                    {
                        if (!(eng.SyntaxCheckMode))
                        {
                            string strPackage = "";
                            string strService = "";
                            string strJSONOut = "";

                            eng.Evaluate(listParams[0], ref strPackage);   //this can be an expression or a variable
                            eng.Evaluate(listParams[1], ref strService);   //this can be an expression or a variable
                            eng.Evaluate(listParams[2], ref strJSONOut);   //this can be an expression or a variable

                            oResult = ITHardwareBase.ITHardwareBase.GlobalHardware.CallIntentService(strPackage, strService, strJSONOut);
                        }

                        bResult = true;
                    }
                    else
                    {
                        eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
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
        

        /// <summary>
        /// Triggers the hardware layer's home-button action and returns its result. No parameters
        /// are read, and the function returns true unless the call throws.
        /// </summary>
        public bool FunctionPressHomeButton(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                if (!(eng.SyntaxCheckMode))
                {
                    oResult = "";

                    oResult = ITHardwareBase.ITHardwareBase.GlobalHardware.PressHomeButton();

                    bResult = true;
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
        /// Compares two version strings with System.Version and returns a negative, zero or
        /// positive int. Each string needs two to four dot-separated non-negative integers; parts
        /// compare numerically, so "1.2" is lower than "1.10", and "1.2" is lower than "1.2.0"
        /// because a missing part counts as -1.
        /// </summary>
        public bool FunctionCompareVersions(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                if (!(eng.SyntaxCheckMode))
                {
                    // An int 0, not a string, so a version error leaves the script with a numeric
                    // "equal" result.
                    oResult = 0;

                    if (listParams.Count >= 2)
                    {
                        if (!(eng.SyntaxCheckMode))
                        {
                            string strVersion1 = "";
                            string strVersion2 = "";

                            eng.Evaluate(listParams[0], ref strVersion1);   //this can be an expression or a variable
                            eng.Evaluate(listParams[1], ref strVersion2);   //this can be an expression or a variable

                            // Returns 0 if equal, -1 if v1 is less, or 1 if v1 is more
                            // Same PHP function implementation - http://php.net/manual/en/function.version-compare.php
                            System.Version Version1 = new System.Version(strVersion1);
                            // A string that does not parse, such as "1" or "1.a", throws here; the
                            // catch logs it, bResult stays false and oResult stays 0.
                            System.Version Version2 = new System.Version(strVersion2);
                            
                            oResult = Version1.CompareTo(Version2);
                        }

                        bResult = true;
                    }
                    else
                    {
                        eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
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


        /// <summary>
        /// Speaks the first parameter through the hardware layer's VoiceSayString. An optional
        /// second parameter sets the only-for-current-voice flag, which is true when it is omitted.
        /// </summary>
        public bool FunctionVoiceSayString(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                oResult = "";

                if (listParams.Count >= 1)
                {
                    if (!(eng.SyntaxCheckMode))
                    {
                        string strVoice = "";
                        string strOnlyForCurrentVoice = "";

                        bool bOnlyForCurrentVoice = true;

                        eng.Evaluate(listParams[0], ref strVoice);
                        if (listParams.Count > 1)
                        {
                            eng.Evaluate(listParams[1], ref strOnlyForCurrentVoice);
                            // When the second parameter is given, only a nonzero value keeps the
                            // flag true; "0" turns it off.
                            bOnlyForCurrentVoice = (GlobalHelpers.SafeInt(strOnlyForCurrentVoice) != 0);
                        }
                        

                        ITHardwareBase.ITHardwareBase.GlobalHardware.VoiceSayString(strVoice, bOnlyForCurrentVoice);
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


        /// <summary>
        /// Exposes the function table held in _listFunctions through a getter only; the property
        /// itself cannot be reassigned.
        /// </summary>
        public FunctionDictionary Functions
        {
            get
            {
                return _listFunctions;
            }
        }
        /// <summary>
        /// Returns the shared instance stored in the static _instance field.
        /// </summary>
        public static DispatchFunctions Instance
        {
            get
            {
                return _instance;
            }
        }
    }
}
