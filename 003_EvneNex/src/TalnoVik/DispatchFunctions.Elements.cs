/*
 * Implements the script functions the expression engine calls for date and time values, the device
 * clock and last keypress, packing RGB colours, and reading or changing named elements of the
 * program's prompts. Every handler has the same signature: it takes the engine, the raw expression
 * text used for error reporting, the unevaluated parameter strings and a by-ref result, and it
 * returns true on success. Handlers evaluate their own parameters to strings through the engine.
 * In syntax-check mode they skip evaluation and side effects and succeed once any parameter-count
 * check passes. Element handlers find elements by name through GetElementFromPromptElementName,
 * and failures are reported through the engine's error codes, warnings or exception log rather
 * than thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NorsaTec;
using System.Globalization;
using static TalnoVik.TalnoVik;

namespace TalnoVik
{
    partial class DispatchFunctions
    {
        /// <summary>
        /// Returns the month number (1–12) as an unpadded string, e.g. "3" for March. The month
        /// comes from the optional single date argument or, when there is none, from the current
        /// local time. Zero or one parameter is accepted.
        /// </summary>
        public bool FunctionMonth(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRet = false;
            try
            {
                if (listParams.Count() <= 1)
                {
                    if (eng.SyntaxCheckMode == false)
                    {
                        // dt starts as local now, so a call with no argument reports the current
                        // value. With an argument, ParseDateTime receives dt by reference and is
                        // the only step that can replace it.
                        DateTime dt = DateTime.Now;
                        if (listParams.Count() > 0)
                        {
                            string sVal = "";
                            // Parameters arrive as unevaluated expression text, and Evaluate
                            // reduces the text to its string value before it is parsed as a date.
                            eng.Evaluate(listParams[0], ref sVal);
                            GlobalHelpers.ParseDateTime(sVal, ref dt);
                        }
                        oResult = dt.Month.ToString();
                    }
                    // In syntax-check mode nothing is evaluated and oResult keeps whatever the
                    // caller passed in, but the call still counts as valid.
                    bRet = true;
                }
                else
                {
                    // Two or more parameters reach this branch, so bRet stays false and the engine
                    // records WrongNumberOfParameters against the expression.
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception e)
            {
                // Any exception, for example from evaluation or parsing, is logged against the
                // expression, and the method returns false instead of propagating it.
                eng.LogException(strExpression, e);
            }
            return bRet;
        }

        /// <summary>
        /// Returns a month name. The first parameter is required and selects the name form. The
        /// optional second parameter is a date whose month is used, defaulting to the current local
        /// month. Parameters after the second are ignored.
        /// </summary>
        public bool FunctionMonthName(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRet = false;
            try
            {
                if (listParams.Count() >= 1)
                {
                    if (eng.SyntaxCheckMode == false)
                    {
                        DateTime dt = DateTime.Now;
                        string sForm = "";
                        eng.Evaluate(listParams[0], ref sForm);

                        // Because the form comes first, the date here is listParams[1], not
                        // listParams[0] as in Month, Second or Year.
                        if (listParams.Count() > 1)
                        {
                            string sVal = "";
                            eng.Evaluate(listParams[1], ref sVal);
                            GlobalHelpers.ParseDateTime(sVal, ref dt);
                        }
                        // The form text goes through SafeInt, and any result outside 1–3, such as
                        // 0 or 7, is forced to 1, which selects the long names.
                        int iForm = GlobalHelpers.SafeInt(sForm);
                        if ((iForm < 1) || (iForm > 3))
                        {
                            iForm = 1;
                        }
                        int iMonth = dt.Month;
                        if (iMonth > 12 || iMonth < 1)
                            iMonth = 1;
                        // Form 2 selects the three-letter table. Forms 1 and 3 both read the
                        // long-name table, through case 1 and default. Both tables are indexed
                        // directly with the 1-based month, so month 3 reads entry [3].
                        switch (iForm)
                        {
                            case 1:
                                oResult = saMonthNamesLong[iMonth];
                                break;
                            case 2:
                                oResult = saMonthNamesThree[iMonth];
                                break;
                            default:
                                oResult = saMonthNamesLong[iMonth];
                                break;
                        }
                    }
                    bRet = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }
            return bRet;
        }

        /// <summary>
        /// Returns the local date and time as "MM/dd/yyyy HH:mm:ss", with zero-padded two-digit
        /// fields and a 24-hour clock. For example, 2:05:09 in the afternoon appears as "14:05:09"
        /// after the date. An optional single date argument replaces the current time.
        /// </summary>
        public bool FunctionNow(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRet = false;
            try
            {
                if (listParams.Count<string>() <= 1)
                {
                    if (eng.SyntaxCheckMode == false)
                    {
                        DateTime dt = DateTime.Now;
                        if (listParams.Count() > 0)
                        {
                            string sVal = "";
                            eng.Evaluate(listParams[0], ref sVal);
                            GlobalHelpers.ParseDateTime(sVal, ref dt);
                        }
                        // A fixed en-US CultureInfo makes the '/' separator and field layout
                        // independent of the machine's current culture.
                        oResult = dt.ToString("MM/dd/yyyy HH:mm:ss",new CultureInfo("en-US"));
                    }
                    bRet = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }
            return bRet;
        }

        /// <summary>
        /// Returns the current UTC time in the same "MM/dd/yyyy HH:mm:ss" en-US format as Now. It
        /// has no parameter-count check and ignores any parameters, so it never sets
        /// WrongNumberOfParameters.
        /// </summary>
        public bool FunctionUTCNow(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRet = false;
            try
            {
                if (eng.SyntaxCheckMode == false)
                {
                    DateTime dt = DateTime.UtcNow;
                    oResult = dt.ToString("MM/dd/yyyy HH:mm:ss", new CultureInfo("en-US"));
                }
                bRet = true;
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }
            return bRet;
        }

        /// <summary>
        /// Returns the seconds component, 0–59, as an unpadded string ("7", not "07"), taken from
        /// the optional date argument or the current local time.
        /// </summary>
        public bool FunctionSecond(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRet = false;
            try
            {
                if (listParams.Count() <= 1)
                {
                    if (eng.SyntaxCheckMode == false)
                    {
                        DateTime dt = DateTime.Now;
                        if (listParams.Count() > 0)
                        {
                            string sVal = "";
                            eng.Evaluate(listParams[0], ref sVal);
                            GlobalHelpers.ParseDateTime(sVal, ref dt);
                        }
                        oResult = dt.Second.ToString();
                    }
                    bRet = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }
            return bRet;
        }

        /// <summary>
        /// Returns only the time of day as zero-padded 24-hour "HH:mm:ss", e.g. "09:30:00", and
        /// drops the date part. It uses the optional date argument or the current local time.
        /// </summary>
        public bool FunctionTime(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRet = false;
            try
            {
                if (listParams.Count() <= 1)
                {
                    if (eng.SyntaxCheckMode == false)
                    {
                        DateTime dt = DateTime.Now;
                        if (listParams.Count() > 0)
                        {
                            string sVal = "";
                            eng.Evaluate(listParams[0], ref sVal);
                            GlobalHelpers.ParseDateTime(sVal, ref dt);
                        }
                        oResult = dt.ToString("HH:mm:ss",new CultureInfo("en-US"));
                    }
                    bRet = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }
            return bRet;
        }

        /// <summary>
        /// Returns the year number as a string from the optional date argument or the current local
        /// time, following the same zero-or-one parameter rule as Month and Second.
        /// </summary>
        public bool FunctionYear(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRet = false;
            try
            {
                if (listParams.Count() <= 1)
                {
                    if (eng.SyntaxCheckMode == false)
                    {
                        DateTime dt = DateTime.Now;
                        if (listParams.Count() > 0)
                        {
                            string sVal = "";
                            eng.Evaluate(listParams[0], ref sVal);
                            GlobalHelpers.ParseDateTime(sVal, ref dt);
                        }
                        oResult = dt.Year.ToString();
                    }
                    bRet = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }
            return bRet;
        }

        /// <summary>
        /// Sets the device clock through the global hardware object to the parsed date argument.
        /// With no argument dt stays at local now, so the clock is written with the current time.
        /// The result is an empty string. In syntax-check mode the hardware is not touched.
        /// </summary>
        public bool FunctionSetClock(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRet = false;
            try
            {
                if (listParams.Count() <= 1)
                {
                    if (eng.SyntaxCheckMode == false)
                    {
                        DateTime dt = DateTime.Now;
                        if (listParams.Count() > 0)
                        {
                            string sVal = "";
                            eng.Evaluate(listParams[0], ref sVal);
                            GlobalHelpers.ParseDateTime(sVal, ref dt);
                        }
                        // This is the function's only side effect and happens after parsing. An
                        // exception thrown by the hardware call is logged, and the method returns
                        // false.
                        NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.SetClock(dt);
                        oResult = "";
                    }
                    bRet = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }
            return bRet;
        }

        /// <summary>
        /// Resolves a name to an element by searching in this order: the engine's current prompt;
        /// its parent, when the current prompt's SubPrompt design value is set and a parent exists;
        /// every entry of the program's prompt list; then every entry of its sub-prompt list. The
        /// first match wins, so a name present in several prompts resolves to the earliest one in
        /// that order. When the current prompt is not a multi-prompt, nothing is searched and null
        /// is returned.
        /// </summary>
        EvneNex.Elements.ITElement GetElementFromPromptElementName(TalnoVik eng, string strPromptElementName)
        {
            EvneNex.Elements.ITElement element = null;
            EvneNex.Prompts.ITMultiPrompt p = eng.Prompt as EvneNex.Prompts.ITMultiPrompt;
            if (p != null)
            {
                element = p.GetElementByName(strPromptElementName);
                // The parent is tried only when the name was not found in the current prompt,
                // SubPrompt.DesignValue is true and ParentPromptIfSubprompt is set.
                if ((element == null) && p.SubPrompt.DesignValue && p.ParentPromptIfSubprompt != null)
                {
                    EvneNex.Prompts.ITMultiPrompt temp = p.ParentPromptIfSubprompt as EvneNex.Prompts.ITMultiPrompt;
                    element = temp.GetElementByName(strPromptElementName);
                }
                if (element == null)
                {
                    // This loop and the next reuse p, so afterwards p no longer refers to the
                    // current prompt. List entries that are not multi-prompts are skipped.
                    foreach (EvneNex.Prompts.ITPrompt pr in eng.Program.listPrompts)
                    {
                        p = pr as EvneNex.Prompts.ITMultiPrompt;
                        if (p != null)
                        {
                            element = p.GetElementByName(strPromptElementName);
                            if (element != null)
                                break;
                        }
                    }
                }
                if (element == null)
                {
                    // Sub-prompts are searched last, and only when no entry of the main prompt
                    // list held the name.
                    foreach (EvneNex.Prompts.ITPrompt pr in eng.Program.listSubPrompts)
                    {
                        p = pr as EvneNex.Prompts.ITMultiPrompt;
                        if (p != null)
                        {
                            element = p.GetElementByName(strPromptElementName);
                            if (element != null)
                                break;
                        }
                    }
                }
            }
            return element;
        }

        /// <summary>
        /// Enables the element named by the first parameter. Extra parameters are ignored, and an
        /// unknown name is passed over while still returning true. oResult is never assigned, so
        /// the caller's prior value remains.
        /// </summary>
        public bool FunctionEnable(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRet = false;
            try
            {
                if (listParams.Count > 0)
                {
                    if (eng.SyntaxCheckMode == false)
                    {
                        string strPromptElementName = "";
                        eng.Evaluate(listParams[0], ref strPromptElementName);
                        EvneNex.Elements.ITElement element = GetElementFromPromptElementName(eng, strPromptElementName);
                        if (element != null)
                        {
                            element.ElementEnable(true);
                        }
                    }
                    bRet = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }
            return bRet;
        }

        /// <summary>
        /// Works like Enable but calls ElementEnable(false). The same lookup, parameter and
        /// unknown-name rules apply, and oResult is left untouched.
        /// </summary>
        public bool FunctionDisable(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRet = false;
            try
            {
                if (listParams.Count > 0)
                {
                    if (eng.SyntaxCheckMode == false)
                    {
                        string strPromptElementName = "";
                        eng.Evaluate(listParams[0], ref strPromptElementName);
                        EvneNex.Elements.ITElement element = GetElementFromPromptElementName(eng, strPromptElementName);
                        if (element != null)
                        {
                            element.ElementEnable(false);
                        }
                    }
                    bRet = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }
            return bRet;
        }

        /// <summary>
        /// Reports whether the named element is enabled as "1" or "0". Like Enable, it needs at
        /// least one parameter and uses only the first.
        /// </summary>
        public bool FunctionIsEnabled(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRet = false;
            try
            {
                if (listParams.Count > 0)
                {
                    if (eng.SyntaxCheckMode == false)
                    {
                        string strPromptElementName = "";
                        eng.Evaluate(listParams[0], ref strPromptElementName);
                        EvneNex.Elements.ITElement element = GetElementFromPromptElementName(eng, strPromptElementName);
                        if (element != null)
                        {
                            // The flag is inverted: ElementDisabled true gives "0" and false gives
                            // "1". The running value is read, not the design value. An unknown
                            // name leaves oResult as the caller passed it.
                            oResult = element.ElementDisabled.RunningValue ? "0" : "1";
                        }
                    }
                    bRet = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }
            return bRet;
        }

        /// <summary>
        /// Reports visibility as "1" when ElementHidden's running value is false and "0" when it is
        /// true. An unknown name leaves oResult unchanged.
        /// </summary>
        public bool FunctionIsVisible(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRet = false;
            try
            {
                if (listParams.Count > 0)
                {
                    if (eng.SyntaxCheckMode == false)
                    {
                        string strPromptElementName = "";
                        eng.Evaluate(listParams[0], ref strPromptElementName);
                        EvneNex.Elements.ITElement element = GetElementFromPromptElementName(eng, strPromptElementName);
                        if (element != null)
                        {
                            oResult = element.ElementHidden.RunningValue ? "0" : "1";
                        }
                    }
                    bRet = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }
            return bRet;
        }

        /// <summary>
        /// Shows the named element through ElementShow(true). One or more parameters are accepted,
        /// and only the first is used.
        /// </summary>
        public bool FunctionShow(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRet = false;
            try
            {
                if (listParams.Count > 0)
                {
                    if (eng.SyntaxCheckMode == false)
                    {
                        string strPromptElementName = "";
                        eng.Evaluate(listParams[0], ref strPromptElementName);
                        EvneNex.Elements.ITElement element = GetElementFromPromptElementName(eng, strPromptElementName);
                        if (element != null)
                        {
                            element.ElementShow(true);
                        }
                    }
                    bRet = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }
            return bRet;
        }

        /// <summary>
        /// Hides the named element through ElementShow(false), with the same lookup and parameter
        /// rules as Show.
        /// </summary>
        public bool FunctionHide(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRet = false;
            try
            {
                if (listParams.Count > 0)
                {
                    if (eng.SyntaxCheckMode == false)
                    {
                        string strPromptElementName = "";
                        eng.Evaluate(listParams[0], ref strPromptElementName);
                        EvneNex.Elements.ITElement element = GetElementFromPromptElementName(eng, strPromptElementName);
                        if (element != null)
                        {
                            element.ElementShow(false);
                        }
                    }
                    bRet = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }
            return bRet;
        }

        /// <summary>
        /// Returns the global hardware's last keypress converted with ToString. Like UTCNow, it
        /// accepts and ignores any parameters.
        /// </summary>
        public bool FunctionKeypress(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRet = false;
            try
            {
                if (eng.SyntaxCheckMode == false)
                {
                    string s=NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.LastKeypress.ToString();
                    oResult = s;
                }
                bRet = true;
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }
            return bRet;
        }

        /// <summary>
        /// Refreshes the named element. Unlike Enable or Show, it requires exactly one parameter.
        /// oResult is set to "" before the try block, so the result is empty on every path.
        /// </summary>
        public bool FunctionRefresh(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRet = false;
            oResult = "";
            try
            {
                if (listParams.Count == 1)
                {
                    if (eng.SyntaxCheckMode == false)
                    {
                        //Look for named element in the prompt
                        //If found, refresh it.
                        string strPromptElementName = "";
                        eng.Evaluate(listParams[0], ref strPromptElementName);
                        EvneNex.Elements.ITElement element = GetElementFromPromptElementName(eng, strPromptElementName);
                        if (element != null)
                        {
                            element.ElementRefresh();
                        }
                    }
                    bRet = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }
            return bRet;
        }

        /// <summary>
        /// Packs three colour components into one integer in the layout 0x00BBGGRR, with red in the
        /// low byte, green in the next and blue in the third. The value is returned as decimal
        /// text. At least three parameters are required, and later ones are ignored.
        /// </summary>
        public bool FunctionRGB(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRet = false;
            try
            {
                if (listParams.Count >= 3)
                {
                    if (eng.SyntaxCheckMode == false)
                    {
                        string sR = "";
                        string sG = "";
                        string sB = "";
                        eng.Evaluate(listParams[0], ref sR);
                        eng.Evaluate(listParams[1], ref sG);
                        eng.Evaluate(listParams[2], ref sB);
                        // Casting the signed SafeInt value to uint keeps its bit pattern, so a
                        // component of -1 becomes 0xFFFFFFFF, and the masks below reduce it to
                        // 255.
                        uint uiR = (uint)GlobalHelpers.SafeInt(sR);
                        uint uiG = (uint)GlobalHelpers.SafeInt(sG);
                        uint uiB = (uint)GlobalHelpers.SafeInt(sB);
                        // Each shifted component is masked to its own byte, so only its low eight
                        // bits survive; a red of 300 contributes 300 & 0xFF = 44. Example: R=255,
                        // G=128, B=0 gives 0 + (128<<8 = 32768) + 255 = 33023.
                        uint uiOut = (uiB <<16) & 0x00FF0000;
                        uiOut += (uiG <<8) &0x0000FF00;
                        uiOut += (uiR ) & 0x000000FF;
                        oResult = uiOut.ToString();
                    }
                    bRet = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }

            return bRet;
        }

        /// <summary>
        /// Clears either a single element or a whole prompt, depending on whether the evaluated
        /// name contains a '.'. Exactly one parameter is required, and the result is always "".
        /// </summary>
        public bool FunctionClear(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRet = false;
            oResult = "";
            try
            {
                if (listParams.Count == 1)
                {
                    if (eng.SyntaxCheckMode == false)
                    {
                        //Look for named element in the prompt
                        //If found, clear it; a plain prompt name clears the whole prompt.
                        string strPromptElementName = "";
                        eng.Evaluate(listParams[0], ref strPromptElementName);
                        string[] seps = { "." };
                        // Splitting on "." decides the case. "Main.Name" has two segments and
                        // targets an element, while "Main" has one and targets the prompt named
                        // Main. A name such as "A.B.C" also counts as an element name.
                        string[] uiSegs = strPromptElementName.Split(seps, StringSplitOptions.None);
                        if (uiSegs.Length > 1)
                        {
                            // The general search runs first. If it finds nothing, the prompt named
                            // by the first segment is looked up in the program's prompt list and
                            // asked for the full dotted name. This fallback still reaches the
                            // element when the current prompt is not a multi-prompt, because the
                            // general search then returns null without consulting the lists.
                            EvneNex.Elements.ITElement element = GetElementFromPromptElementName(eng, strPromptElementName);
                            if (element == null)
                            {
                                EvneNex.Prompts.ITMultiPrompt temp = eng.Program.listPrompts.FindPromptByName(uiSegs[0]) as EvneNex.Prompts.ITMultiPrompt;
                                if (temp != null)
                                    element = temp.GetElementByName(strPromptElementName);
                            }
                            if (element != null)
                                element.ElementClear();
                        }
                        else
                        {
                            // With no dot, the whole name is treated as a prompt name and that
                            // prompt's PromptClear runs. The sub-prompt list is not consulted, and
                            // a match that is not a multi-prompt is ignored.
                            EvneNex.Prompts.ITMultiPrompt temp = eng.Program.listPrompts.FindPromptByName(uiSegs[0]) as EvneNex.Prompts.ITMultiPrompt;
                            if (temp != null)
                                temp.PromptClear();
                        }
                    }
                    bRet = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }
            return bRet;
        }

        /// <summary>
        /// Returns the element's item count from ElementGetCount as text. Exactly one parameter is
        /// required. An unknown name yields "" because oResult is cleared before the try block.
        /// </summary>
        public bool FunctionGetCount(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRet = false;
            oResult = "";
            try
            {
                if (listParams.Count == 1)
                {
                    if (eng.SyntaxCheckMode == false)
                    {
                        string strPromptElementName = "";
                        eng.Evaluate(listParams[0], ref strPromptElementName);
                        EvneNex.Elements.ITElement element = GetElementFromPromptElementName(eng, strPromptElementName);
                        if (element != null)
                        {
                            int iCount = element.ElementGetCount();
                            oResult = iCount.ToString();
                        }
                    }
                    bRet = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }

            return bRet;
        }

        public bool FunctionGetIndex(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRet = false;
            oResult = "";
            try
            {
                if (listParams.Count == 1)
                {
                    if (eng.SyntaxCheckMode == false)
                    {
                        string strPromptElementName = "";
                        eng.Evaluate(listParams[0], ref strPromptElementName);
                        EvneNex.Elements.ITElement element = GetElementFromPromptElementName(eng, strPromptElementName);
                        if (element != null)
                        {
                            // Any index of zero or less is reported as -1, so 0, -1 and -5 all
                            // give "-1", while 3 gives "3".
                            int iIndex = element.ElementGetSelectedIndex();
                            if (iIndex <= 0)
                                iIndex = -1;
                            oResult = iIndex.ToString();
                        }
                    }
                    bRet = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }

            return bRet;
        }

        /// <summary>
        /// Sets the selected index of the named element from the second parameter, and exactly two
        /// parameters are required. The index only goes through SafeInt; any bounds handling is
        /// left to the element.
        /// </summary>
        public bool FunctionSetIndex(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRet = false;
            oResult = "";
            try
            {
                if (listParams.Count == 2)
                {
                    if (eng.SyntaxCheckMode == false)
                    {
                        string strPromptElementName = "";
                        string strIndex = "";
                        eng.Evaluate(listParams[0], ref strPromptElementName);
                        eng.Evaluate(listParams[1], ref strIndex);
                        EvneNex.Elements.ITElement element = GetElementFromPromptElementName(eng, strPromptElementName);
                        if (element != null)
                        {
                            int iIndex = GlobalHelpers.SafeInt(strIndex);
                            element.ElementSetSelectedIndex(iIndex);
                        }
                    }
                    bRet = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }

            return bRet;
        }

        /// <summary>
        /// Asks the named element for the index of the item whose data matches the second parameter
        /// and returns it as text. Zero or less becomes -1, as in GetIndex, and an unknown name
        /// yields "".
        /// </summary>
        public bool FunctionFindIndexByData(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRet = false;
            oResult = "";
            try
            {
                if (listParams.Count == 2)
                {
                    if (eng.SyntaxCheckMode == false)
                    {
                        string strPromptElementName = "";
                        string strData = "";
                        eng.Evaluate(listParams[0], ref strPromptElementName);
                        eng.Evaluate(listParams[1], ref strData);
                        EvneNex.Elements.ITElement element = GetElementFromPromptElementName(eng, strPromptElementName);
                        if (element != null)
                        {
                            int iIndex = element.ElementFindIndexByData(strData);
                            if (iIndex <= 0)
                                iIndex = -1;
                            oResult = iIndex.ToString();
                        }
                    }
                    bRet = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }

            return bRet;
        }

        public bool FunctionFindIndexByText(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRet = false;
            oResult = "";
            try
            {
                if (listParams.Count == 2)
                {
                    if (eng.SyntaxCheckMode == false)
                    {
                        string strPromptElementName = "";
                        string strData = "";
                        eng.Evaluate(listParams[0], ref strPromptElementName);
                        eng.Evaluate(listParams[1], ref strData);
                        EvneNex.Elements.ITElement element = GetElementFromPromptElementName(eng, strPromptElementName);
                        if (element != null)
                        {
                            // Unlike the data search, this call passes the evaluated element name
                            // to the element along with the text being sought.
                            int iIndex = element.ElementFindIndexByText(strPromptElementName, strData);
                            if (iIndex <= 0)
                                iIndex = -1;
                            oResult = iIndex.ToString();
                        }
                    }
                    bRet = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }

            return bRet;
        }

        /// <summary>
        /// Reads a named property of an element as text. Exactly two parameters are taken: the
        /// element name and the property name. An unknown element name leaves the result as "".
        /// </summary>
        public bool FunctionGetElementProperty(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRet = true;
            oResult = "";
            try
            {
                if (listParams.Count == 2)
                {
                    if (eng.SyntaxCheckMode == false)
                    {
                        string strPromptElementName = "";
                        string strProperty = "";
                        eng.Evaluate(listParams[0], ref strPromptElementName);
                        eng.Evaluate(listParams[1], ref strProperty);

                        EvneNex.Elements.ITElement element = GetElementFromPromptElementName(eng, strPromptElementName);
                        if (element != null)
                        {
                            string sReturn = "";
                            bool bSuccess = element.GetElementProperty(strPromptElementName, "", strProperty, ref sReturn);
                            oResult = sReturn;
                            // A missing property only adds a PropertyNotFound warning, not an
                            // error. Whatever the element wrote into sReturn, which starts as "",
                            // is still returned.
                            if (bSuccess == false)
                            {
                                eng.AddWarning(strExpression, WarnCodes.PropertyNotFound);
                            }
                        }
                    }
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }

            return bRet;
        }

        /// <summary>
        /// Returns the data stored for the item at the given index. Exactly two parameters are
        /// required, the index goes through SafeInt, and an unknown name leaves the result as "".
        /// </summary>
        public bool FunctionGetItemData(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRet = false;
            oResult = "";
            try
            {
                if (listParams.Count == 2)
                {
                    if (eng.SyntaxCheckMode == false)
                    {
                        string strPromptElementName = "";
                        string strIndex = "";
                        eng.Evaluate(listParams[0], ref strPromptElementName);
                        eng.Evaluate(listParams[1], ref strIndex);
                        EvneNex.Elements.ITElement element = GetElementFromPromptElementName(eng, strPromptElementName);
                        if (element != null)
                        {
                            // The converted index is handed to the element unchanged; this code
                            // does no range check.
                            int iIndex = GlobalHelpers.SafeInt(strIndex);
                            oResult = element.ElementGetItemData(iIndex);
                        }
                    }
                    bRet = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }
            return bRet;
        }

        /// <summary>
        /// Returns the text of the item at the given index. As in FindIndexByText, the element name
        /// is passed to the element along with the index.
        /// </summary>
        public bool FunctionGetItemText(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRet = false;
            oResult = "";
            try
            {
                if (listParams.Count == 2)
                {
                    if (eng.SyntaxCheckMode == false)
                    {
                        string strPromptElementName = "";
                        string strIndex = "";
                        eng.Evaluate(listParams[0], ref strPromptElementName);
                        eng.Evaluate(listParams[1], ref strIndex);
                        EvneNex.Elements.ITElement element = GetElementFromPromptElementName(eng, strPromptElementName);
                        if (element != null)
                        {
                            int iIndex = GlobalHelpers.SafeInt(strIndex);
                            oResult = element.ElementGetItemText(strPromptElementName, iIndex);
                        }
                    }
                    bRet = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }

            return bRet;
        }

        /// <summary>
        /// Assigns a property value on the named element. Exactly three parameters are required:
        /// element name, property and value. Unlike most handlers, its success flag comes from the
        /// element's own SetElementProperty.
        /// </summary>
        public bool FunctionSetElementProperty(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRet = false;
            oResult = "";
            try
            {
                if (listParams.Count == 3)
                {
                    // In syntax-check mode, passing the count check alone makes the call succeed.
                    if (eng.SyntaxCheckMode == true)
                    {
                        bRet = true;
                    }
                    else
                    {
                        string strPromptElementName = "";
                        string strProperty = "";
                        string strValue = "";
                        eng.Evaluate(listParams[0], ref strPromptElementName);
                        eng.Evaluate(listParams[1], ref strProperty);
                        eng.Evaluate(listParams[2], ref strValue);
                        // If no element matches, bRet stays false and no error code is set. An
                        // assignment the element refuses sets UnableToAssign.
                        EvneNex.Elements.ITElement element = GetElementFromPromptElementName(eng, strPromptElementName);
                        if (element != null)
                        {
                            bRet = element.SetElementProperty(strPromptElementName, "", strProperty, strValue);
                            if (bRet == false)
                            {
                                eng.SetErrorCode(strExpression, ErrorCodes.UnableToAssign);
                            }
                        }
                    }
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }

            return bRet;
        }

        /// <summary>
        /// Stores the third parameter as data on the item at the index given by the second. Exactly
        /// three parameters are required, and an unknown element name is passed over while
        /// returning true.
        /// </summary>
        public bool FunctionSetItemData(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRet = false;
            oResult = "";
            try
            {
                if (listParams.Count == 3)
                {
                    if (eng.SyntaxCheckMode == false)
                    {
                        string strPromptElementName = "";
                        string strIndex = "";
                        string strData = "";
                        eng.Evaluate(listParams[0], ref strPromptElementName);
                        eng.Evaluate(listParams[1], ref strIndex);
                        eng.Evaluate(listParams[2], ref strData);
                        EvneNex.Elements.ITElement element = GetElementFromPromptElementName(eng, strPromptElementName);
                        if (element != null)
                        {
                            int iIndex = GlobalHelpers.SafeInt(strIndex);
                            element.ElementSetItemData(iIndex, strData);
                        }
                    }
                    bRet = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }
            return bRet;
        }

        /// <summary>
        /// Sets an item's text. Like the other text-based item calls, it passes the element name
        /// along with the index and the new text.
        /// </summary>
        public bool FunctionSetItemText(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRet = false;
            oResult = "";
            try
            {
                if (listParams.Count == 3)
                {
                    if (eng.SyntaxCheckMode == false)
                    {
                        string strPromptElementName = "";
                        string strIndex = "";
                        string strText = "";
                        eng.Evaluate(listParams[0], ref strPromptElementName);
                        eng.Evaluate(listParams[1], ref strIndex);
                        eng.Evaluate(listParams[2], ref strText);
                        EvneNex.Elements.ITElement element = GetElementFromPromptElementName(eng, strPromptElementName);
                        if (element != null)
                        {
                            // SafeInt converts the evaluated index text, and the element receives
                            // the value unchanged.
                            int iIndex = GlobalHelpers.SafeInt(strIndex);
                            element.ElementSetItemText(strPromptElementName, iIndex, strText);
                        }
                    }
                    bRet = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }
            return bRet;
        }


        /// <summary>
        /// Selects the item at the given index through ElementSelect. This is a different element
        /// call from SetIndex's ElementSetSelectedIndex, although both take the element name and an
        /// index.
        /// </summary>
        public bool FunctionSelect(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRet = false;
            oResult = "";
            try
            {
                if (listParams.Count == 2)
                {
                    if (eng.SyntaxCheckMode == false)
                    {
                        string strPromptElementName = "";
                        string strIndex = "";
                        eng.Evaluate(listParams[0], ref strPromptElementName);
                        eng.Evaluate(listParams[1], ref strIndex);
                        EvneNex.Elements.ITElement element = GetElementFromPromptElementName(eng, strPromptElementName);
                        if (element != null)
                        {
                            int iIndex = GlobalHelpers.SafeInt(strIndex);
                            element.ElementSelect(iIndex);
                        }
                    }
                    bRet = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }
            return bRet;
        }

        /// <summary>
        /// Moves input focus to the named element. Exactly one parameter is required, and an
        /// unknown name returns true with no effect.
        /// </summary>
        public bool FunctionSetFocus(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRet = false;
            oResult = "";
            try
            {
                if (listParams.Count == 1)
                {
                    if (eng.SyntaxCheckMode == false)
                    {
                        string strPromptElementName = "";
                        eng.Evaluate(listParams[0], ref strPromptElementName);
                        EvneNex.Elements.ITElement element = GetElementFromPromptElementName(eng, strPromptElementName);
                        if (element != null)
                        {
                            element.ElementSetFocus();
                        }
                    }
                    bRet = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }
            return bRet;
        }
    }
}
