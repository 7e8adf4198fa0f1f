/*
 * Implements the built-in functions a script engine calls by name: number helpers, nested script
 * runs, named list and table stores, and calls into the platform hardware layer for timers,
 * storage, memory, browser, map, voice calls and email. Apart from the private rounding helper,
 * every method takes the calling engine, the raw expression text, the unevaluated argument strings
 * and a ref result. Each evaluates its arguments through eng.Evaluate, acts on the resulting
 * strings and writes any result into oResult. A wrong argument count is reported through
 * eng.SetErrorCode and an exception through eng.LogException, and either makes the method return
 * false. The methods that reach lists, tables, nested scripts or hardware skip evaluation and
 * their action while eng.SyntaxCheckMode is set. The nested-script methods point the program's
 * breakpoint engine and the debugger at the child engine for the run, then carry a forced exit
 * back to the parent.
 */
using System;
using System.Collections.Generic;

using NorsaTec;
using NorsaTec.ITHardwareBase;


namespace TalnoVik
{
    /// <summary>Delegates funtions to their classes/files</summary>
    partial class DispatchFunctions
    {
        /// <summary>
        /// One Random instance held in a static field, so successive Rand() calls from any
        /// DispatchFunctions instance continue one pseudo-random sequence instead of each call
        /// seeding its own; FunctionRand locks on it because System.Random is not safe for
        /// concurrent use.
        /// </summary>
        private static readonly Random s_randShared = new Random();
        //********************************************************************************
        /// <summary>Int(n) function</summary>
        /// <param name="eng">DRAVEVEX script engine</param>
        /// <param name="strExpression">Script string expression</param>
        /// <param name="listParams">List of parameters</param>
        /// <param name="oResult">Evaluation result</param>
        /// <returns>true</returns>
        //********************************************************************************
        public bool FunctionInt(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            // Starts false and becomes true only as the last step inside the try, so a wrong
            // argument count or an exception both end in a false return while oResult may hold
            // nothing new.
            bool bResult = false;

            try
            {
                // At least one argument is required; arguments after the first are accepted but
                // never evaluated.
                if (listParams.Count >= 1)
                {
                    string strEvalParam1 = "";
                    double dblParam1 = 0;

                    eng.Evaluate(listParams[0], ref strEvalParam1);
                    // Math.Floor rounds toward negative infinity, not toward zero: Int(3.7) gives
                    // 3 but Int(-3.7) gives -4, which differs from Quotient's truncation. The
                    // value stays a double, so its text is the double's ToString form.
                    dblParam1 = Math.Floor(GlobalHelpers.SafeDouble(strEvalParam1));

                    // The result is handed back as text, the same form eng.Evaluate produces for
                    // arguments, so it can be fed straight into another function call.
                    oResult = dblParam1.ToString();
                    bResult = true;
                }
                else
                {
                    // Too few arguments: the error is recorded against the whole expression text,
                    // oResult is left as the caller passed it and the method returns false.
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception exc)
            {
                // Exceptions from evaluation or conversion are logged against the expression and
                // not rethrown; bResult is still false at this point, so the call fails quietly to
                // the script.
                eng.LogException(strExpression, exc);
            }

            return bResult;
        }

        //********************************************************************************
        /// <summary>Mod(a,b) function</summary>
        /// <param name="eng">DRAVEVEX script engine</param>
        /// <param name="strExpression">Script string expression</param>
        /// <param name="listParams">List of parameters</param>
        /// <param name="oResult">Evaluation result</param>
        /// <returns>true</returns>
        //********************************************************************************
        public bool FunctionMod(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                // Needs at least two arguments, the dividend and the divisor; any further
                // arguments are ignored without evaluation.
                if (listParams.Count >= 2)
                {
                    int nParam1 = 0;
                    int nParam2 = 0;
                    int nResult = 0;

                    string strEvalParam1 = "";
                    string strEvalParam2 = "";

                    eng.Evaluate(listParams[0], ref strEvalParam1);
                    eng.Evaluate(listParams[1], ref strEvalParam2);

                    // Both operands are converted with GlobalHelpers.SafeInt before the remainder
                    // is taken, so this is an integer remainder on whatever integers SafeInt
                    // yields for the two strings.
                    nParam1 = GlobalHelpers.SafeInt(strEvalParam1);
                    nParam2 = GlobalHelpers.SafeInt(strEvalParam2);

                    // A zero divisor skips the % operation and leaves nResult at its initial 0, so
                    // Mod(7,0) returns "0" with a true result rather than raising
                    // DivideByZeroException.
                    if (nParam2 != 0)
                    {
                        // The C# % operator takes the sign of the dividend: Mod(7,3) is 1,
                        // Mod(-7,3) is -1 and Mod(7,-3) is 1.
                        nResult = nParam1 % nParam2;
                    }

                    oResult = nResult.ToString();
                    bResult = true;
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

            return bResult;
        }

        //********************************************************************************
        /// <summary>Quotient(a,b) - Whole number division function</summary>
        /// <param name="eng">DRAVEVEX script engine</param>
        /// <param name="strExpression">Script string expression</param>
        /// <param name="listParams">List of parameters</param>
        /// <param name="oResult">Evaluation result</param>
        /// <returns>true</returns>
        //********************************************************************************
        public bool FunctionQuotient(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                // Needs at least two arguments, dividend then divisor; extras are ignored.
                if (listParams.Count >= 2)
                {
                    int nParam1 = 0;
                    int nParam2 = 0;
                    int nResult = 0;

                    string strEvalParam1 = "";
                    string strEvalParam2 = "";

                    eng.Evaluate(listParams[0], ref strEvalParam1);
                    eng.Evaluate(listParams[1], ref strEvalParam2);

                    // Converting both operands to int first makes the division below integer
                    // division, which is what gives Quotient its whole-number result.
                    nParam1 = GlobalHelpers.SafeInt(strEvalParam1);
                    nParam2 = GlobalHelpers.SafeInt(strEvalParam2);

                    // A zero divisor leaves nResult at 0, so Quotient(5,0) returns "0" and the
                    // call still succeeds.
                    if (nParam2 != 0)
                    {
                        // Integer division truncates toward zero: Quotient(7,2) is 3 and
                        // Quotient(-7,2) is -3, whereas Int(-3.5) floors to -4.
                        nResult = nParam1 / nParam2;
                    }

                    oResult = nResult.ToString();
                    bResult = true;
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

            return bResult;
        }

        //********************************************************************************
        /// <summary>Rand() function</summary>
        /// <param name="eng">DRAVEVEX script engine</param>
        /// <param name="strExpression">Script string expression</param>
        /// <param name="listParams">List of parameters</param>
        /// <param name="oResult">Evaluation result</param>
        /// <returns>true</returns>
        //********************************************************************************
        public bool FunctionRand(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                // Rand takes no arguments; passing one or more is reported as
                // WrongNumberOfParameters instead of being ignored, unlike the other math
                // functions here.
                if (listParams.Count == 0)
                {
                    int nResult = 0;

                    Random rand = s_randShared;
                    // The lock on the shared instance serializes calls across threads. Next's
                    // upper bound is exclusive, so results lie from 0 to 32766 inclusive.
                    lock (rand)
                        nResult = rand.Next(0, 32767);

                    // Returned as a plain decimal integer string, e.g. "12345".
                    oResult = nResult.ToString();
                    bResult = true;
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

            return bResult;
        }


        //********************************************************************************
        /// <summary>Round(n[,nDec]) function</summary>
        /// <param name="eng">DRAVEVEX script engine</param>
        /// <param name="strExpression">Script string expression</param>
        /// <param name="listParams">List of parameters</param>
        /// <param name="oResult">Evaluation result</param>
        /// <returns>true</returns>
        //********************************************************************************
        public bool FunctionRound(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                // At least one argument, the number; the optional second gives the decimal places
                // and defaults to 0 when absent.
                if (listParams.Count >= 1)
                {
                    decimal dNum = 0;
                    int nDec = 0;
                    string strEvalParam1 = "";
                    string strEvalParam2 = "";
                    decimal dResult = 0;

                    eng.Evaluate(listParams[0], ref strEvalParam1);
                    // Only the second argument is read here; a third or later argument is ignored.
                    if (listParams.Count >= 2)
                    {
                        eng.Evaluate(listParams[1], ref strEvalParam2);
                        nDec = GlobalHelpers.SafeInt(strEvalParam2);
                    }

                    // The number is handled as decimal rather than double, so an input such as
                    // 2.345 is held exactly in base ten before rounding and does not drift to
                    // 2.34499999.
                    dNum = GlobalHelpers.SafeDecimal(strEvalParam1);

                    // Places are capped at 15: Round(x, 20) behaves as Round(x, 15). There is no
                    // lower cap; negative places take the branch below.
                    if (nDec > 15)
                        nDec = 15;

                    // Zero or positive places are rounded directly by the helper: Round(2.345, 2)
                    // gives 2.35, Round(-2.345, 2) gives -2.35 and Round(2.5) gives 3.
                    if (nDec >= 0)
                        dResult = RoundAwayFromZero(dNum, nDec);
                    else
                    {
                        // Negative places round to the left of the point by scaling down, rounding
                        // to a whole number and scaling back: Round(1234, -2) sets divBy to 100,
                        // turns 1234 into 12.34, rounds to 12 and returns 1200; Round(1250, -2)
                        // gives 12.5, rounded away from zero to 13, then 1300.
                        int divBy = GlobalHelpers.SafeInt(Math.Pow(10, Math.Abs(nDec)));
                        // When divBy is not positive, neither the scale-down nor the scale-up
                        // runs, and the result is the number rounded to a whole number.
                        if (divBy > 0)
                            dNum = dNum / divBy;
                        dResult = RoundAwayFromZero(dNum, 0);
                        if (divBy > 0)
                            dResult = dResult * divBy;
                    }

                    // The decimal is formatted with the current culture, so the decimal separator
                    // follows the thread's culture settings.
                    oResult = dResult.ToString();
                    bResult = true;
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

            return bResult;
        }

        //********************************************************************************
        /// <summary>Round a given decimal to a certain number of places, away from zero as opposed to Bankers Rounding
        /// </summary>
        /// <param name="startValue">Decimal to round</param>
        /// <param name="digits">Places to round to</param>
        /// <returns>Rounded decimal</returns>
        //********************************************************************************
        private decimal RoundAwayFromZero(decimal startValue, int digits)
        {
            // Shifts the digits to keep into the integer part: 2.345 with 2 digits becomes 234.5.
            // Math.Pow returns a double that is cast to decimal; powers of ten up to 10^15 convert
            // exactly.
            var maxOutputPrecision = startValue * (decimal)Math.Pow(10, digits);
            // Isolates the first digit after the shifted point: 234.5 minus its truncated 234
            // leaves 0.5, times 10 is 5. For -234.5 the fraction is -0.5, and Math.Abs makes it
            // count as 5 too. Only this one digit is looked at: 0.449 at one place becomes 4.49,
            // giving 4 here, so it is not rounded up.
            var ceilOfDigit = Math.Abs((long)((maxOutputPrecision - (long)maxOutputPrecision) * 10)); // will return 5 for 0.55
            // Casting decimal to long truncates toward zero, so 234.5 gives 234 and -234.5 gives
            // -234. A shifted value outside the long range throws OverflowException, which
            // FunctionRound's catch logs before returning false.
            long outputVal = (long)maxOutputPrecision;
            // A digit of 5 or more moves one step away from zero by adding the sign of the
            // original value: 234 becomes 235 and -234 becomes -235. Math.Sign is 0 for a zero
            // input, so zero stays zero. This step makes 2.5 at zero places give 3 rather than the
            // 2 of banker's rounding.
            if (ceilOfDigit >= 5)
                outputVal += Math.Sign(startValue);
            // Shifts back by the same power of ten: 235 divided by 100 is 2.35 and -235 gives
            // -2.35.
            return (decimal)outputVal /
                   (decimal)Math.Pow(10, digits);
        }

        //********************************************************************************
        /// <summary>Sgn(n) function</summary>
        /// <param name="eng">DRAVEVEX script engine</param>
        /// <param name="strExpression">Script string expression</param>
        /// <param name="listParams">List of parameters</param>
        /// <param name="oResult">Evaluation result</param>
        /// <returns>true</returns>
        //********************************************************************************
        public bool FunctionSgn(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                // At least one argument; extras are ignored without evaluation.
                if (listParams.Count >= 1)
                {
                    string strEvalParam1 = "";
                    double dblParam1 = 0;

                    eng.Evaluate(listParams[0], ref strEvalParam1);
                    // Math.Sign returns -1, 0 or 1 for the converted value; storing it in a double
                    // does not change its text, so the result is "-1", "0" or "1".
                    dblParam1 = Math.Sign(GlobalHelpers.SafeDouble(strEvalParam1));

                    oResult = dblParam1.ToString();
                    bResult = true;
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

            return bResult;
        }

        //********************************************************************************
        /// <summary>Sqr(n) function</summary>
        /// <param name="eng">DRAVEVEX script engine</param>
        /// <param name="strExpression">Script string expression</param>
        /// <param name="listParams">List of parameters</param>
        /// <param name="oResult">Evaluation result</param>
        /// <returns>true</returns>
        //********************************************************************************
        public bool FunctionSqr(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                // At least one argument; extras are ignored without evaluation.
                if (listParams.Count >= 1)
                {
                    string strEvalParam1 = "";
                    double dblParam1 = 0;

                    eng.Evaluate(listParams[0], ref strEvalParam1);
                    // The absolute value is taken before the root, so a negative input returns the
                    // root of its magnitude instead of NaN: Sqr(-9) and Sqr(9) both give 3.
                    dblParam1 = Math.Sqrt(Math.Abs(GlobalHelpers.SafeDouble(strEvalParam1)));

                    // The custom format prints up to 15 decimals and drops trailing zeros, so
                    // Sqr(16) prints 4 rather than 4.0 and Sqr(2) prints 1.414213562373095.
                    oResult = dblParam1.ToString("0.###############");
                    bResult = true;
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

            return bResult;
        }


        //********************************************************************************
        /// <summary>Function GlobalScript()</summary>
        /// <param name="eng">DRAVEVEX script engine</param>
        /// <param name="strExpression">Script string expression</param>
        /// <param name="listParams">List of parameters</param>
        /// <param name="oResult">Evaluation result</param>
        /// <returns>true</returns>
        //********************************************************************************
        public bool FunctionGlobalScript(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                // At least one argument: the first names the script, and each one after it is
                // evaluated and passed to the script as a parameter.
                if (listParams.Count > 0)
                {
                    // In syntax check mode nothing is evaluated or run, and oResult keeps the
                    // caller's value, yet the call still returns true further down.
                    if (!eng.SyntaxCheckMode)  // exclude from syntax check mode
                    {
                        string strEvalParam1 = "";
                        List<string> listScriptParams = new List<string>();
                        TalnoVik newScriptEngine;

                        // When eng.ForceExit is already set on entry, the child engine parked in
                        // eng.ChildScriptEngine is reused and both fields are cleared, so a
                        // stopped nested run carries on in the same child. This path skips
                        // argument evaluation, so GlobalScript receives an empty name and an empty
                        // parameter list.
                        if (eng.ForceExit)
                        {
                            newScriptEngine = eng.ChildScriptEngine;
                            eng.ChildScriptEngine = null;
                            eng.ForceExit = false;
                        }
                        else
                        {
                            // Normal path: the script name is evaluated in the parent engine from
                            // the first argument.
                            eng.Evaluate(listParams[0], ref strEvalParam1);

                            // evaluate script parameters
                            for (int n = 1; n < listParams.Count; n++)
                            {
                                // Each remaining argument is evaluated in the parent engine and
                                // added in order, so the child receives values rather than
                                // expressions that it would evaluate in its own scope.
                                string strEvalParam = "";
                                eng.Evaluate(listParams[n], ref strEvalParam);
                                listScriptParams.Add(strEvalParam);
                            }

                            // A fresh child engine is constructed from the parent; what it takes
                            // over from the parent is decided inside the TalnoVik constructor.
                            newScriptEngine = new TalnoVik(eng);
                        }

                        // keep track of active breakpoint engine
                        TalnoVik priorBreakpointScriptEngine = eng.Program.BreakpointScriptEngine;
                        // The previous breakpoint engine is saved on the line above before being
                        // replaced; while the child runs, both the program's breakpoint engine and
                        // the debugger point at the child, so breakpoints inside the nested script
                        // are handled against it.
                        eng.Program.BreakpointScriptEngine = newScriptEngine;
                        eng.Debugger.SetEngine(newScriptEngine);

                        // The child runs the script within this call; whatever GlobalScript
                        // returns becomes this function's result.
                        oResult = newScriptEngine.GlobalScript(strEvalParam1, listScriptParams);

                        // restore breakpoints to same engine
                        eng.Program.BreakpointScriptEngine = priorBreakpointScriptEngine;
                        // The program's breakpoint engine and the debugger are set back to the
                        // saved engine once the nested run has returned, so debugging continues
                        // against the calling engine.
                        eng.Debugger.SetEngine(priorBreakpointScriptEngine);

                        // If the child stopped with ForceExit, it is parked on the parent and the
                        // parent takes over the flag and the reason, so the stop propagates
                        // upward; when this expression is evaluated again, the branch at the top
                        // resumes the parked child.
                        if (newScriptEngine.ForceExit)
                        {
                            eng.ChildScriptEngine = newScriptEngine;
                            eng.ForceExit = true;
                            eng.ForceExitReason = newScriptEngine.ForceExitReason;
                        }
                    }

                    // Reached in both normal and syntax check mode, so a call with at least one
                    // argument returns true unless an exception occurred.
                    bResult = true;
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

            return bResult;
        }

        //********************************************************************************
        /// <summary>Function GlobalScriptFile()</summary>
        /// <param name="eng">DRAVEVEX script engine</param>
        /// <param name="strExpression">Script string expression</param>
        /// <param name="listParams">List of parameters</param>
        /// <param name="oResult">Evaluation result</param>
        /// <returns>true</returns>
        //********************************************************************************
        public bool FunctionGlobalScriptFile(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                // At least two arguments: the first goes to GlobalScriptFile as its first
                // argument, the second as its third after the parameter list, and arguments from
                // the third on become script parameters.
                if (listParams.Count > 1)
                {
                    // Syntax check mode skips evaluation and the run but still returns true with
                    // oResult untouched.
                    if (!eng.SyntaxCheckMode)  // exclude from syntax check mode
                    {
                        string strEvalParam1 = "";
                        string strEvalParam2 = "";
                        List<string> listScriptParams = new List<string>();
                        TalnoVik newScriptEngine;

                        // Same resume path as FunctionGlobalScript: the parked child is reused and
                        // the flags are cleared, while both evaluated strings stay empty and the
                        // parameter list stays empty.
                        if (eng.ForceExit)
                        {
                            newScriptEngine = eng.ChildScriptEngine;
                            eng.ChildScriptEngine = null;
                            eng.ForceExit = false;
                        }
                        else
                        {
                            eng.Evaluate(listParams[0], ref strEvalParam1);
                            eng.Evaluate(listParams[1], ref strEvalParam2);

                            // evaluate script parameters
                            for (int n = 2; n < listParams.Count; n++)
                            {
                                // Script parameters start at index 2 because the first two
                                // arguments are taken above.
                                string strEvalParam = "";
                                eng.Evaluate(listParams[n], ref strEvalParam);
                                listScriptParams.Add(strEvalParam);
                            }

                            newScriptEngine = new TalnoVik(eng);
                            // Unlike FunctionGlobalScript, the new child is also given the
                            // parent's Property; a resumed child is not given it again and keeps
                            // what it was set to before.
                            newScriptEngine.SetProperty(eng.Property);
                        }

                        // keep track of active breakpoint engine
                        TalnoVik priorBreakpointScriptEngine = eng.Program.BreakpointScriptEngine;
                        // While the child runs, breakpoints and the debugger are routed to it, as
                        // in FunctionGlobalScript; the prior engine is saved on the line above.
                        eng.Program.BreakpointScriptEngine = newScriptEngine;
                        eng.Debugger.SetEngine(newScriptEngine);

                        // The evaluated second argument is passed last, after the list of script
                        // parameters.
                        oResult = newScriptEngine.GlobalScriptFile(strEvalParam1, listScriptParams, strEvalParam2);

                        // restore breakpoints to same engine
                        eng.Program.BreakpointScriptEngine = priorBreakpointScriptEngine;
                        // Breakpoint routing and the debugger go back to the saved engine once the
                        // file script returns.
                        eng.Debugger.SetEngine(priorBreakpointScriptEngine);

                        // An early stop in the child is handed to the parent with its reason, and
                        // the child is parked for the resume branch at the top.
                        if (newScriptEngine.ForceExit)
                        {
                            eng.ChildScriptEngine = newScriptEngine;
                            eng.ForceExit = true;
                            eng.ForceExitReason = newScriptEngine.ForceExitReason;
                        }
                    }

                    bResult = true;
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

            return bResult;
        }


        //********************************************************************************
        /// <summary>Function GlobalTimerInterval()</summary>
        /// <param name="eng">DRAVEVEX script engine</param>
        /// <param name="strExpression">Script string expression</param>
        /// <param name="listParams">List of parameters</param>
        /// <param name="oResult">Evaluation result</param>
        /// <returns>true</returns>
        //********************************************************************************
        public bool FunctionGlobalTimerInterval(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                // Exactly one argument, the interval; zero or more than one is reported as
                // WrongNumberOfParameters.
                if (listParams.Count == 1)
                {
                    if (!eng.SyntaxCheckMode)  // exclude from syntax check mode
                    {
                        string strEvalParam1 = "";
                        eng.Evaluate(listParams[0], ref strEvalParam1);
                        // The interval text is converted with SafeInt and applied for eng.Program
                        // through the global hardware object. No result is written, so oResult
                        // keeps what the caller passed in.
                        ITHardwareBase.GlobalHardware.SetGlobalTimerInterval(eng.Program, GlobalHelpers.SafeInt(strEvalParam1));
                    }

                    bResult = true;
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

            return bResult;
        }

        //********************************************************************************
        /// <summary>Function ShowSIP()</summary>
        /// <param name="eng">DRAVEVEX script engine</param>
        /// <param name="strExpression">Script string expression</param>
        /// <param name="listParams">List of parameters</param>
        /// <param name="oResult">Evaluation result</param>
        /// <returns>true</returns>
        //********************************************************************************
        public bool FunctionShowSIP(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                // Exactly one argument, the show flag.
                if (listParams.Count == 1)
                {
                    if (!eng.SyntaxCheckMode)  // exclude from syntax check mode
                    {
                        string strEvalParam1 = "";
                        eng.Evaluate(listParams[0], ref strEvalParam1);
                        // Any nonzero integer means show and 0 means hide, so ShowSIP(2) behaves
                        // like ShowSIP(1).
                        bool bShow = GlobalHelpers.SafeInt(strEvalParam1) == 0 ? false : true;
                        ITHardwareBase.GlobalHardware.ShowSIP(bShow);
                    }

                    bResult = true;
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

            return bResult;
        }

        //********************************************************************************
        /// <summary>Function ListAdd()</summary>
        /// <param name="eng">DRAVEVEX script engine</param>
        /// <param name="strExpression">Script string expression</param>
        /// <param name="listParams">List of parameters</param>
        /// <param name="oResult">Evaluation result</param>
        /// <returns>true</returns>
        //********************************************************************************
        public bool FunctionListAdd(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                // Exactly three arguments; they are evaluated in order and passed as strings to
                // the program's list store, without numeric conversion.
                if (listParams.Count == 3)
                {
                    if (!eng.SyntaxCheckMode)  // exclude from syntax check mode
                    {
                        string strEvalParam1 = "";
                        string strEvalParam2 = "";
                        string strEvalParam3 = "";

                        eng.Evaluate(listParams[0], ref strEvalParam1);
                        eng.Evaluate(listParams[1], ref strEvalParam2);
                        eng.Evaluate(listParams[2], ref strEvalParam3);

                        // The list store hangs off eng.Program, so a list added here is reached by
                        // name by any engine that uses the same Program object.
                        eng.Program.ScriptLists.ListAdd(strEvalParam1, strEvalParam2, strEvalParam3);
                    }

                    // Set outside the syntax-check branch, so the call yields an empty string in
                    // both modes.
                    oResult = "";
                    bResult = true;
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

            return bResult;
        }

        //********************************************************************************
        /// <summary>Function ListClear()</summary>
        /// <param name="eng">DRAVEVEX script engine</param>
        /// <param name="strExpression">Script string expression</param>
        /// <param name="listParams">List of parameters</param>
        /// <param name="oResult">Evaluation result</param>
        /// <returns>true</returns>
        //********************************************************************************
        public bool FunctionListClear(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                // Exactly one argument, the list name.
                if (listParams.Count == 1)
                {
                    if (!eng.SyntaxCheckMode)  // exclude from syntax check mode
                    {
                        string strEvalParam1 = "";
                        eng.Evaluate(listParams[0], ref strEvalParam1);
                        eng.Program.ScriptLists.ListClear(strEvalParam1);
                    }

                    // The result is an empty string in both modes; the store call above returns
                    // nothing.
                    oResult = "";
                    bResult = true;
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

            return bResult;
        }

        //********************************************************************************
        /// <summary>Function ListCount()</summary>
        /// <param name="eng">DRAVEVEX script engine</param>
        /// <param name="strExpression">Script string expression</param>
        /// <param name="listParams">List of parameters</param>
        /// <param name="oResult">Evaluation result</param>
        /// <returns>true</returns>
        //********************************************************************************
        public bool FunctionListCount(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                // Exactly one argument, the list name.
                if (listParams.Count == 1)
                {
                    // Preset before the syntax-check branch, so syntax check mode, which skips the
                    // lookup, returns an empty string rather than the caller's prior value.
                    oResult = "";

                    if (!eng.SyntaxCheckMode)  // exclude from syntax check mode
                    {
                        string strEvalParam1 = "";
                        eng.Evaluate(listParams[0], ref strEvalParam1);
                        int nCount = eng.Program.ScriptLists.ListCount(strEvalParam1);
                        // The count comes back as a decimal integer string.
                        oResult = nCount.ToString();
                    }

                    bResult = true;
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

            return bResult;
        }

        //********************************************************************************
        /// <summary>Function ListLookup()</summary>
        /// <param name="eng">DRAVEVEX script engine</param>
        /// <param name="strExpression">Script string expression</param>
        /// <param name="listParams">List of parameters</param>
        /// <param name="oResult">Evaluation result</param>
        /// <returns>true</returns>
        //********************************************************************************
        public bool FunctionListLookup(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                // Exactly two arguments, both passed to the list store as evaluated strings.
                if (listParams.Count == 2)
                {
                    // Preset so syntax check mode yields an empty string.
                    oResult = "";

                    if (!eng.SyntaxCheckMode)  // exclude from syntax check mode
                    {
                        string strEvalParam1 = "";
                        string strEvalParam2 = "";

                        eng.Evaluate(listParams[0], ref strEvalParam1);
                        eng.Evaluate(listParams[1], ref strEvalParam2);

                        // The list store's return value becomes the result unchanged.
                        oResult = eng.Program.ScriptLists.ListLookup(strEvalParam1, strEvalParam2);
                    }

                    bResult = true;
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

            return bResult;
        }

        //********************************************************************************
        /// <summary>Function ListGetKeyAt()</summary>
        /// <param name="eng">DRAVEVEX script engine</param>
        /// <param name="strExpression">Script string expression</param>
        /// <param name="listParams">List of parameters</param>
        /// <param name="oResult">Evaluation result</param>
        /// <returns>true</returns>
        //********************************************************************************
        public bool FunctionListGetKeyAt(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                // Exactly two arguments.
                if (listParams.Count == 2)
                {
                    oResult = "";

                    if (!eng.SyntaxCheckMode)  // exclude from syntax check mode
                    {
                        string strEvalParam1 = "";
                        string strEvalParam2 = "";

                        eng.Evaluate(listParams[0], ref strEvalParam1);
                        eng.Evaluate(listParams[1], ref strEvalParam2);

                        // The position argument is passed as the evaluated string with no SafeInt
                        // conversion, unlike the row index in FunctionTableCopyRow; the store's
                        // return value becomes the result.
                        oResult = eng.Program.ScriptLists.ListGetKeyAt(strEvalParam1, strEvalParam2);
                    }

                    bResult = true;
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

            return bResult;
        }

        //********************************************************************************
        /// <summary>Function TableClone()</summary>
        /// <param name="eng">DRAVEVEX script engine</param>
        /// <param name="strExpression">Script string expression</param>
        /// <param name="listParams">List of parameters</param>
        /// <param name="oResult">Evaluation result</param>
        /// <returns>true</returns>
        //********************************************************************************
        public bool FunctionTableClone(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                // Exactly two arguments, passed as evaluated strings to the program's table store.
                if (listParams.Count == 2)
                {
                    // The clone produces no value here, so the result is an empty string in both
                    // modes.
                    oResult = "";

                    if (!eng.SyntaxCheckMode)  // exclude from syntax check mode
                    {
                        string strEvalParam1 = "";
                        string strEvalParam2 = "";

                        eng.Evaluate(listParams[0], ref strEvalParam1);
                        eng.Evaluate(listParams[1], ref strEvalParam2);

                        eng.Program.ScriptTables.TableClone(strEvalParam1, strEvalParam2);
                    }

                    bResult = true;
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

            return bResult;
        }

        //********************************************************************************
        /// <summary>Function TableCopyRow()</summary>
        /// <param name="eng">DRAVEVEX script engine</param>
        /// <param name="strExpression">Script string expression</param>
        /// <param name="listParams">List of parameters</param>
        /// <param name="oResult">Evaluation result</param>
        /// <returns>true</returns>
        //********************************************************************************
        public bool FunctionTableCopyRow(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                // Exactly three arguments.
                if (listParams.Count == 3)
                {
                    oResult = "";

                    if (!eng.SyntaxCheckMode)  // exclude from syntax check mode
                    {
                        string strEvalParam1 = "";
                        string strEvalParam2 = "";
                        string strEvalParam3 = "";

                        eng.Evaluate(listParams[0], ref strEvalParam1);
                        eng.Evaluate(listParams[1], ref strEvalParam2);
                        eng.Evaluate(listParams[2], ref strEvalParam3);

                        // Only the middle argument is converted to int with SafeInt; the first and
                        // third go to the table store as strings.
                        eng.Program.ScriptTables.TableCopyRow(strEvalParam1, GlobalHelpers.SafeInt(strEvalParam2), strEvalParam3);
                    }

                    bResult = true;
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

            return bResult;
        }

        //********************************************************************************
        /// <summary>Function TableCreate()</summary>
        /// <param name="eng">DRAVEVEX script engine</param>
        /// <param name="strExpression">Script string expression</param>
        /// <param name="listParams">List of parameters</param>
        /// <param name="oResult">Evaluation result</param>
        /// <returns>true</returns>
        //********************************************************************************
        public bool FunctionTableCreate(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                // Exactly one argument, the table name.
                if (listParams.Count == 1)
                {
                    oResult = "";

                    if (!eng.SyntaxCheckMode)  // exclude from syntax check mode
                    {
                        string strEvalParam1 = "";
                        eng.Evaluate(listParams[0], ref strEvalParam1);
                        // Creation returns nothing here; the result stays the preset empty string.
                        eng.Program.ScriptTables.TableCreate(strEvalParam1);
                    }

                    bResult = true;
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

            return bResult;
        }

        //********************************************************************************
        /// <summary>Function TableAddField()</summary>
        /// <param name="eng">DRAVEVEX script engine</param>
        /// <param name="strExpression">Script string expression</param>
        /// <param name="listParams">List of parameters</param>
        /// <param name="oResult">Evaluation result</param>
        /// <returns>true</returns>
        //********************************************************************************
        public bool FunctionTableAddField(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                // Exactly two arguments, both passed as strings.
                if (listParams.Count == 2)
                {
                    oResult = "";

                    if (!eng.SyntaxCheckMode)  // exclude from syntax check mode
                    {
                        string strEvalParam1 = "";
                        string strEvalParam2 = "";

                        eng.Evaluate(listParams[0], ref strEvalParam1);
                        eng.Evaluate(listParams[1], ref strEvalParam2);

                        // Adds through the program's table store; the result stays empty.
                        eng.Program.ScriptTables.TableAddField(strEvalParam1, strEvalParam2);
                    }

                    bResult = true;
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

            return bResult;
        }

        //********************************************************************************
        /// <summary>Function TableAddRow()</summary>
        /// <param name="eng">DRAVEVEX script engine</param>
        /// <param name="strExpression">Script string expression</param>
        /// <param name="listParams">List of parameters</param>
        /// <param name="oResult">Evaluation result</param>
        /// <returns>true</returns>
        //********************************************************************************
        public bool FunctionTableAddRow(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                // Exactly one argument, the table name.
                if (listParams.Count == 1)
                {
                    // Preset so syntax check mode, which adds no row, returns an empty string.
                    oResult = "";

                    if (!eng.SyntaxCheckMode)  // exclude from syntax check mode
                    {
                        string strEvalParam1 = "";
                        eng.Evaluate(listParams[0], ref strEvalParam1);
                        int nRow = eng.Program.ScriptTables.TableAddRow(strEvalParam1);
                        // The int returned by the table store for the new row becomes the result
                        // text.
                        oResult = nRow.ToString();
                    }

                    bResult = true;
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

            return bResult;
        }

        //********************************************************************************
        /// <summary>Function TableFindRow()</summary>
        /// <param name="eng">DRAVEVEX script engine</param>
        /// <param name="strExpression">Script string expression</param>
        /// <param name="listParams">List of parameters</param>
        /// <param name="oResult">Evaluation result</param>
        /// <returns>true</returns>
        //********************************************************************************
        public bool FunctionTableFindRow(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                // Exactly three arguments, all passed as evaluated strings.
                if (listParams.Count == 3)
                {
                    // Preset so syntax check mode returns an empty string.
                    oResult = "";

                    if (!eng.SyntaxCheckMode)  // exclude from syntax check mode
                    {
                        string strEvalParam1 = "";
                        string strEvalParam2 = "";
                        string strEvalParam3 = "";

                        eng.Evaluate(listParams[0], ref strEvalParam1);
                        eng.Evaluate(listParams[1], ref strEvalParam2);
                        eng.Evaluate(listParams[2], ref strEvalParam3);

                        int nRow = eng.Program.ScriptTables.TableFindRow(strEvalParam1, strEvalParam2, strEvalParam3);
                        // The int returned by the table store becomes the result text.
                        oResult = nRow.ToString();
                    }

                    bResult = true;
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

            return bResult;
        }

        //********************************************************************************
        /// <summary>Function TableSetField()</summary>
        /// <param name="eng">DRAVEVEX script engine</param>
        /// <param name="strExpression">Script string expression</param>
        /// <param name="listParams">List of parameters</param>
        /// <param name="oResult">Evaluation result</param>
        /// <returns>true</returns>
        //********************************************************************************
        public bool FunctionTableSetField(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                // Exactly four arguments, evaluated in order and passed as strings with no numeric
                // conversion.
                if (listParams.Count == 4)
                {
                    // Setting a field yields no value, so the result is an empty string in both
                    // modes.
                    oResult = "";

                    if (!eng.SyntaxCheckMode)  // exclude from syntax check mode
                    {
                        string strEvalParam1 = "";
                        string strEvalParam2 = "";
                        string strEvalParam3 = "";
                        string strEvalParam4 = "";

                        eng.Evaluate(listParams[0], ref strEvalParam1);
                        eng.Evaluate(listParams[1], ref strEvalParam2);
                        eng.Evaluate(listParams[2], ref strEvalParam3);
                        eng.Evaluate(listParams[3], ref strEvalParam4);

                        eng.Program.ScriptTables.TableSetField(strEvalParam1, strEvalParam2, strEvalParam3, strEvalParam4);
                    }

                    bResult = true;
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

            return bResult;
        }

        //********************************************************************************
        /// <summary>Function TableGetField()</summary>
        /// <param name="eng">DRAVEVEX script engine</param>
        /// <param name="strExpression">Script string expression</param>
        /// <param name="listParams">List of parameters</param>
        /// <param name="oResult">Evaluation result</param>
        /// <returns>true</returns>
        //********************************************************************************
        public bool FunctionTableGetField(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                // Exactly three arguments, all passed as strings.
                if (listParams.Count == 3)
                {
                    oResult = "";

                    if (!eng.SyntaxCheckMode)  // exclude from syntax check mode
                    {
                        string strEvalParam1 = "";
                        string strEvalParam2 = "";
                        string strEvalParam3 = "";

                        eng.Evaluate(listParams[0], ref strEvalParam1);
                        eng.Evaluate(listParams[1], ref strEvalParam2);
                        eng.Evaluate(listParams[2], ref strEvalParam3);

                        // The value from the table store becomes the result; syntax check mode
                        // keeps the preset empty string.
                        oResult = eng.Program.ScriptTables.TableGetField(strEvalParam1, strEvalParam2, strEvalParam3);
                    }

                    bResult = true;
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

            return bResult;
        }

        //********************************************************************************
        /// <summary>Function TableRowToList()</summary>
        /// <param name="eng">DRAVEVEX script engine</param>
        /// <param name="strExpression">Script string expression</param>
        /// <param name="listParams">List of parameters</param>
        /// <param name="oResult">Evaluation result</param>
        /// <returns>true</returns>
        //********************************************************************************
        public bool FunctionTableRowToList(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                // Exactly three arguments.
                if (listParams.Count == 3)
                {
                    oResult = "";

                    if (!eng.SyntaxCheckMode)  // exclude from syntax check mode
                    {
                        string strEvalParam1 = "";
                        string strEvalParam2 = "";
                        string strEvalParam3 = "";

                        eng.Evaluate(listParams[0], ref strEvalParam1);
                        eng.Evaluate(listParams[1], ref strEvalParam2);
                        eng.Evaluate(listParams[2], ref strEvalParam3);

                        // The program's list store is passed to the table store together with the
                        // three strings, which gives the table store access to the lists; this
                        // function returns only the empty string.
                        eng.Program.ScriptTables.TableRowToList(strEvalParam1, strEvalParam2, strEvalParam3, eng.Program.ScriptLists);
                    }

                    bResult = true;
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

            return bResult;
        }

        //********************************************************************************
        /// <summary>Function TableDelete()</summary>
        /// <param name="eng">DRAVEVEX script engine</param>
        /// <param name="strExpression">Script string expression</param>
        /// <param name="listParams">List of parameters</param>
        /// <param name="oResult">Evaluation result</param>
        /// <returns>true</returns>
        //********************************************************************************
        public bool FunctionTableDelete(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                // Exactly one argument, the table name.
                if (listParams.Count == 1)
                {
                    oResult = "";

                    if (!eng.SyntaxCheckMode)  // exclude from syntax check mode
                    {
                        string strEvalParam1 = "";
                        eng.Evaluate(listParams[0], ref strEvalParam1);
                        // Nothing is returned by the delete; the result stays the preset empty
                        // string.
                        eng.Program.ScriptTables.TableDelete(strEvalParam1);
                    }

                    bResult = true;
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

            return bResult;
        }

        //********************************************************************************
        /// <summary>Function TableRemoveRow()</summary>
        /// <param name="eng">DRAVEVEX script engine</param>
        /// <param name="strExpression">Script string expression</param>
        /// <param name="listParams">List of parameters</param>
        /// <param name="oResult">Evaluation result</param>
        /// <returns>true</returns>
        //********************************************************************************
        public bool FunctionTableRemoveRow(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                // Exactly two arguments.
                if (listParams.Count == 2)
                {
                    oResult = "";

                    if (!eng.SyntaxCheckMode)  // exclude from syntax check mode
                    {
                        string strEvalParam1 = "";
                        string strEvalParam2 = "";

                        eng.Evaluate(listParams[0], ref strEvalParam1);
                        eng.Evaluate(listParams[1], ref strEvalParam2);

                        // The row argument is passed as the evaluated string, not converted with
                        // SafeInt as in FunctionTableCopyRow.
                        eng.Program.ScriptTables.TableRemoveRow(strEvalParam1, strEvalParam2);
                    }

                    bResult = true;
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

            return bResult;
        }

        //********************************************************************************
        /// <summary>Function TableRemoveField()</summary>
        /// <param name="eng">DRAVEVEX script engine</param>
        /// <param name="strExpression">Script string expression</param>
        /// <param name="listParams">List of parameters</param>
        /// <param name="oResult">Evaluation result</param>
        /// <returns>true</returns>
        //********************************************************************************
        public bool FunctionTableRemoveField(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                // Exactly two arguments, both passed as strings.
                if (listParams.Count == 2)
                {
                    oResult = "";

                    if (!eng.SyntaxCheckMode)  // exclude from syntax check mode
                    {
                        string strEvalParam1 = "";
                        string strEvalParam2 = "";

                        eng.Evaluate(listParams[0], ref strEvalParam1);
                        eng.Evaluate(listParams[1], ref strEvalParam2);

                        // Removal yields no value; the result is empty in both modes.
                        eng.Program.ScriptTables.TableRemoveField(strEvalParam1, strEvalParam2);
                    }

                    bResult = true;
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

            return bResult;
        }

        //********************************************************************************
        /// <summary>Function TableRemoveAllRows()</summary>
        /// <param name="eng">DRAVEVEX script engine</param>
        /// <param name="strExpression">Script string expression</param>
        /// <param name="listParams">List of parameters</param>
        /// <param name="oResult">Evaluation result</param>
        /// <returns>true</returns>
        //********************************************************************************
        public bool FunctionTableRemoveAllRows(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                // Exactly one argument, the table name.
                if (listParams.Count == 1)
                {
                    oResult = "";

                    if (!eng.SyntaxCheckMode)  // exclude from syntax check mode
                    {
                        string strEvalParam1 = "";
                        eng.Evaluate(listParams[0], ref strEvalParam1);
                        // Clears rows through the program's table store; the result stays empty.
                        eng.Program.ScriptTables.TableRemoveAllRows(strEvalParam1);
                    }

                    bResult = true;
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

            return bResult;
        }

        //********************************************************************************
        /// <summary>Function TableRowCount()</summary>
        /// <param name="eng">DRAVEVEX script engine</param>
        /// <param name="strExpression">Script string expression</param>
        /// <param name="listParams">List of parameters</param>
        /// <param name="oResult">Evaluation result</param>
        /// <returns>true</returns>
        //********************************************************************************
        public bool FunctionTableRowCount(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                // Exactly one argument, the table name.
                if (listParams.Count == 1)
                {
                    // Preset so syntax check mode returns an empty string rather than a count.
                    oResult = "";

                    if (!eng.SyntaxCheckMode)  // exclude from syntax check mode
                    {
                        string strEvalParam1 = "";
                        eng.Evaluate(listParams[0], ref strEvalParam1);
                        int nRow = eng.Program.ScriptTables.TableRowCount(strEvalParam1);
                        // The row count comes back as a decimal integer string.
                        oResult = nRow.ToString();
                    }

                    bResult = true;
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

            return bResult;
        }

        //********************************************************************************
        /// <summary>Function StorageFreeSpace()</summary>
        /// <param name="eng">DRAVEVEX script engine</param>
        /// <param name="strExpression">Script string expression</param>
        /// <param name="listParams">List of parameters</param>
        /// <param name="oResult">Evaluation result</param>
        /// <returns>true</returns>
        //********************************************************************************
        public bool FunctionStorageFreeSpace(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            // There is no argument count check in this method: arguments are neither evaluated nor
            // reported as wrong, and the call returns true unless the hardware query throws.
            bool bResult = false;

            try
            {
                // In syntax check mode oResult is not assigned at all, so it keeps the caller's
                // value.
                if (!eng.SyntaxCheckMode)  // exclude from syntax check mode
                {
                    // The value from the hardware layer is turned into text with its ToString.
                    oResult = ITHardwareBase.GlobalHardware.StorageFreeSpace().ToString();
                }
                
                bResult = true;
            }
            catch (Exception exc)
            {
                eng.LogException(strExpression, exc);
            }

            return bResult;
        }

        //********************************************************************************
        /// <summary>Function StorageTotalSize()</summary>
        /// <param name="eng">DRAVEVEX script engine</param>
        /// <param name="strExpression">Script string expression</param>
        /// <param name="listParams">List of parameters</param>
        /// <param name="oResult">Evaluation result</param>
        /// <returns>true</returns>
        //********************************************************************************
        public bool FunctionStorageTotalSize(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            // Like FunctionStorageFreeSpace, arguments are ignored and not counted, and the call
            // succeeds unless the query throws.
            bool bResult = false;

            try
            {
                // Syntax check mode leaves oResult unassigned.
                if (!eng.SyntaxCheckMode)  // exclude from syntax check mode
                {
                    oResult = ITHardwareBase.GlobalHardware.StorageTotalSize().ToString();
                }

                bResult = true;
            }
            catch (Exception exc)
            {
                eng.LogException(strExpression, exc);
            }

            return bResult;
        }

        //********************************************************************************
        /// <summary>Function RAMFreeSpace()</summary>
        /// <param name="eng">DRAVEVEX script engine</param>
        /// <param name="strExpression">Script string expression</param>
        /// <param name="listParams">List of parameters</param>
        /// <param name="oResult">Evaluation result</param>
        /// <returns>true</returns>
        //********************************************************************************
        public bool FunctionRAMFreeSpace(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            // Arguments are ignored and not counted; only an exception makes this return false.
            bool bResult = false;

            try
            {
                // Syntax check mode leaves oResult unassigned.
                if (!eng.SyntaxCheckMode)  // exclude from syntax check mode
                {
                    oResult = ITHardwareBase.GlobalHardware.RAMFreeSpace().ToString();
                }

                bResult = true;
            }
            catch (Exception exc)
            {
                eng.LogException(strExpression, exc);
            }

            return bResult;
        }

        //********************************************************************************
        /// <summary>Function RAMTotalSize()</summary>
        /// <param name="eng">DRAVEVEX script engine</param>
        /// <param name="strExpression">Script string expression</param>
        /// <param name="listParams">List of parameters</param>
        /// <param name="oResult">Evaluation result</param>
        /// <returns>true</returns>
        //********************************************************************************
        public bool FunctionRAMTotalSize(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            // Arguments are ignored and not counted; only an exception makes this return false.
            bool bResult = false;

            try
            {
                // Syntax check mode leaves oResult unassigned.
                if (!eng.SyntaxCheckMode)  // exclude from syntax check mode
                {
                    oResult = ITHardwareBase.GlobalHardware.RAMTotalSize().ToString();
                }

                bResult = true;
            }
            catch (Exception exc)
            {
                eng.LogException(strExpression, exc);
            }

            return bResult;
        }

        //********************************************************************************
        /// <summary>Function OpenURLInBrowser()</summary>
        /// <param name="eng">DRAVEVEX script engine</param>
        /// <param name="strExpression">Script string expression</param>
        /// <param name="listParams">List of parameters</param>
        /// <param name="oResult">Evaluation result</param>
        /// <returns>true</returns>
        //********************************************************************************
        public bool FunctionOpenURLInBrowser(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;
            // Assigned before the try, so every exit, including the wrong-count and exception
            // paths, leaves an empty result, unlike most functions here, which leave oResult
            // untouched on failure.
            oResult = "";

            try
            {
                // At least one argument, the address; an optional second selects form clearing,
                // and anything after the second is ignored.
                if (listParams.Count >= 1)
                {
                    oResult = "";

                    if (!eng.SyntaxCheckMode)  // exclude from syntax check mode
                    {
                        string strEvalParam1 = "";
                        eng.Evaluate(listParams[0], ref strEvalParam1);

                        bool bClearForm = false;
                        if (listParams.Count > 1)
                        {
                            string strEvalParam2 = "";
                            eng.Evaluate(listParams[1], ref strEvalParam2);
                            // The second argument is read as an integer flag.
                            int nClearForm = GlobalHelpers.SafeInt(strEvalParam2);
                            // Only an exact 1 turns form clearing on; 0 or 2 leave it off.
                            if (nClearForm == 1)
                                bClearForm = true;
                        }

                        // The evaluated address text and the flag are handed to the hardware
                        // layer; the result stays the empty string.
                        ITHardwareBase.GlobalHardware.OpenURLInBrowser(strEvalParam1, bClearForm);
                    }

                    bResult = true;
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

            return bResult;
        }

        //********************************************************************************
        /// <summary>Function OpenMapToAddress()</summary>
        /// <param name="eng">DRAVEVEX script engine</param>
        /// <param name="strExpression">Script string expression</param>
        /// <param name="listParams">List of parameters</param>
        /// <param name="oResult">Evaluation result</param>
        /// <returns>true</returns>
        //********************************************************************************
        public bool FunctionOpenMapToAddress(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;
            // Preset before the try so the wrong-count and exception paths also leave an empty
            // result.
            oResult = "";

            try
            {
                // Exactly one argument, the address text.
                if (listParams.Count == 1)
                {
                    oResult = "";

                    if (!eng.SyntaxCheckMode)  // exclude from syntax check mode
                    {
                        string strEvalParam1 = "";
                        eng.Evaluate(listParams[0], ref strEvalParam1);
                        // The evaluated text goes to the hardware layer unchanged; no value is
                        // returned to the script.
                        ITHardwareBase.GlobalHardware.OpenMapToAddress(strEvalParam1);
                    }

                    bResult = true;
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

            return bResult;
        }

        //********************************************************************************
        /// <summary>Function VoiceCall()</summary>
        /// <param name="eng">DRAVEVEX script engine</param>
        /// <param name="strExpression">Script string expression</param>
        /// <param name="listParams">List of parameters</param>
        /// <param name="oResult">Evaluation result</param>
        /// <returns>true</returns>
        //********************************************************************************
        public bool FunctionVoiceCall(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;
            // Preset before the try so failure paths also leave an empty result.
            oResult = "";

            try
            {
                // Exactly one argument, the number to call.
                if (listParams.Count == 1)
                {
                    oResult = "";

                    if (!eng.SyntaxCheckMode)  // exclude from syntax check mode
                    {
                        string strEvalParam1 = "";
                        eng.Evaluate(listParams[0], ref strEvalParam1);
                        // The evaluated string is passed through unchanged; the result stays
                        // empty.
                        ITHardwareBase.GlobalHardware.VoiceCall(strEvalParam1);
                    }

                    bResult = true;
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

            return bResult;
        }

        //********************************************************************************
        /// <summary>Function SendEmailDefault()</summary>
        /// <param name="eng">DRAVEVEX script engine</param>
        /// <param name="strExpression">Script string expression</param>
        /// <param name="listParams">List of parameters</param>
        /// <param name="oResult">Evaluation result</param>
        /// <returns>true</returns>
        //********************************************************************************
        public bool FunctionSendEmailDefault(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;
            // Preset before the try so a wrong count or an exception leaves an empty result rather
            // than "0".
            oResult = "";

            try
            {
                // At least four arguments; a fifth is optional, and any beyond the fifth are
                // ignored without evaluation.
                if (listParams.Count >= 4)
                {
                    oResult = "";

                    if (!eng.SyntaxCheckMode)  // exclude from syntax check mode
                    {
                        string strEvalParam1 = "";
                        string strEvalParam2 = "";
                        string strEvalParam3 = "";
                        string strEvalParam4 = "";
                        string strEvalParam5 = "";

                        eng.Evaluate(listParams[0], ref strEvalParam1);
                        eng.Evaluate(listParams[1], ref strEvalParam2);
                        eng.Evaluate(listParams[2], ref strEvalParam3);
                        eng.Evaluate(listParams[3], ref strEvalParam4);

                        // Without a fifth argument strEvalParam5 keeps its initial empty string,
                        // and that is what the hardware layer receives.
                        if (listParams.Count > 4)
                            eng.Evaluate(listParams[4], ref strEvalParam5);

                        // The five strings are passed positionally after eng.Program, in the order
                        // they appear in the script call.
                        bool bSent = ITHardwareBase.GlobalHardware.SendEmailDefault
                        (
                            eng.Program,
                            strEvalParam1,
                            strEvalParam2,
                            strEvalParam3,
                            strEvalParam4,
                            strEvalParam5
                        );

                        // The send outcome is reported to the script as "1" or "0"; syntax check
                        // mode skips the send and leaves the preset empty string.
                        oResult = bSent ? "1" : "0";
                    }

                    bResult = true;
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

            return bResult;
        }

    } //class DispatchFunctions
} //namespace TalnoVik
