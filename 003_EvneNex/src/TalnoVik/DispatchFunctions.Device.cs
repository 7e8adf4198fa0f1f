/*
 * Exposes device and remote-service operations as script functions. Every handler has the same
 * shape: it takes the engine, the expression text, the raw parameter strings and a ref result. It
 * evaluates each parameter with eng.Evaluate, converts the text with GlobalHelpers, and calls the
 * static GlobalHardware object or its OmniClient. Most handlers skip evaluation and device calls
 * when eng.SyntaxCheckMode is set, so a script can be checked without touching the hardware or
 * network, and leave a preset default in oResult. A wrong parameter count is reported through
 * SetErrorCode with WrongNumberOfParameters. Any exception is passed to LogException and makes the
 * handler return false.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Linq;
using NorsaTec;
using EvneNex;
using static TalnoVik.TalnoVik;

namespace TalnoVik
{
    
    // Functions in this 'partial' file are related to I/O
    
    internal partial class DispatchFunctions
    {
        /// <summary>
        /// Call GetBatteryLife
        /// </summary>
        /// <returns></returns>
        public bool FunctionGetBatteryLife(TalnoVik eng,
            string strExpression, List<string> listParams, ref object oResult)
        {
            // bReturn becomes true only as the last step of the try block, so any exception thrown
            // before that point leaves the handler returning false after LogException has recorded
            // it.
            bool bReturn = false;

            try
            {
                // Syntax-check mode returns "-1". If BatteryLevel throws, oResult also keeps "-1",
                // with a false return.
                oResult = "-1";
                if (!eng.SyntaxCheckMode)
                {
                    // The BatteryLevel result is turned into text with ToString, because handlers
                    // hand results back as strings.
                    oResult = NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.BatteryLevel().ToString();
                }

                bReturn = true;
            }
            catch (Exception theException)
            {
                eng.LogException(strExpression, theException);
            }

            return bReturn;
        }

        /// <summary>
        /// Call GetPowerStatus
        /// </summary>
        /// <returns></returns>
        public bool FunctionGetPowerStatus(TalnoVik eng,
            string strExpression, List<string> listParams, ref object oResult)
        {
            // Same false-until-finished pattern as the battery handler.
            bool bReturn = false;

            try
            {
                // "-1" stays as the result in syntax-check mode, which keeps it apart from the "0"
                // and "1" produced by a real query.
                oResult = "-1";
                if (!eng.SyntaxCheckMode)
                {
                    // A true Cradled result becomes "1" and false becomes "0", the flag form the
                    // other status handlers also use.
                    oResult = (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.Cradled()) ? "1" : "0";
                }

                bReturn = true;
            }
            catch (Exception theException)
            {
                eng.LogException(strExpression, theException);
            }

            return bReturn;
        }

        /// <summary>
        /// Call Beep
        /// </summary>
        /// <returns></returns>
        public bool FunctionBeep(TalnoVik eng,
            string strExpression, List<string> listParams, ref object oResult)
        {
            // Returns true in syntax-check mode as well, without evaluating the optional
            // parameter.
            bool bReturn = false;

            try
            {
                // Beep produces no value, so the result is an empty string whether or not the tone
                // is played.
                oResult = "";
                if (!eng.SyntaxCheckMode)
                {
                    // The force flag defaults to false when the script passes no parameter.
                    bool bForce = false;

                    // Only the first parameter is read, and any further ones are ignored. It goes
                    // through SafeInt, so "1" gives bForce = true and "0" gives false.
                    if (listParams.Count > 0)
                    {
                        string strValue = "";
                        eng.Evaluate(listParams[0], ref strValue);
                        bForce = (GlobalHelpers.SafeInt(strValue)) == 0 ? false : true;
                    }

                    // Beep uses fixed values 2000, 200 and 100 in the pitch, duration and
                    // repetition positions, the same argument order FunctionTone fills from script
                    // parameters.
                    NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.NotifyTone(eng.Program, 2000, 200, 100, bForce);
                }

                bReturn = true;
            }
            catch (Exception theException)
            {
                eng.LogException(strExpression, theException);
            }

            return bReturn;
        }

        /// <summary>
        /// Call Buzz
        /// </summary>
        /// <returns></returns>
        public bool FunctionBuzz(TalnoVik eng, 
            string strExpression, List<string> listParams, ref object oResult)
        {
            // Same flow as FunctionBeep; only the fixed tone values differ.
            bool bReturn = false;

            try
            {
                // Buzz returns no value, so oResult is always the empty string.
                oResult = "";
                if (!eng.SyntaxCheckMode)
                {
                    bool bForce = false;

                    // An optional first parameter turns into the force flag. Any nonzero SafeInt
                    // value, for example "2", counts as true.
                    if (listParams.Count > 0)
                    {
                        string strValue = "";
                        eng.Evaluate(listParams[0], ref strValue);
                        bForce = (GlobalHelpers.SafeInt(strValue) == 0) ? false : true;
                    }

                    // Buzz passes 800, 250 and 100 in the pitch, duration and repetition
                    // positions, in place of Beep's 2000, 200, 100.
                    NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.NotifyTone(eng.Program, 800, 250, 100, bForce);
                }

                bReturn = true;
            }
            catch (Exception theException)
            {
                eng.LogException(strExpression, theException);
            }

            return bReturn;
        }

        /// <summary>
        /// Call Tone(PITCH,DURATION,REPETITIONS)
        /// </summary>
        /// <returns></returns>
        public bool FunctionTone(TalnoVik eng, 
            string strExpression, List<string> listParams, ref object oResult)
        {
            // Unlike the setter handlers further down, this one returns true even when the
            // parameter count is wrong.
            bool bReturn = false;

            try
            {
                oResult = "";

                // Exactly three parameters are required. Two or four set WrongNumberOfParameters,
                // and execution still reaches bReturn = true.
                if (listParams.Count() == 3)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        // One strValue buffer is reused for all three parameters. Each SafeInt
                        // conversion runs right after its Evaluate call, so the order of these
                        // pairs must stay as it is.
                        string strValue = "";
                        int iPitch = 0;
                        int iDuration = 0;
                        int iRepetitions = 0;

                        eng.Evaluate(listParams[0], ref strValue);
                        iPitch = GlobalHelpers.SafeInt(strValue);
                        eng.Evaluate(listParams[1], ref strValue);
                        iDuration = GlobalHelpers.SafeInt(strValue);
                        eng.Evaluate(listParams[2], ref strValue);
                        iRepetitions = GlobalHelpers.SafeInt(strValue);

                        // The force flag is always true here. Beep and Buzz, by contrast, take it
                        // from an optional script parameter.
                        NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.NotifyTone(eng.Program, iPitch, iDuration, iRepetitions,true);
                    }
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }

                // Reached on both the valid-count and wrong-count paths, so the caller has to
                // inspect the error code, not the return value, to detect a bad call.
                bReturn = true;
            }
            catch (Exception theException)
            {
                eng.LogException(strExpression, theException);
            }

            return bReturn;
        }

        /// <summary>
        /// Call PlaySound(FILENAME,FORCESILENT)
        /// </summary>
        /// <returns></returns>
        public bool FunctionPlaySound(TalnoVik eng,
            string strExpression, List<string> listParams, ref object oResult)
        {
            // Like FunctionTone, this handler returns true even after reporting a wrong parameter
            // count.
            bool bReturn = false;

            try
            {
                oResult = "";

                // At least one parameter, the file name, is required. A second, optional one is
                // the force-silent flag. Zero parameters set WrongNumberOfParameters.
                if (listParams.Count() >= 1)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strValue = "";
                        // Without a second parameter the sound is played with bForceSilent false.
                        bool bForceSilent = false;

                        eng.Evaluate(listParams[0], ref strValue);
                        // Only the first two parameters are read, and further ones are ignored. A
                        // second value of "1" sets bForceSilent, and "0" leaves it false.
                        if (listParams.Count > 1)
                        {
                            string strValue2 = "";
                            eng.Evaluate(listParams[1], ref strValue2);
                            bForceSilent = (GlobalHelpers.SafeInt(strValue2) == 0) ? false : true;
                        }

                        // The script-supplied name is passed through the program's
                        // ConvertPathToITBPath before it reaches the hardware layer. The
                        // conversion runs after both parameters are evaluated, so the flag
                        // evaluation sees no converted path.
                        strValue = eng.Program.ConvertPathToITBPath(strValue, true);

                        // Playback takes the converted path and the force-silent flag; the handler
                        // itself produces no value.
                        NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.NotifyPlaySound(eng.Program, strValue, bForceSilent);
                    }
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }

                bReturn = true;
            }
            catch (Exception theException)
            {
                eng.LogException(strExpression, theException);
            }

            return bReturn;
        }

        /// <summary>
        /// Call AllKeys
        /// </summary>
        /// <returns></returns>
        public bool FunctionAllKeys(TalnoVik eng,
            string strExpression, List<string> listParams, ref object oResult)
        {
            // Unlike FunctionTone, this handler returns false when the parameter count is wrong.
            bool bReturn = false;

            try
            {
                oResult = "";

                // Exactly one parameter is accepted; any other count sets WrongNumberOfParameters
                // and leaves bReturn false.
                if (listParams.Count() == 1)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strValue = "";
                        // The count was already checked to be one above, so this branch always
                        // runs when reached.
                        if (listParams.Count > 0)
                        {
                            eng.Evaluate(listParams[0], ref strValue);
                        }
                        // "0" disables and any other integer enables, for example "1" gives
                        // bEnabled = true.
                        bool bEnabled = (GlobalHelpers.SafeInt(strValue) == 0) ? false : true;
                        NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.NotifyAllKeys(bEnabled);
                    }

                    // True here also covers syntax-check mode, where nothing was evaluated or
                    // sent.
                    bReturn = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception theException)
            {
                eng.LogException(strExpression, theException);
            }

            return bReturn;
        }

        /// <summary>
        /// Call MinimizeProgram
        /// </summary>
        /// <returns></returns>
        public bool FunctionMinimizeProgram(TalnoVik eng,
            string strExpression, List<string> listParams, ref object oResult)
        {
            // Takes no parameters; any that are passed are neither checked nor evaluated.
            bool bReturn = false;

            try
            {
                // Minimizing produces no value, so the result is empty.
                oResult = "";

                // The program is minimized only outside syntax-check mode.
                if (!eng.SyntaxCheckMode)
                {
                    NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.NotifyMinimizeProgram(eng.Program);
                }

                bReturn = true;
            }
            catch (Exception theException)
            {
                eng.LogException(strExpression, theException);
            }

            return bReturn;
        }

        /// <summary>
        /// Call GetKeyboardMode
        /// </summary>
        /// <returns></returns>
        public bool FunctionGetKeyboardMode(TalnoVik eng,
            string strExpression, List<string> listParams, ref object oResult)
        {
            // The keyboard mode is read even in syntax-check mode, because no SyntaxCheckMode test
            // guards the call.
            bool bReturn = false;

            try
            {
                // "3" is what the caller sees if NotifyGetKeyboardMode throws, since the next
                // assignment never happens then.
                oResult = "3";
                // The mode returned for eng.Program is turned into text with ToString.
                oResult = NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.NotifyGetKeyboardMode(eng.Program).ToString();

                bReturn = true;
            }
            catch (Exception theException)
            {
                eng.LogException(strExpression, theException);
            }

            return bReturn;
        }

        /// <summary>
        /// Call SetKeyboardMode(MODE)
        /// </summary>
        /// <returns></returns>
        public bool FunctionSetKeyboardMode(TalnoVik eng,
            string strExpression, List<string> listParams, ref object oResult)
        {
            // The count and return rules match FunctionAllKeys: false on a wrong count.
            bool bReturn = false;

            try
            {
                oResult = "";

                // Exactly one parameter, the mode, is accepted.
                if (listParams.Count() == 1)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strValue = "";
                        if (listParams.Count > 0)
                        {
                            eng.Evaluate(listParams[0], ref strValue);
                        }

                        // The mode is passed as an integer straight from SafeInt. No range check
                        // is made here, so any value the script supplies reaches
                        // NotifySetKeyboardMode.
                        NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.NotifySetKeyboardMode(eng.Program, GlobalHelpers.SafeInt(strValue));
                    }

                    bReturn = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception theException)
            {
                eng.LogException(strExpression, theException);
            }

            return bReturn;
        }

        /// <summary>
        /// Call GetActiveSyncStatus
        /// </summary>
        /// <returns></returns>
        public bool FunctionGetActiveSyncStatus(TalnoVik eng,
            string strExpression, List<string> listParams, ref object oResult)
        {
            // Syntax-check mode skips the query.
            bool bReturn = false;

            try
            {
                // "0" is returned in syntax-check mode and also remains if the query throws.
                oResult = "0";
                if (!eng.SyntaxCheckMode)
                {
                    // The status returned for eng.Program is turned into text with ToString.
                    oResult = NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.NotifyGetActiveSyncStatus(eng.Program).ToString();
                }

                bReturn = true;
            }
            catch (Exception theException)
            {
                eng.LogException(strExpression, theException);
            }

            return bReturn;
        }

        /// <summary>
        /// Call SetPromptBackground((RGB)COLOR)
        /// </summary>
        /// <returns></returns>
        public bool FunctionSetPromptBackground(TalnoVik eng,
            string strExpression, List<string> listParams, ref object oResult)
        {
            // Takes one colour parameter; a wrong count returns false after setting the error
            // code.
            bool bReturn = false;

            try
            {
                oResult = "";

                if (listParams.Count() == 1)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        // The parameter is evaluated before the prompt check, so its evaluation
                        // happens even when no layout is shown.
                        string strValue = "";
                        if (listParams.Count > 0)
                        {
                            eng.Evaluate(listParams[0], ref strValue);
                        }

                        // The background is changed only while the engine has a prompt with a
                        // current layout. Otherwise the call does nothing and still returns true.
                        if((eng.Prompt != null) && (eng.Prompt.CurrentLayout != null))
                        {
                            // GlobalHelpers.RGBStringToColor turns the evaluated text into the
                            // colour value the hardware layer expects.
                            NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.NotifySetPromptBackground(eng.Program, GlobalHelpers.RGBStringToColor(strValue));
                        }
                    }

                    bReturn = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception theException)
            {
                eng.LogException(strExpression, theException);
            }

            return bReturn;
        }

        /// <summary>
        /// Call FlashPromptBackground((RGB)COLOR,FLASHCOUNT,INTERVALMSEC)
        /// </summary>
        /// <returns></returns>
        public bool FunctionFlashPromptBackground(TalnoVik eng,
            string strExpression, List<string> listParams, ref object oResult)
        {
            // Needs exactly three parameters: colour, flash count and interval.
            bool bReturn = false;

            try
            {
                oResult = "";

                if (listParams.Count() == 3)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        // Three separate buffers hold the colour, the count and the interval,
                        // because all three are converted together in one call below.
                        string strValue = "";
                        string strValue2 = "";
                        string strValue3 = "";
                        // All three parameters are evaluated in order before the prompt check, so
                        // their evaluation runs even when no layout is active.
                        eng.Evaluate(listParams[0], ref strValue);
                        eng.Evaluate(listParams[1], ref strValue2);
                        eng.Evaluate(listParams[2], ref strValue3);

                        // Flashing is gated on a current prompt layout, the same as
                        // FunctionSetPromptBackground; with no layout nothing happens and the
                        // handler still returns true.
                        if ((eng.Prompt != null) && (eng.Prompt.CurrentLayout != null))
                        {
                            // The colour text goes through RGBStringToColor, and the count and
                            // interval go through SafeInt. The integers are passed unchecked.
                            NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.NotifyFlashPromptBackground(eng.Program, GlobalHelpers.RGBStringToColor(strValue), GlobalHelpers.SafeInt(strValue2), GlobalHelpers.SafeInt(strValue3));
                        }
                    }

                    bReturn = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception theException)
            {
                eng.LogException(strExpression, theException);
            }

            return bReturn;
        }

        /// <summary>
        /// Call SetStatusBarColor((RGB)COLOR)
        /// </summary>
        /// <returns></returns>
        public bool FunctionSetStatusBarColor(TalnoVik eng,
            string strExpression, List<string> listParams, ref object oResult)
        {
            // Takes one colour parameter, with the same count and return rules as
            // FunctionSetPromptBackground.
            bool bReturn = false;

            try
            {
                oResult = "";

                if (listParams.Count() == 1)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strValue = "";
                        if (listParams.Count > 0)
                        {
                            eng.Evaluate(listParams[0], ref strValue);
                        }

                        // The status bar colour is changed only when a prompt with a current
                        // layout exists, the same gate the prompt-background handlers use.
                        if ((eng.Prompt != null) && (eng.Prompt.CurrentLayout != null))
                        {
                            // The evaluated text is converted with RGBStringToColor and sent for
                            // eng.Program.
                            NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.NotifySetStatusBarColor(eng.Program, GlobalHelpers.RGBStringToColor(strValue));
                        }
                    }

                    bReturn = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception theException)
            {
                eng.LogException(strExpression, theException);
            }

            return bReturn;
        }

        /// <summary>
        /// Flash the signal LEDs.
        /// </summary>
        /// <returns></returns>
        public bool FunctionFlashLEDs(TalnoVik eng,
            string strExpression, List<string> listParams, ref object oResult)
        {
            // Takes no parameters; the LED pattern is fixed by the hardware layer's
            // NotifyFlashLEDs.
            bool bReturn = false;

            try
            {
                // No value is produced, so the result is always empty.
                oResult = "";
                if (!eng.SyntaxCheckMode)
                {
                    NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.NotifyFlashLEDs(eng.Program);
                }

                bReturn = true;
            }
            catch (Exception theException)
            {
                eng.LogException(strExpression, theException);
            }

            return bReturn;
        }

        /// <summary>
        /// Call SetBacklightMode (MODE)
        /// </summary>
        /// <returns></returns>
        public bool FunctionSetBacklightMode(TalnoVik eng,
            string strExpression, List<string> listParams, ref object oResult)
        {
            // Needs exactly one parameter, the mode; a wrong count returns false.
            bool bReturn = false;

            try
            {
                oResult = "";

                if (listParams.Count() == 1)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strValue = "";
                        if (listParams.Count > 0)
                        {
                            eng.Evaluate(listParams[0], ref strValue);
                        }
                        // The mode integer from SafeInt is passed without a range check.
                        NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.NotifySetBacklightMode(eng.Program, GlobalHelpers.SafeInt(strValue));
                    }

                    bReturn = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception theException)
            {
                eng.LogException(strExpression, theException);
            }

            return bReturn;
        }

        /// <summary>
        /// Call SetPowerdownMode (MODE)
        /// </summary>
        /// <returns></returns>
        public bool FunctionSetPowerdownMode(TalnoVik eng,
            string strExpression, List<string> listParams, ref object oResult)
        {
            // Same structure as FunctionSetBacklightMode, targeting the powerdown setting.
            bool bReturn = false;

            try
            {
                oResult = "";

                if (listParams.Count() == 1)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strValue = "";
                        if (listParams.Count > 0)
                        {
                            eng.Evaluate(listParams[0], ref strValue);
                        }
                        // The mode integer is forwarded unchecked to NotifySetPowerdownMode.
                        NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.NotifySetPowerdownMode(eng.Program, GlobalHelpers.SafeInt(strValue));
                    }

                    bReturn = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception theException)
            {
                eng.LogException(strExpression, theException);
            }

            return bReturn;
        }

        /// <summary>
        /// Vibrates the device with an optional duration and repetition count. Both are clamped to
        /// fixed ranges, and extra parameters are ignored. No count check is made, so the handler
        /// returns true for any number of parameters.
        /// </summary>
        public bool FunctionVibrate(TalnoVik eng,
                            string strExpression, List<string> listParams, ref object oResult)
        {
            bool bReturn = false;

            try
            {
                // Vibrate produces no value, so the result is empty.
                oResult = "";
                if (!eng.SyntaxCheckMode)
                {
                    // These defaults apply only when the matching parameter is absent: no
                    // parameters at all gives 500 and 1.
                    int iMilliseconds = 500;
                    int iRepetitions = 1;

                    string strValue1 = "";
                    string strValue2 = "";

                    if (listParams.Count > 0)
                    {
                        eng.Evaluate(listParams[0], ref strValue1);
                        iMilliseconds = GlobalHelpers.SafeInt(strValue1);
                        // A duration outside 1..9999 is replaced. For example, "0" or "12000"
                        // become 600, while "750" stays 750. A present but out-of-range value
                        // therefore gets 600, not the 500 used when the parameter is missing.
                        if (iMilliseconds <= 0 || iMilliseconds > 9999)
                        {
                            iMilliseconds = 600;
                        }
                    }

                    // The second parameter is read only when at least two were passed; otherwise
                    // iRepetitions keeps its default of 1.
                    if (listParams.Count > 1)
                    {
                        eng.Evaluate(listParams[1], ref strValue2);
                        iRepetitions = GlobalHelpers.SafeInt(strValue2);
                        // Repetitions must lie in 1..9. For example, "0" or "10" become 1, while
                        // "3" stays 3.
                        if (iRepetitions <= 0 || iRepetitions > 9)
                        {
                            iRepetitions = 1;
                        }
                    }

                    // The clamped duration and repetition count are sent for eng.Program.
                    NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.NotifyVibrate(eng.Program, iMilliseconds, iRepetitions);
                }

                bReturn = true;
            }
            catch (Exception theException)
            {
                eng.LogException(strExpression, theException);
            }

            return bReturn;
        }

        /// <summary>
        /// Call WarmBoot
        /// </summary>
        /// <returns></returns>
        public bool FunctionWarmBoot(TalnoVik eng,
            string strExpression, List<string> listParams, ref object oResult)
        {
            // Takes no parameters and returns an empty result.
            bool bReturn = false;

            try
            {
                oResult = "";

                // The boot request is sent only outside syntax-check mode. Both modes return
                // true.
                if (!eng.SyntaxCheckMode)
                {
                    NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.NotifyWarmBoot(eng.Program);
                }

                bReturn = true;
            }
            catch (Exception theException)
            {
                eng.LogException(strExpression, theException);
            }

            return bReturn;
        }

        /// <summary>
        /// Call GetRemoteFailCode
        /// </summary>
        /// <returns></returns>
        public bool FunctionGetRemoteFailCode(TalnoVik eng,
            string strExpression, List<string> listParams, ref object oResult)
        {
            // Reports whether the last remote communication succeeded, as "1" or "0".
            bool bReturn = false;

            try
            {
                // "0" is returned in syntax-check mode, when no OmniClient exists, and when
                // reading the client throws.
                oResult = "0";
                // The left test runs first, so the OmniClient is not touched at all in
                // syntax-check mode.
                if ((!eng.SyntaxCheckMode) && (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.OmniClient != null))
                {
                    // "1" means LastCommunicationSucceeded is true, and "0" means it is false. A
                    // missing client also reads as "0".
                    oResult = (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.OmniClient.LastCommunicationSucceeded) ? "1" : "0";
                }

                bReturn = true;
            }
            catch (Exception theException)
            {
                eng.LogException(strExpression, theException);
            }

            return bReturn;
        }

        /// <summary>
        /// Call GetRemoteFailCodeEx
        /// </summary>
        /// <returns></returns>
        public bool FunctionGetRemoteFailCodeEx(TalnoVik eng,
            string strExpression, List<string> listParams, ref object oResult)
        {
            // Returns the numeric error code of the last remote communication.
            bool bReturn = false;

            try
            {
                // "0" stays as the result in syntax-check mode or when there is no OmniClient.
                oResult = "0";
                if ((!eng.SyntaxCheckMode) && (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.OmniClient != null))
                {
                    // The code is cast to int before ToString, so the script gets the numeric
                    // value, not a member name.
                    int iCode = (int)NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.OmniClient.LastCommunicationErrorCode;
                    oResult = iCode.ToString();
                }

                bReturn = true;
            }
            catch (Exception theException)
            {
                eng.LogException(strExpression, theException);
            }

            return bReturn;
        }

        /// <summary>
        /// Call GetRemoteFailText
        /// </summary>
        /// <returns></returns>
        public bool FunctionGetRemoteFailText(TalnoVik eng,
            string strExpression, List<string> listParams, ref object oResult)
        {
            // Returns the error text of the last remote communication.
            bool bReturn = false;

            try
            {
                // An empty result covers syntax-check mode and a missing OmniClient.
                oResult = "";
                if ((!eng.SyntaxCheckMode) && (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.OmniClient != null))
                {
                    // The text is handed back as the client stores it, with no conversion.
                    oResult = NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.OmniClient.LastCommunicationErrorText;
                }

                bReturn = true;
            }
            catch (Exception theException)
            {
                eng.LogException(strExpression, theException);
            }

            return bReturn;
        }

        /// <summary>
        /// Call SetRemoteFailMode (FLAG)
        /// </summary>
        /// <returns></returns>
        public bool FunctionSetRemoteFailMode(TalnoVik eng,
            string strExpression, List<string> listParams, ref object oResult)
        {
            // Needs exactly one parameter, the failure-mode number.
            bool bReturn = false;

            try
            {
                oResult = "";

                // A wrong count sets the error code and returns false.
                if (listParams.Count == 1)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strValue = "";
                        eng.Evaluate(listParams[0], ref strValue);
                        // The integer is cast to OmniFunctionFailureMode and stored in the
                        // program's DefaultRemoteMode.RunningValue. A C# enum cast accepts any
                        // integer, so the value is stored as given.
                        eng.Program.DefaultRemoteMode.RunningValue =
                            (EvneNex.ITGlobalEnums.OmniFunctionFailureMode)
                            GlobalHelpers.SafeInt(strValue);
                    }

                    bReturn = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception theException)
            {
                eng.LogException(strExpression, theException);
            }

            return bReturn;
        }

        /// <summary>
        /// Downloads one file through the OmniClient and returns "1" on success and "0" otherwise.
        /// Exactly two parameters are required, and both are passed to RemoteGetFile in order.
        /// </summary>
        public bool FunctionRemoteGetFile(TalnoVik eng,
                            string strExpression, List<string> listParams, ref object oResult)
        {
            bool bReturn = false;

            try
            {
                if (listParams.Count == 2)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        // bSuccess stays false unless the client call runs and succeeds.
                        bool bSuccess = false;
                        string strValue1 = "";
                        // Both parameters are evaluated before the client check, so their
                        // evaluation happens even when no OmniClient exists.
                        eng.Evaluate(listParams[0], ref strValue1);
                        string strValue2 = "";
                        eng.Evaluate(listParams[1], ref strValue2);

                        // With no OmniClient the transfer is skipped and the result becomes "0".
                        if (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.OmniClient != null)
                        {
                            // The first parameter is logged as the subject of the request, along
                            // with eng.Property and the current script line, at Info level.
                            eng.Program.ClientDebuggerMessage("RemoteGetFile : " + strValue1, eng.Property,
                                eng.GetCurrentLine(), TalnoVikDebug.OutputLogLevel.Info);
                            // The engine and its delBackgroundProgress delegate go to the client
                            // along with the two values.
                            bSuccess = NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.OmniClient.RemoteGetFile(eng, strValue1, strValue2, eng.delBackgroundProgress);
                        }

                        // The result is written only outside syntax-check mode. "1" means the
                        // client reported success.
                        oResult = bSuccess ? "1" : "0";
                    }

                    bReturn = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception theException)
            {
                eng.LogException(strExpression, theException);
            }

            return bReturn;
        }

        /// <summary>
        /// Transfers every entry of a named script list through the OmniClient in one call. It
        /// takes exactly one parameter, the list name.
        /// </summary>
        public bool FunctionRemoteGetFileBulk(TalnoVik eng,
                            string strExpression, List<string> listParams, ref object oResult)
        {
            bool bReturn = false;

            try
            {
                if (listParams.Count == 1)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        // bSuccess stays false when no OmniClient is available.
                        bool bSuccess = false;
                        string strValue1 = "";
                        eng.Evaluate(listParams[0], ref strValue1);

                        if (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.OmniClient != null)
                        {
                            // The evaluated name selects a list of string pairs from
                            // eng.Program.ScriptLists, which is passed whole to the client.
                            List<KeyValuePair<string, string>> rList =
                                eng.Program.ScriptLists.GetList(strValue1);

                            eng.Program.ClientDebuggerMessage("RemoteGetFileBulk", eng.Property,
                                eng.GetCurrentLine(), TalnoVikDebug.OutputLogLevel.Info);
                            // The engine and its background-progress delegate go to
                            // RemoteGetFileBulk along with the list.
                            bSuccess = NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.OmniClient.RemoteGetFileBulk(eng, rList, eng.delBackgroundProgress);
                        }

                        // "1" means the bulk transfer reported success; "0" covers failure and a
                        // missing client.
                        oResult = bSuccess ? "1" : "0";
                    }
                    
                    bReturn = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception theException)
            {
                eng.LogException(strExpression, theException);
            }

            return bReturn;
        }

        /// <summary>
        /// Fetches the remote program list and returns the file names joined by tab characters. No
        /// parameters are read.
        /// </summary>
        public bool FunctionRemoteGetProgramList(TalnoVik eng,
                            string strExpression, List<string> listParams, ref object oResult)
        {
            bool bReturn = false;

            try
            {
                // An empty result remains in syntax-check mode, without an OmniClient, or when
                // GetProgramList returns false.
                oResult = "";
                if ((!eng.SyntaxCheckMode) && (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.OmniClient != null))
                {
                    // The list is created here and filled by GetProgramList through the ref
                    // parameter.
                    List<NorsaTec.DRAVEVEXOmniClient.DRAVEVEXOmniClient.GetProgramEntry>
                        rList = new List<NorsaTec.DRAVEVEXOmniClient.DRAVEVEXOmniClient.GetProgramEntry>();

                    eng.Program.ClientDebuggerMessage("RemoteGetProgramList", eng.Property,
                        eng.GetCurrentLine(), TalnoVikDebug.OutputLogLevel.Info);
                    // Names are built only when the client reports success; a false return leaves
                    // the result empty.
                    if(NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.OmniClient.GetProgramList(eng.Program, ref rList))
                    {
                        StringBuilder strBuild = new StringBuilder(128);
                        foreach (NorsaTec.DRAVEVEXOmniClient.DRAVEVEXOmniClient.GetProgramEntry rItem in rList)
                        {
                            // A tab goes before every entry except the first. Entries "A", "B" and
                            // "C" give "A\tB\tC"; a single entry gives "A" with no tab; an empty
                            // list gives "".
                            if (strBuild.Length > 0)
                            {
                                strBuild.Append("\t");
                            }
                            // Only strProgramFile is used from each entry; any other fields are
                            // ignored.
                            strBuild.Append(rItem.strProgramFile);
                        }

                        oResult = strBuild.ToString();
                    }
                }

                bReturn = true;
            }
            catch (Exception theException)
            {
                eng.LogException(strExpression, theException);
            }

            return bReturn;
        }

        /// <summary>
        /// Uploads one file through the OmniClient, with the same two-parameter, "1"/"0" pattern as
        /// FunctionRemoteGetFile.
        /// </summary>
        public bool FunctionRemotePutFile(TalnoVik eng,
                            string strExpression, List<string> listParams, ref object oResult)
        {
            bool bReturn = false;

            try
            {
                if (listParams.Count == 2)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        bool bSuccess = false;
                        string strValue1 = "";
                        // Both parameters are evaluated before the client check, so their
                        // evaluation happens even without a client.
                        eng.Evaluate(listParams[0], ref strValue1);
                        string strValue2 = "";
                        eng.Evaluate(listParams[1], ref strValue2);

                        if (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.OmniClient != null)
                        {
                            // The first parameter is logged as the subject, then both are passed
                            // to RemotePutFile with the engine and progress delegate.
                            eng.Program.ClientDebuggerMessage("RemotePutFile : " + strValue1, eng.Property,
                                eng.GetCurrentLine(), TalnoVikDebug.OutputLogLevel.Info);
                            bSuccess = NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.OmniClient.RemotePutFile(eng, strValue1, strValue2, eng.delBackgroundProgress);
                        }

                        // "1" means the upload reported success; a missing client leaves it "0".
                        oResult = bSuccess ? "1" : "0";
                    }

                    bReturn = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception theException)
            {
                eng.LogException(strExpression, theException);
            }

            return bReturn;
        }

        /// <summary>
        /// Asks the OmniClient to load a program by name. It needs at least one parameter, and the
        /// second, optional one is an overwrite flag.
        /// </summary>
        public bool FunctionOmniLoadProgram(TalnoVik eng,
                            string strExpression, List<string> listParams, ref object oResult)
        {
            bool bReturn = false;

            try
            {
                if (listParams.Count >= 1)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        bool bSuccess = false;
                        string strValue1 = "";
                        eng.Evaluate(listParams[0], ref strValue1);
                        // Starting from "0" makes the overwrite flag false when only the name is
                        // given.
                        string strValue2 = "0";
                        if (listParams.Count > 1)
                        {
                            eng.Evaluate(listParams[1], ref strValue2);
                        }
                        // Any nonzero second value, for example "1", sets bOverWriteDbSrcCopy.
                        bool bOverWriteDbSrcCopy = (GlobalHelpers.SafeInt(strValue2) == 0) ? false : true;

                        if (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.OmniClient != null)
                        {
                            eng.Program.ClientDebuggerMessage("OmniLoadProgram : " + strValue1, eng.Property,
                                eng.GetCurrentLine(), TalnoVikDebug.OutputLogLevel.Info);
                            // The load is requested for eng.Program, not for the engine, together
                            // with the name, the flag and the background-progress delegate; the
                            // fourth argument is passed as null.
                            bSuccess = NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.OmniClient.OmniLoadProgram(eng.Program, strValue1, bOverWriteDbSrcCopy, null, eng.delBackgroundProgress);
                        }

                        // "1" means OmniLoadProgram reported success, and "0" means it failed or
                        // no client was present.
                        oResult = bSuccess ? "1" : "0";
                    }

                    bReturn = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception theException)
            {
                eng.LogException(strExpression, theException);
            }

            return bReturn;
        }

        /// <summary>
        /// Runs a remote script by name. The first parameter is the name, and every later parameter
        /// becomes one element of the argument array.
        /// </summary>
        public bool FunctionRemoteScript(TalnoVik eng,
                            string strExpression, List<string> listParams, ref object oResult)
        {
            bool bReturn = false;

            try
            {
                // At least the script name is required; zero parameters set
                // WrongNumberOfParameters and return false.
                if (listParams.Count >= 1)
                {
                    // The result is cleared only on the valid-count path, so a wrong count leaves
                    // oResult as the caller supplied it.
                    oResult = "";
                    if (!eng.SyntaxCheckMode)
                    {
                        string strValue = "";
                        eng.Evaluate(listParams[0], ref strValue);

                        // The array holds Count - 1 elements: one parameter gives an empty array,
                        // and three give two elements, the evaluated second and third parameters.
                        string[] arrParams = new string[listParams.Count - 1];
                        // Parameters are evaluated left to right, and parameter i goes into slot i
                        // - 1.
                        for (int i = 1; i < listParams.Count; i++)
                        {
                            string strValueX = "";
                            eng.Evaluate(listParams[i], ref strValueX);
                            arrParams[i - 1] = strValueX;
                        }

                        // Every parameter has already been evaluated, even when this check finds
                        // no OmniClient and oResult stays empty.
                        if (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.OmniClient != null)
                        {
                            eng.Program.ClientDebuggerMessage("RemoteScript : " + strValue, eng.Property,
                                eng.GetCurrentLine(), TalnoVikDebug.OutputLogLevel.Info);
                            // Whatever RemoteScript returns becomes the function result unchanged.
                            oResult = NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.OmniClient.RemoteScript(eng, strValue, arrParams);
                        }
                    }

                    bReturn = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception theException)
            {
                eng.LogException(strExpression, theException);
            }

            return bReturn;
        }

        /// <summary>
        /// Runs a remote script on behalf of the current program file. The first two parameters are
        /// fixed, and any further ones are passed as arguments.
        /// </summary>
        public bool FunctionRemoteScriptFile(TalnoVik eng,
                            string strExpression, List<string> listParams, ref object oResult)
        {
            bool bReturn = false;

            try
            {
                // At least two parameters are required; fewer set WrongNumberOfParameters and
                // return false.
                if (listParams.Count >= 2)
                {
                    oResult = "";
                    if (!eng.SyntaxCheckMode)
                    {
                        string strValue1 = "";
                        eng.Evaluate(listParams[0], ref strValue1);
                        string strValue2 = "";
                        eng.Evaluate(listParams[1], ref strValue2);

                        // The argument array holds Count - 2 elements. Two parameters give an
                        // empty array, and five give three elements from the third to fifth
                        // parameters.
                        string[] arrParams = new string[listParams.Count - 2];
                        for (int i = 2; i < listParams.Count; i++)
                        {
                            string strValueX = "";
                            eng.Evaluate(listParams[i], ref strValueX);
                            // Parameter i is stored in slot i - 2, keeping the script's argument
                            // order.
                            arrParams[i - 2] = strValueX;
                        }

                        if (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.OmniClient != null)
                        {
                            // Only the file name of the running program is sent. Path.GetFileName
                            // drops the directories, so a full path ending in "Main.itt" becomes
                            // "Main.itt".
                            string ittFN = System.IO.Path.GetFileName(eng.Program.sProgramFullPath);

                            // The program file name, not a script parameter, is what gets logged.
                            eng.Program.ClientDebuggerMessage("RemoteScriptFile : " + ittFN, eng.Property,
                                eng.GetCurrentLine(), TalnoVikDebug.OutputLogLevel.Info);
                            // The program file name comes first, then the two evaluated values and
                            // the extra arguments; the client's return value becomes the result.
                            oResult = NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.OmniClient.RemoteScriptFile(eng, ittFN, strValue1, strValue2, arrParams);
                        }
                    }

                    bReturn = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception theException)
            {
                eng.LogException(strExpression, theException);
            }

            return bReturn;
        }

        /// <summary>
        /// Same parameter layout as FunctionRemoteScriptFile, but no program file name is sent and
        /// the client's RemoteScriptReturnFile is called.
        /// </summary>
        public bool FunctionRemoteScriptReturnFile(TalnoVik eng,
                            string strExpression, List<string> listParams, ref object oResult)
        {
            bool bReturn = false;

            try
            {
                // Two or more parameters are required; fewer return false after setting the error
                // code.
                if (listParams.Count >= 2)
                {
                    oResult = "";
                    if (!eng.SyntaxCheckMode)
                    {
                        string strValue1 = "";
                        eng.Evaluate(listParams[0], ref strValue1);
                        string strValue2 = "";
                        eng.Evaluate(listParams[1], ref strValue2);

                        // Arguments from the third parameter onward fill an array of Count - 2
                        // elements in order.
                        string[] arrParams = new string[listParams.Count - 2];
                        for (int i = 2; i < listParams.Count; i++)
                        {
                            string strValueX = "";
                            eng.Evaluate(listParams[i], ref strValueX);
                            arrParams[i - 2] = strValueX;
                        }

                        if (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.OmniClient != null)
                        {
                            // The second evaluated value, not the first, is written to the
                            // debugger log.
                            eng.Program.ClientDebuggerMessage("RemoteScriptReturnFile : " + strValue2, eng.Property,
                                eng.GetCurrentLine(), TalnoVikDebug.OutputLogLevel.Info);
                            // The client's return value is used as the function result unchanged.
                            oResult = NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.OmniClient.RemoteScriptReturnFile(eng, strValue1, strValue2, arrParams);
                        }
                    }

                    bReturn = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception theException)
            {
                eng.LogException(strExpression, theException);
            }

            return bReturn;
        }

        /// <summary>
        /// Calls into a remote assembly through the OmniClient. It needs at least two parameters,
        /// and any extra ones become call arguments.
        /// </summary>
        public bool FunctionRemoteAssemblyCall(TalnoVik eng,
                            string strExpression, List<string> listParams, ref object oResult)
        {
            bool bReturn = false;

            try
            {
                // With fewer than two parameters the error code is set and the handler returns
                // false.
                if (listParams.Count >= 2)
                {
                    oResult = "";
                    if (!eng.SyntaxCheckMode)
                    {
                        string strValue1 = "";
                        eng.Evaluate(listParams[0], ref strValue1);
                        string strValue2 = "";
                        eng.Evaluate(listParams[1], ref strValue2);

                        // The extra arguments start at the third parameter, so parameter i lands
                        // in slot i - 2 of an array of Count - 2 elements.
                        string[] arrParams = new string[listParams.Count - 2];
                        for (int i = 2; i < listParams.Count; i++)
                        {
                            string strValueX = "";
                            eng.Evaluate(listParams[i], ref strValueX);
                            arrParams[i - 2] = strValueX;
                        }

                        if (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.OmniClient != null)
                        {
                            // Both leading values are logged, separated by " : ", before the call.
                            eng.Program.ClientDebuggerMessage("RemoteAssemblyCall : " + strValue1 + " : " + strValue2,
                                eng.Property, eng.GetCurrentLine(), TalnoVikDebug.OutputLogLevel.Info);
                            // The first two evaluated values and the argument array are passed in
                            // order, and the client's return value becomes the function result.
                            oResult = NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.OmniClient.RemoteAssemblyCall(eng, strValue1, strValue2, arrParams);
                        }
                    }

                    bReturn = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception theException)
            {
                eng.LogException(strExpression, theException);
            }

            return bReturn;
        }
    }
}
