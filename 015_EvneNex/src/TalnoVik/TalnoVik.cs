/*
 * Interprets a line-based script language for properties of a prompt-based program. Script text is
 * split into trimmed, numbered lines, and ExecuteScript walks them by index. Each line goes first
 * to DispatchKeywords for control keywords; otherwise Assign either stores a value or evaluates an
 * expression. EvaluateToObject splits an expression at its lowest-priority operator and recurses
 * on both sides, resolving $responses$, #lookups#, @globals@, quoted strings, function calls,
 * constants, dotted properties and local variables through the Program, Prompt and Property held
 * by weak reference. The Keyword_ handlers return the next line index and share
 * listFunctionContext as one stack for IF outcomes and FOR/WHILE header lines; only the first
 * error code is kept until Reset, while warnings pile up in WarnList and both go to the debugger
 * and the file log.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

using EvneNex;
using EvneNex.Elements;
using EvneNex.Prompts;
using EvneNex.ValidationFiles;
using EvneNex.Syntax;
using NorsaTec;
using System.Device;
using TalnoVik;

namespace TalnoVik
{
    /// <summary>
    /// An instance holds one parsed script at a time, the index of the line being run, its local
    /// variables and the first error. GlobalScript, GlobalScriptFile and PromptScript overwrite the
    /// parsed lines but keep the current index.
    /// </summary>
    public class TalnoVik
    {
        /// <summary>
        /// When true, ExecuteScript visits the lines one after another and ignores jump targets, so
        /// loop bodies and skipped branches are still visited. Conditions are still evaluated, and
        /// response and lookup assignments only read the target to check that it exists. A failed
        /// line records its error and checking goes on. Text after a closing sign or parenthesis
        /// becomes a SyntaxError only in this mode.
        /// </summary>
        public bool SyntaxCheckMode = false;
        /// <summary>
        /// While true, SetErrorCode and the full AddWarning record nothing. EvaluateIgnoreErrors
        /// sets it around a single evaluation and then restores it.
        /// </summary>
        public bool IgnoreErrors = false;
        /// <summary>
        /// Index into _ScriptLines of the line being run, not a source line number. SetErrorCode
        /// and the short AddWarning read it to find the offending line's text.
        /// </summary>
        private int iCurrentLine = 0;
        /// <summary>
        /// First error of the run. Once it is set, SetErrorCode ignores later errors, and
        /// ExecuteScript outside syntax-check mode returns it without running until Reset sets it
        /// back to NoError.
        /// </summary>
        public ErrorCodes ErrorCode = ErrorCodes.NoError;
        /// <summary>
        /// Message prefix chosen by TranslateErrorMessage for ErrorCode.
        /// </summary>
        public string ErrorMessage;
        /// <summary>
        /// Location prefix from PropertySource followed by the full trimmed text of the failing
        /// line.
        /// </summary>
        public string ErrorSource;
        /// <summary>
        /// Zero-based source line number of the error, taken from ScriptLine.LineNumber. While
        /// _ScriptEnginePreChecks is set, SetErrorCode instead reads it as an index into
        /// _ScriptLines.
        /// </summary>
        public int ErrorLine = 0;
        /// <summary>
        /// Start of the highlight within the failing line's trimmed text. It is -1 when the
        /// expression text does not occur in that line, because IndexOf found nothing.
        /// </summary>
        public int ErrorStart = 0;
        /// <summary>
        /// End of the highlight, exclusive: start plus the expression length, or the given end,
        /// with -1 meaning the end of the line.
        /// </summary>
        public int ErrorEnd = 0;
        /// <summary>
        /// Read after each Assign: when true, Assign returns without storing the value and
        /// ExecuteScript leaves its loop.
        /// </summary>
        public bool ForceExit = false;
        public NorsaTec.ITHardwareBase.ITHardwareBase.ResumeScriptReasons ForceExitReason;
        public TalnoVik ChildScriptEngine = null;
        public int MessageResponse;
        public int DialogResponse;
        private VariableList _GlobalVariables = null;
        /// <summary>
        /// Weak references: the engine does not keep these objects alive. The Program, Prompt and
        /// Property properties return null once a target has been collected.
        /// </summary>
        private WeakReference _Program;
        private WeakReference _Prompt;
        private WeakReference _Property;
        /// <summary>
        /// Optional debugger; the debugger calls made in this class are skipped when it is null.
        /// </summary>
        private TalnoVikDebug _Debugger = null;
        /// <summary>
        /// One kept script line: its trimmed text and its zero-based line number in the source
        /// text. Blank and ';' comment lines are dropped, so LineNumber and the list index differ
        /// once any such line has been skipped.
        /// </summary>
        private class ScriptLine
        {
            public int LineNumber;
            public string Line;
            public ScriptLine(string strScriptLine, int iLineNumber)
            {
                Line = strScriptLine;
                LineNumber = iLineNumber;
            }
        }
        /// <summary>
        /// Kept lines in source order. Keyword handlers return indexes into this list, and
        /// ExecuteScript stores those indexes in iCurrentLine.
        /// </summary>
        List<ScriptLine> _ScriptLines = new List<ScriptLine>(100);
        /// <summary>
        /// Characters that end a keyword in SplitKeywordAndParameters. '(' is included so that
        /// IF(x) splits the same way as IF x.
        /// </summary>
        char[] _caWhitespace = new char[] { ' ', '(', '\t' };
        /// <summary>
        /// Locals of the current script. Reset clears them, and CreateGlobalScriptLocalVariables
        /// adds called-script parameters to them.
        /// </summary>
        VariableList _varLocalVariables = new VariableList();
        /// <summary>
        /// Control-flow stack shared by the IF, ELSE, ELSEIF, ENDIF, FOR, NEXT, WHILE, WEND and
        /// EXIT handlers. The meaning of its entries is described at Keyword_IF.
        /// </summary>
        List<int> listFunctionContext = new List<int>();
        // errors and warnings
        public List<Warning> WarnList = new List<Warning>();          // Warning list
        // Outlining
        public List<Tuple<int, int>> OutlineRanges = new List<Tuple<int, int>>(); // Outline ranges, first is line number to finish start line, second is line number to end outline

        /// <summary>
        /// Creates an empty engine. Reset must run before use, because the Program, Prompt and
        /// Property getters dereference weak references that are still null here.
        /// </summary>
        internal TalnoVik() { }

        /// <summary>
        /// Builds an engine that shares the globals, the debugger and the very same weak-reference
        /// objects as old. It starts with no script lines, no locals, an empty control stack, index
        /// 0 and no error.
        /// </summary>
        internal TalnoVik(TalnoVik old)
        {
            this._GlobalVariables = old._GlobalVariables;
            this._Debugger = old._Debugger;
            this._Program = old._Program;
            this._Prompt = old._Prompt;
            this._Property = old._Property;

            // A stop already requested on the old engine carries over, so ExecuteScript on the new
            // engine returns at once.
            if (old._eventExitScriptEngine)
                this._eventExitScriptEngine = true;
        }

        /// <summary>
        /// Prepares the engine to run strScript: clears the error code and locals, stores new
        /// references and splits the script into lines. iCurrentLine, listFunctionContext,
        /// WarnList, OutlineRanges and the error text fields keep their previous values.
        /// </summary>
        internal void Reset(string strScript, VariableList GlobalVariables, ITProgramCore Program, ITPrompt Prompt, ITProperty Property, TalnoVikDebug Debugger)
        {
            ErrorCode = ErrorCodes.NoError;
            _varLocalVariables.Clear();
            _GlobalVariables = GlobalVariables;
            _Debugger = Debugger;
            // The debugger is handed this engine before the script is parsed.
            if (Debugger != null)
                Debugger.SetEngine(this);
            _Program = new WeakReference(Program);
            _Prompt = new WeakReference(Prompt);
            _Property = new WeakReference(Property);
            ParseScriptIntoLines(strScript);
        }

        /// <summary>
        /// Replaces only the property reference. PropertySource and the debugger output use it to
        /// name where an error or warning occurred.
        /// </summary>
        internal void SetProperty(ITProperty prop)
        {
            _Property = new WeakReference(prop);
        }

        internal VariableList LocalVariables
        {
            get { return _varLocalVariables; }
        }

        internal VariableList GlobalVariables
        {
            get { return _GlobalVariables; }
        }

        public ITProgramCore Program
        {
            // Null when the program has been collected or the stored object is not an
            // ITProgramCore.
            get { return _Program.Target as ITProgramCore; }
        }

        public ITPrompt Prompt
        {
            get { return _Prompt.Target as ITPrompt; }
        }

        public ITProperty Property
        {
            get { return _Property.Target as ITProperty; }
        }

        public TalnoVikDebug Debugger
        {
            get { return _Debugger; }
        }

        /// <summary>
        /// Returns the one-based source line of the line at iCurrentLine; index 2 holding
        /// LineNumber 5 gives 6. Past the end of the list it returns the last line's stored
        /// zero-based number without adding one, and it returns 0 for an empty script.
        /// </summary>
        public int GetCurrentLine()
        {
            if (iCurrentLine >= _ScriptLines.Count)
            {
                if (_ScriptLines.Count > 0)
                    return _ScriptLines[_ScriptLines.Count - 1].LineNumber;
                else
                    return 0;
            }
            else
            {
                return _ScriptLines[iCurrentLine].LineNumber + 1;
            }
        }

        /// <summary>
        /// Moves execution to the kept line whose zero-based source number is iLine. A number
        /// belonging to a dropped blank or comment line, or to no line at all, leaves the position
        /// unchanged.
        /// </summary>
        public void SetCurrentLine(int iLine)
        {
            Int32 iLineIndex;

            // Find the line
            iLineIndex = _ScriptLines.FindIndex(l => l.LineNumber == iLine);
            if (iLineIndex >= 0)
                iCurrentLine = iLineIndex;
        }

        /// <summary>
        /// Decides whether a script line is an assignment by looking for '=' before the first '"'
        /// or '('. For x = a + 1, x is the target and a + 1 is evaluated and stored. For f(a=b),
        /// the '(' comes first, so the whole line is evaluated and its value goes to strResult.
        /// Only that expression path writes strResult, which is how ExecuteScript hands back the
        /// value of the last plain expression line.
        /// </summary>
        public bool Assign(string strScriptLine, int iCurrentLine, ref string strResult)
        {
            bool bOK = true;
            bool bDone = false;
            bool bAssign = false;
            int iPos = 0;

            // First find out if it's an assignment or will we have to evaluate an expression
            if (strScriptLine.Length > 0)
            {
                // The scan stops at the first '"', '(' or '=', or at the end of the line. When
                // bAssign is set, iPos points at the '='.
                while (!bDone)
                {
                    switch (strScriptLine[iPos])
                    {
                        case '"':   // Hit a quote before an '='
                        case '(':   // start of expression
                            bDone = true;
                            break;
                        case '=':
                            bAssign = true;
                            bDone = true;
                            break;
                        default:
                            iPos++;
                            if (iPos >= strScriptLine.Length)
                                bDone = true;
                            break;
                    }
                }

                if (bAssign)
                {
                    string strTarget;
                    string strExpression;
                    string strValue = "";

                    // Everything left of '=' is the target and everything right of it is the
                    // expression. In y = (a = b), the first '=' comes before the '(', so y
                    // receives the comparison result 1 or 0.
                    strTarget = strScriptLine.Substring(0, iPos).Trim();
                    iPos++;
                    strExpression = strScriptLine.Substring(iPos).Trim();
                    bOK = Evaluate(strExpression, ref strValue);
                    // If ForceExit was raised while the expression was evaluated, the value is
                    // dropped.
                    if (ForceExit == true)   // CF NET
                        return bOK;
                    else
                    {
                        if (bOK)
                        {
                            // When Evaluate fails it has already recorded its own error, so
                            // UnableToAssign marks only a failed store.
                            if (AssignVariable(strTarget, strValue))
                                bOK = true; //continue running scripts
                            else
                                SetErrorCode(strTarget, ErrorCodes.UnableToAssign);
                        }
                    }
                }
                else
                {
                    bOK = Evaluate(strScriptLine, ref strResult);
                }
            }

            return bOK;
        }

        /// <summary>
        /// Asks DispatchConstants whether the text is a named constant. EvaluateToObject tries this
        /// before the property, local-variable and plain-text readings.
        /// </summary>
        internal bool TranslateConstant(string strExpression, ref string strResult)
        {
            return DispatchConstants.Instance.GetConstantValue(this, strExpression, ref strResult);
        }

        //added new parameter for finding location of failure for displaying annotation in designer
        public void SetErrorCode(string strExpression, ErrorCodes eErrorCode)
        {
            // With an empty expression, the highlight runs from offset 1 to the end of the current
            // line; otherwise the expression is searched for in the line.
            SetErrorCode(strExpression, eErrorCode, 1, -1);
        }
        /// <summary>
        /// Records the first error only: once ErrorCode is set, or while IgnoreErrors is true, the
        /// call does nothing. Otherwise it picks the failing line, computes the highlight range,
        /// builds ErrorMessage and ErrorSource, and reports to the debugger and the file log.
        /// </summary>
        public void SetErrorCode(string strExpression, ErrorCodes eErrorCode, int start, int end)
        {
            if ((ErrorCode == ErrorCodes.NoError) && (IgnoreErrors == false))
            {
                ErrorCode = eErrorCode;
                // Normally the error belongs to the line being executed.
                int iScriptEngine = iCurrentLine;
                //if Error form prechecker pass on error line
                if (_ScriptEnginePreChecks)
                {
                    iScriptEngine = ErrorLine;
                }
                // The range covers the first occurrence of the expression in the line. For the
                // line x = foo(1) and the expression foo(1), ErrorStart is 4 and ErrorEnd is 10.
                if (strExpression != "")
                {
                    ErrorStart = _ScriptLines[iScriptEngine].Line.IndexOf(strExpression);
                    ErrorEnd = ErrorStart + strExpression.Length;
                }
                else
                {
                    ErrorStart = start;
                    // An end of -1 stands for the end of the line.
                    ErrorEnd = end == -1 ? _ScriptLines[iScriptEngine].Line.Length : end;
                }
                // From here on, ErrorLine holds the zero-based source line; the debugger output
                // below shows it one-based.
                ErrorLine = _ScriptLines[iScriptEngine].LineNumber;

                TranslateErrorMessage(eErrorCode);
                // ErrorSource becomes the location prefix plus the line text, for example
                // Login.Ok.OnClick:6 -> x = foo(1).
                ErrorSource = PropertySource(ErrorLine);
                if (iScriptEngine >= 0) ErrorSource += _ScriptLines[iScriptEngine].Line; else ErrorSource += strExpression;

                if (_Debugger != null)
                    _Debugger.AddOutputMessage("Script Error: " + ErrorMessage + " " + ErrorSource, Property, ErrorLine + 1, TalnoVikDebug.OutputLogLevel.Error);
                ErrorLogging.LogExceptionToFileOnly("Script Error: " + ErrorMessage + " " + ErrorSource, null);
            }
        }

        /// <summary>
        /// Builds the location prefix Prompt.Element.Property:N -&gt; for messages, where N is
        /// iLine + 1; the number is left out when iLine is negative. Element and prompt names
        /// appear only when the property's parent is an element that has a parent prompt. An
        /// exception while reading the names yields an empty string, because nothing is appended
        /// until all names are read.
        /// </summary>
        string PropertySource(int iLine)
        {
            string strResult = "";

            try
            {
                if (Property != null)
                {
                    string strPropName = "";
                    string strPromptName = "";
                    string strElementName = "";

                    strPropName = Property.PropertyName;
                    if (Property.Parent != null)
                    {
                        // When the parent is not an element, only the property name is shown.
                        ITElement elem = Property.Parent as ITElement;
                        if (elem != null)
                        {
                            strElementName = elem.ElementName.DesignValue;

                            ITPrompt prompt = elem.Parent;
                            if (prompt != null)
                                strPromptName = prompt.PromptName.DesignValue;
                        }
                    }

                    if (strPromptName.Length > 0)
                        strResult += strPromptName + ".";

                    if (strElementName.Length > 0)
                        strResult += strElementName + ".";

                    strResult += strPropName;

                    if (iLine >= 0) strResult += ":" + (iLine + 1).ToString();

                    strResult += " -> ";
                }
            }
            catch { }
            return strResult;
        }

        /// <summary>
        /// Sets ErrorMessage to the fixed prefix for the code. NoError leaves the previous text in
        /// place, and an unknown code clears it.
        /// </summary>
        private void TranslateErrorMessage(ErrorCodes eErrorCode)
        {
            switch (eErrorCode)
            {
                case ErrorCodes.NoError:
                    break;
                case ErrorCodes.UnableToParse:
                    ErrorMessage = "Unable to parse:";
                    break;
                case ErrorCodes.VariableNotFound:
                    ErrorMessage = "Variable not found:";
                    break;
                case ErrorCodes.NoMatchingDollar:
                    ErrorMessage = "No Matching '$':";
                    break;
                case ErrorCodes.NoMatchingPound:
                    ErrorMessage = "No Matching '#':";
                    break;
                case ErrorCodes.NoMatchingAt:
                    ErrorMessage = "No Matching '@':";
                    break;
                case ErrorCodes.SyntaxError:
                    ErrorMessage = "Syntax Error:";
                    break;
                case ErrorCodes.MissingClosingParen:
                    ErrorMessage = "Missing closing parenthesis:";
                    break;
                case ErrorCodes.MissingClosingQuote:
                    ErrorMessage = "Missing closing quote:";
                    break;
                case ErrorCodes.ErrorInExpression:
                    ErrorMessage = "Error in expression:";
                    break;
                case ErrorCodes.UnableToAssign:
                    ErrorMessage = "Unable to assign variable:";
                    break;
                case ErrorCodes.IllegalAssign:
                    ErrorMessage = "Assignment to unknown or illegal variable type:";
                    break;
                case ErrorCodes.NumericStartPos:
                    ErrorMessage = "Start position must be a number:";
                    break;
                case ErrorCodes.NumericLength:
                    ErrorMessage = "Length must be a number:";
                    break;
                case ErrorCodes.CaseSensitive:
                    ErrorMessage = "Case Sensitive must be a number:";
                    break;
                case ErrorCodes.WrongNumberOfParameters:
                    ErrorMessage = "Wrong Number of Parameters:";
                    break;
                case ErrorCodes.MissingTerminatingKeyword:
                    ErrorMessage = "Missing Terminating Keyword:";
                    break;
                case ErrorCodes.MismatchedKeyword:
                    ErrorMessage = "Keyword Mismatch:";
                    break;
                default:
                    ErrorMessage = "";
                    break;
            }
        }

        /// <summary>
        /// Writes only to the log file, with the property path prefixed and no line number.
        /// </summary>
        public void LogExceptionToFileOnly(string strExpression, Exception ex)
        {
            LogExceptionToFileOnly(strExpression, ex, null, -1);
        }

        /// <summary>
        /// prop and line are passed straight through to ErrorLogging; the path prefix still comes
        /// from this engine's own Property.
        /// </summary>
        public void LogExceptionToFileOnly(string strExpression, Exception ex, ITProperty prop, int line)
        {
            ErrorLogging.LogExceptionToFileOnly(PropertySource(-1) + strExpression, ex, prop, line);
        }

        /// <summary>
        /// Used by the catch blocks in this class; writes the path-prefixed expression and the
        /// exception through ErrorLogging.LogException.
        /// </summary>
        public void LogException(string strExpression, Exception ex)
        {
            ErrorLogging.LogException(PropertySource(-1) + strExpression, ex);
        }

        /// <summary>
        /// Evaluates with IgnoreErrors forced on and then restores the previous value, so the probe
        /// leaves ErrorCode and WarnList untouched.
        /// </summary>
        public bool EvaluateIgnoreErrors(string strExpression, ref string strResult)
        {
            bool bOldValue = IgnoreErrors;
            IgnoreErrors = true;
            bool bOK = Evaluate(strExpression, ref strResult);
            IgnoreErrors = bOldValue;
            return bOK;
        }

        /// <summary>
        /// String front end for EvaluateToObject. Doubles are formatted with up to ten decimals and
        /// no trailing zeros, so 7.0 gives 7 and 1.0/3 gives 0.3333333333. Other results use
        /// ToString, and a null result becomes an empty string.
        /// </summary>
        public bool Evaluate(string strExpression, ref string strResult)
        {
            object oResult = null;
            bool bOK = EvaluateToObject(strExpression, ref oResult);
            if (oResult != null)
            {
                if (oResult is double)
                    strResult = ((double)oResult).ToString("0.##########");
                else
                    strResult = oResult.ToString();
            }
            else
                strResult = "";
            return bOK;
        }

        /// <summary>
        /// Operators SplitOperator can return. None means the text is a single operand such as a
        /// literal, variable, function call or property.
        /// </summary>
        private enum ExpressionOperators
        {
            None,
            LogicalAnd,
            LogicalOr,
            LessThan,
            LessThanOrEqual,
            GreaterThan,
            GreaterThanOrEqual,
            NotEqual,
            Equal,
            Addition,
            Subtraction,
            Division,
            Multiplication,
            Concatenate
        }

        /// <summary>
        /// Recursive evaluator. A non-string input is returned unchanged. A string is split by
        /// SplitOperator at its lowest-priority top-level operator, both sides are evaluated
        /// recursively and then combined. Text with no operator is resolved by its first character.
        /// Arithmetic produces doubles, and comparisons and logic produce 1.0 or 0.0.
        /// </summary>
        private bool EvaluateToObject(object oExpression, ref object oResult)
        {
            bool bOK = false;
            string strLeft = null, strRight = null;

            // The result starts as an empty string, which is what a caller sees when evaluation
            // fails.
            oResult = "";

            if (!(oExpression is string))
            {
                oResult = oExpression;
                bOK = true;
            }
            else
            {
                string strExpression = oExpression as string;
                if (strExpression != null)
                {
                    try
                    {
                        // For a - b - c, the split is at the last '-', so the left side is a - b
                        // and the result is (a - b) - c.
                        ExpressionOperators oOperator = SplitOperator(strExpression, ref strLeft, ref strRight);
                        switch (oOperator)
                        {
                            // Both operands are evaluated before the test, with no short-circuit.
                            // Each is reduced to an int with SafeInt, and the result is 1.0 when
                            // both are nonzero, else 0.0.
                            case ExpressionOperators.LogicalAnd:
                                // The braces that follow are not the body of this if: the
                                // blank-operand warning is only logged, and evaluation runs either
                                // way. The same layout repeats for each operator below.
                                if (strLeft == "" || strRight == "") AddWarning("&&", WarnCodes.BlankOperand);
                                {
                                    int iLeft, iRight;
                                    object result = 0.0;
                                    if (EvaluateToObject(strLeft, ref result))
                                    {
                                        iLeft = NorsaTec.GlobalHelpers.SafeInt(result);
                                        if (EvaluateToObject(strRight, ref result))
                                        {
                                            iRight = NorsaTec.GlobalHelpers.SafeInt(result);
                                            double iRes = 0.0;
                                            if (iLeft != 0 && iRight != 0)
                                                iRes = 1;
                                            oResult = iRes;
                                            bOK = true;
                                        }
                                        else
                                            SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                    }
                                    else
                                        SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                }

                                break;
                            // A single & joins the operands as text; && has already been taken as
                            // LogicalAnd by SplitOperator. In "a" & 1 + 2 the split is at &, the
                            // right side 1 + 2 evaluates to 3, and the result is a3.
                            case ExpressionOperators.Concatenate:
                                if (strLeft == "" || strRight == "") AddWarning("&", WarnCodes.BlankOperand);
                                {
                                    object oRight = "";
                                    // With an empty right side nothing is evaluated: the result
                                    // stays an empty string and false is returned without an error
                                    // code.
                                    if (strRight.Length > 0)
                                    {
                                        // oRight first holds the left value, which is copied to
                                        // oResult as text before oRight receives the right value.
                                        if (EvaluateToObject(strLeft, ref oRight))
                                        {
                                            oResult = oRight.ToString();
                                            if (EvaluateToObject(strRight, ref oRight))
                                            {
                                                oResult += oRight.ToString();
                                                bOK = true;
                                            }
                                            else
                                                SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                        }
                                        else
                                            SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                    }
                                }
                                break;
                            // Same as LogicalAnd, except that either nonzero operand gives 1.0.
                            // SplitOperator looks for & before |, so a || b && c splits at && and
                            // is evaluated as (a || b) && c.
                            case ExpressionOperators.LogicalOr:
                                if (strLeft == "" || strRight == "") AddWarning("||", WarnCodes.BlankOperand);
                                {
                                    int iLeft, iRight;
                                    object result = 0.0;
                                    if (EvaluateToObject(strLeft, ref result))
                                    {
                                        iLeft = NorsaTec.GlobalHelpers.SafeInt(result);
                                        if (EvaluateToObject(strRight, ref result))
                                        {
                                            iRight = NorsaTec.GlobalHelpers.SafeInt(result);
                                            double iRes = 0.0;
                                            if (iLeft != 0 || iRight != 0)
                                                iRes = 1;
                                            oResult = iRes;
                                            bOK = true;
                                        }
                                        else
                                            SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                    }
                                    else
                                        SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                }
                                break;
                            // Comparison runs in three tiers. Two doubles compare directly. Two
                            // values that IsNumeric accepts compare as doubles through SafeDouble,
                            // so text 10 < 9 compares as numbers. Anything else compares as text
                            // ignoring case, so "apple" < "Banana" gives 1.
                            case ExpressionOperators.LessThan:
                                if (strLeft == "" || strRight == "") AddWarning("<", WarnCodes.BlankOperand);
                                {
                                    object oLeft = 0.0, oRight = 0.0;
                                    double iRes = 0.0;
                                    if (EvaluateToObject(strLeft, ref oLeft))
                                    {
                                        if (EvaluateToObject(strRight, ref oRight))
                                        {
                                            // use double percision for floats for fewer round of errors.
                                            if ((oRight is double) && (oLeft is double))
                                            {
                                                if ((double)oLeft < (double)oRight)
                                                    iRes = 1;
                                            }
                                            // else convert to double if both are numeric
                                            else if (NorsaTec.GlobalHelpers.IsNumeric(oLeft.ToString(), true, true) && NorsaTec.GlobalHelpers.IsNumeric(oRight.ToString(), true, true))
                                            {
                                                if ((double)NorsaTec.GlobalHelpers.SafeDouble(oLeft) < NorsaTec.GlobalHelpers.SafeDouble(oRight))
                                                    iRes = 1;
                                            }
                                            else if (string.Compare(oLeft.ToString(), oRight.ToString(), true) < 0)
                                                iRes = 1;
                                            oResult = iRes;
                                            bOK = true;
                                        }
                                        else
                                            SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                    }
                                    else
                                        SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                }
                                break;
                            // Same three tiers as LessThan; only the test differs.
                            case ExpressionOperators.LessThanOrEqual:
                                if (strLeft == "" || strRight == "") AddWarning("<=", WarnCodes.BlankOperand);
                                {
                                    object oLeft = 0.0, oRight = 0.0;
                                    double iRes = 0.0;
                                    if (EvaluateToObject(strLeft, ref oLeft))
                                    {
                                        if (EvaluateToObject(strRight, ref oRight))
                                        {
                                            // use double percision for floats for fewer round of errors.
                                            if ((oRight is double) && (oLeft is double))
                                            {
                                                if ((double)oLeft <= (double)oRight)
                                                    iRes = 1;
                                            }
                                            // else convert to double if both are numeric
                                            else if (NorsaTec.GlobalHelpers.IsNumeric(oLeft.ToString(), true, true) && NorsaTec.GlobalHelpers.IsNumeric(oRight.ToString(), true, true))
                                            {
                                                if ((double)NorsaTec.GlobalHelpers.SafeDouble(oLeft) <= NorsaTec.GlobalHelpers.SafeDouble(oRight))
                                                    iRes = 1;
                                            }
                                            else if (string.Compare(oLeft.ToString(), oRight.ToString(), true) <= 0)
                                                iRes = 1;
                                            oResult = iRes;
                                            bOK = true;
                                        }
                                        else
                                            SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                    }
                                    else
                                        SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                }
                                break;
                            // Reached from <>, which SplitOperator recognizes as '>' with '<'
                            // before it. Text comparison ignores case, so "ABC" <> "abc" gives 0.
                            case ExpressionOperators.NotEqual:
                                if (strLeft == "" || strRight == "") AddWarning("<>", WarnCodes.BlankOperand);
                                {
                                    object oLeft = 0.0, oRight = 0.0;
                                    double iRes = 0.0;
                                    if (EvaluateToObject(strLeft, ref oLeft))
                                    {
                                        if (EvaluateToObject(strRight, ref oRight))
                                        {
                                            // use double percision for floats for fewer round of errors.
                                            if ((oRight is double) && (oLeft is double))
                                            {
                                                if ((double)oLeft != (double)oRight)
                                                    iRes = 1;
                                            }
                                            // else convert to double if both are numeric
                                            else if (NorsaTec.GlobalHelpers.IsNumeric(oLeft.ToString(), true, true) && NorsaTec.GlobalHelpers.IsNumeric(oRight.ToString(), true, true))
                                            {
                                                if ((double)NorsaTec.GlobalHelpers.SafeDouble(oLeft) != NorsaTec.GlobalHelpers.SafeDouble(oRight))
                                                    iRes = 1;
                                            }
                                            else if (string.Compare(oLeft.ToString(), oRight.ToString(), true) != 0)
                                                iRes = 1;
                                            oResult = iRes;
                                            bOK = true;
                                        }
                                        else
                                            SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                    }
                                    else
                                        SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                }
                                break;
                            // Same three tiers as LessThan with the opposite test.
                            case ExpressionOperators.GreaterThan:
                                if (strLeft == "" || strRight == "") AddWarning(">", WarnCodes.BlankOperand);
                                {
                                    object oLeft = 0.0, oRight = 0.0;
                                    double iRes = 0.0;
                                    if (EvaluateToObject(strLeft, ref oLeft))
                                    {
                                        if (EvaluateToObject(strRight, ref oRight))
                                        {
                                            // use double percision for floats for fewer round of errors.
                                            if ((oRight is double) && (oLeft is double))
                                            {
                                                if ((double)oLeft > (double)oRight)
                                                    iRes = 1;
                                            }
                                            // else convert to double if both are numeric
                                            else if (NorsaTec.GlobalHelpers.IsNumeric(oLeft.ToString(), true, true) && NorsaTec.GlobalHelpers.IsNumeric(oRight.ToString(), true, true))
                                            {
                                                if ((double)NorsaTec.GlobalHelpers.SafeDouble(oLeft) > NorsaTec.GlobalHelpers.SafeDouble(oRight))
                                                    iRes = 1;
                                            }
                                            else if (string.Compare(oLeft.ToString(), oRight.ToString(), true) > 0)
                                                iRes = 1;
                                            oResult = iRes;
                                            bOK = true;
                                        }
                                        else
                                            SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                    }
                                    else
                                        SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                }
                                break;
                            // Same three tiers as LessThan, succeeding on equality as well.
                            case ExpressionOperators.GreaterThanOrEqual:
                                if (strLeft == "" || strRight == "") AddWarning(">=", WarnCodes.BlankOperand);
                                {
                                    object oLeft = 0.0, oRight = 0.0;
                                    double iRes = 0.0;
                                    if (EvaluateToObject(strLeft, ref oLeft))
                                    {
                                        if (EvaluateToObject(strRight, ref oRight))
                                        {
                                            // use double percision for floats for fewer round of errors.
                                            if ((oRight is double) && (oLeft is double))
                                            {
                                                if ((double)oLeft >= (double)oRight)
                                                    iRes = 1;
                                            }
                                            // else convert to double if both are numeric
                                            else if (NorsaTec.GlobalHelpers.IsNumeric(oLeft.ToString(), true, true) && NorsaTec.GlobalHelpers.IsNumeric(oRight.ToString(), true, true))
                                            {
                                                if ((double)NorsaTec.GlobalHelpers.SafeDouble(oLeft) >= NorsaTec.GlobalHelpers.SafeDouble(oRight))
                                                    iRes = 1;
                                            }
                                            else if (string.Compare(oLeft.ToString(), oRight.ToString(), true) >= 0)
                                                iRes = 1;
                                            oResult = iRes;
                                            bOK = true;
                                        }
                                        else
                                            SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                    }
                                    else
                                        SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                }
                                break;
                            // Numbers compare by value and text compares ignoring case, so "Yes" =
                            // "yes" gives 1.
                            case ExpressionOperators.Equal:
                                if (strLeft == "" || strRight == "") AddWarning("=", WarnCodes.BlankOperand);
                                {
                                    object oLeft = 0.0, oRight = 0.0;
                                    double iRes = 0.0;
                                    if (EvaluateToObject(strLeft, ref oLeft))
                                    {
                                        if (EvaluateToObject(strRight, ref oRight))
                                        {
                                            // use double percision for floats for fewer round of errors.
                                            if ((oRight is double) && (oLeft is double))
                                            {
                                                if ((double)oLeft == (double)oRight)
                                                    iRes = 1;
                                            }
                                            // else convert to double if both are numeric
                                            else if (NorsaTec.GlobalHelpers.IsNumeric(oLeft.ToString(), true, true) && NorsaTec.GlobalHelpers.IsNumeric(oRight.ToString(), true, true))
                                            {
                                                if (NorsaTec.GlobalHelpers.SafeDouble(oLeft) == NorsaTec.GlobalHelpers.SafeDouble(oRight))
                                                    iRes = 1;
                                            }
                                            else if (string.Compare(oLeft.ToString(), oRight.ToString(), true) == 0)
                                                iRes = 1;
                                            oResult = iRes;
                                            bOK = true;
                                        }
                                        else
                                            SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                    }
                                    else
                                        SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                }
                                break;
                            // Both sides go through SafeDouble, so + yields a number; joining text
                            // needs &.
                            case ExpressionOperators.Addition:
                                if (strLeft == "" || strRight == "") AddWarning("+", WarnCodes.BlankOperand);
                                {
                                    object oNumber = "";
                                    if (EvaluateToObject(strLeft, ref oNumber))
                                    {
                                        double oValue = NorsaTec.GlobalHelpers.SafeDouble(oNumber);
                                        if (EvaluateToObject(strRight, ref oNumber))
                                        {
                                            oValue += NorsaTec.GlobalHelpers.SafeDouble(oNumber);
                                            oResult = oValue;
                                            bOK = true;
                                        }
                                        else
                                            SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                    }
                                    else
                                        SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                }
                                break;
                            case ExpressionOperators.Subtraction:
                                // Only a blank right side is warned about, so a leading minus as
                                // in -5 passes without a warning. Its empty left side evaluates to
                                // an empty string before SafeDouble converts it.
                                if (strRight == "") AddWarning("-", WarnCodes.BlankOperand);
                                {
                                    object oNumber = "";
                                    if (EvaluateToObject(strLeft, ref oNumber))
                                    {
                                        double oValue = NorsaTec.GlobalHelpers.SafeDouble(oNumber);
                                        if (EvaluateToObject(strRight, ref oNumber))
                                        {
                                            oValue -= NorsaTec.GlobalHelpers.SafeDouble(oNumber);
                                            oResult = oValue;
                                            bOK = true;
                                        }
                                        else
                                            SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                    }
                                    else
                                        SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                }
                                break;
                            // A zero divisor gives 0 rather than infinity or NaN: 5 / 0 yields 0,
                            // and 7 / 2 yields 3.5.
                            case ExpressionOperators.Division:
                                if (strLeft == "" || strRight == "") AddWarning("/", WarnCodes.BlankOperand);
                                {
                                    object oNumber = 0.0;
                                    if (EvaluateToObject(strLeft, ref oNumber))
                                    {
                                        double oLeft = NorsaTec.GlobalHelpers.SafeDouble(oNumber);
                                        if (EvaluateToObject(strRight, ref oNumber))
                                        {
                                            double oRight = NorsaTec.GlobalHelpers.SafeDouble(oNumber);
                                            double oValue;

                                            if (oRight == 0)
                                                oValue = 0;
                                            else
                                                oValue = oLeft / oRight;

                                            oResult = oValue;
                                            bOK = true;
                                        }
                                        else
                                            SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                    }
                                    else
                                        SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                }
                                break;
                            // '*' is searched for last among the operators, so it binds tightest:
                            // 2 + 3 * 4 splits at + and gives 14.
                            case ExpressionOperators.Multiplication:
                                if (strLeft == "" || strRight == "") AddWarning("*", WarnCodes.BlankOperand);
                                {
                                    object oNumber = "";
                                    if (EvaluateToObject(strLeft, ref oNumber))
                                    {
                                        double oValue = NorsaTec.GlobalHelpers.SafeDouble(oNumber);
                                        if (EvaluateToObject(strRight, ref oNumber))
                                        {
                                            oValue *= NorsaTec.GlobalHelpers.SafeDouble(oNumber);
                                            oResult = oValue;
                                            bOK = true;
                                        }
                                        else
                                            SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                    }
                                    else
                                        SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                }
                                break;
                            default:
                                // not an operator
                                int iOffset = 0;
                                int iEnd;
                                string strValue = "";
                                if (strExpression.Length > 0 && strExpression[0] > ' ')
                                {
                                    switch (strExpression[0])
                                    {
                                        case '$': // response variable?
                                            string strResponseExpr = "";
                                            // $this.Name$ is rewritten with the current prompt's
                                            // design name, so on prompt Login it becomes
                                            // $Login.Name$. Without a prompt the text is used
                                            // unchanged.
                                            if (strExpression.StartsWith("$this.", StringComparison.InvariantCultureIgnoreCase))
                                            {
                                                if (Prompt != null)
                                                    strResponseExpr = '$' + Prompt.PromptName.DesignValue + strExpression.Substring(5);
                                                else
                                                    strResponseExpr = strExpression;
                                            }
                                            else
                                                strResponseExpr = strExpression;

                                            // iEnd is the closing '$'. The text between the two
                                            // signs is the response name given to
                                            // Program.GetResponse, and trailing spaces are trimmed
                                            // from the value.
                                            iEnd = FindMatchingSymbol(strResponseExpr, iOffset, '$', false);
                                            if (iEnd > 0)
                                            {
                                                if (Program.GetResponse(strResponseExpr.Substring(iOffset + 1, iEnd - iOffset - 1), ref strValue))
                                                {
                                                    oResult = strValue.TrimEnd();
                                                    bOK = true;
                                                }
                                                else
                                                    SetErrorCode(strExpression, ErrorCodes.VariableNotFound);
                                                // Text after the closing sign is ignored at run time
                                                // and flagged only while checking syntax.
                                                if (SyntaxCheckMode && iEnd < (strResponseExpr.Length - 1) && strResponseExpr.Substring(iEnd + 1).Trim().Length > 0)
                                                {
                                                    SetErrorCode(strExpression, ErrorCodes.SyntaxError);
                                                    bOK = false;
                                                }
                                            }
                                            else
                                                SetErrorCode(strExpression, ErrorCodes.NoMatchingDollar);
                                            break;
                                        case '#': // lookup variable?
                                            string strLookupExpr = "";
                                            // Lookups follow the same pattern as responses.
                                            // Without a prompt, #this. leaves the expression
                                            // empty, so no closing '#' is found and
                                            // NoMatchingPound is recorded.
                                            if (strExpression.StartsWith("#this.", StringComparison.InvariantCultureIgnoreCase))
                                            {
                                                if (Prompt != null)
                                                    strLookupExpr = '#' + Prompt.PromptName.DesignValue + strExpression.Substring(5);
                                            }
                                            else
                                                strLookupExpr = strExpression;

                                            iEnd = FindMatchingSymbol(strLookupExpr, iOffset, '#', false);
                                            if (iEnd > 0)
                                            {
                                                if (Program.GetLookup(strLookupExpr.Substring(iOffset + 1, iEnd - iOffset - 1), ref strValue))
                                                {
                                                    oResult = strValue.TrimEnd();
                                                    bOK = true;
                                                }
                                                else
                                                    SetErrorCode(strExpression, ErrorCodes.VariableNotFound);
                                                if (SyntaxCheckMode && iEnd < (strLookupExpr.Length - 1) && strLookupExpr.Substring(iEnd + 1).Trim().Length > 0)
                                                {
                                                    SetErrorCode(strExpression, ErrorCodes.SyntaxError);
                                                    bOK = false;
                                                }
                                            }
                                            else
                                                SetErrorCode(strExpression, ErrorCodes.NoMatchingPound);
                                            break;
                                        case '@': // global variable?
                                            // The name given to the global list keeps both '@'
                                            // signs, as in @Count@, which matches how
                                            // AssignVariable stores globals.
                                            iEnd = FindMatchingSymbol(strExpression, iOffset, '@', false);
                                            if (iEnd > 0)
                                            {
                                                if (_GlobalVariables.GetVariable(strExpression.Substring(iOffset, iEnd - iOffset + 1), ref strValue))
                                                {
                                                    oResult = strValue.TrimEnd();
                                                    bOK = true;
                                                }
                                                else
                                                {
                                                    // globals that are not set evaluate to nothing
                                                    oResult = "";
                                                    bOK = true;
                                                }

                                                if (SyntaxCheckMode && iEnd < (strExpression.Length - 1) && strExpression.Substring(iEnd + 1).Trim().Length > 0)
                                                {
                                                    SetErrorCode(strExpression, ErrorCodes.SyntaxError);
                                                    bOK = false;
                                                }
                                            }
                                            else
                                                SetErrorCode(strExpression, ErrorCodes.NoMatchingAt);
                                            break;
                                        case '"': // constant string?
                                            // A quoted literal returns the text between the quotes
                                            // without unescaping. A quote right after a backslash
                                            // does not end the literal, so "a\"b" yields a\"b.
                                            iEnd = FindMatchingSymbol(strExpression, iOffset, '"', false);
                                            if (iEnd > 0)
                                            {
                                                iOffset++;
                                                oResult = strExpression.Substring(iOffset, iEnd - iOffset);
                                                bOK = true;
                                                if (SyntaxCheckMode && iEnd < (strExpression.Length - 1) && strExpression.Substring(iEnd + 1).Trim().Length > 0)
                                                {
                                                    SetErrorCode(strExpression, ErrorCodes.SyntaxError);
                                                    bOK = false;
                                                }
                                            }
                                            else
                                                SetErrorCode(strExpression, ErrorCodes.MissingClosingQuote);
                                            break;
                                        case '(':   // expression or function?
                                            // A parenthesized group is evaluated on its inner
                                            // text. (1 + 2) * 3 does not arrive here whole,
                                            // because SplitOperator skips the group and splits at
                                            // *, leaving (1 + 2) as the left operand.
                                            iEnd = FindMatchingParen(strExpression, 0, false);
                                            if (iEnd > 0)
                                            {
                                                string strEvaluate = strExpression.Substring(1, iEnd - 1).Trim();
                                                // The inner text goes back through the full
                                                // evaluator, so nested groups recurse.
                                                if (EvaluateToObject(strEvaluate, ref oResult))
                                                    bOK = true;
                                                else
                                                    SetErrorCode(strExpression, ErrorCodes.SyntaxError);
                                                if (SyntaxCheckMode && iEnd < (strExpression.Length - 1) && strExpression.Substring(iEnd + 1).Trim().Length > 0)
                                                {
                                                    SetErrorCode(strExpression, ErrorCodes.SyntaxError);
                                                    bOK = false;
                                                }
                                            }
                                            else
                                                SetErrorCode(strExpression, ErrorCodes.MissingClosingParen);
                                            break;
                                        default:    // assuming function, constant, property or just plain text

                                            // check if function
                                            iOffset = strExpression.IndexOf('(');

                                            if (iOffset >= 0)
                                            {
                                                iEnd = FindMatchingParen(strExpression, iOffset, false);
                                                if (iEnd > 0)
                                                {
                                                    string strFunction = strExpression.Substring(0, iOffset).Trim();
                                                    string strParams = strExpression.Substring(iOffset, iEnd - iOffset + 1);
                                                    if (strFunction.Length > 0)
                                                    {
                                                        List<string> listParams = ParseParameters(strParams);
                                                        // The parameters reach DispatchFunctions as the
                                                        // unevaluated strings from ParseParameters, together
                                                        // with this engine and the whole expression.
                                                        if (DispatchFunctions.Instance.CallFunction(this, strExpression, strFunction, listParams, ref oResult))
                                                        {
                                                            bOK = true;
                                                        }
                                                        else
                                                            SetErrorCode(strExpression, ErrorCodes.SyntaxError);
                                                        // Text after the call's closing parenthesis is
                                                        // flagged only in syntax-check mode.
                                                        if (SyntaxCheckMode && iEnd < (strExpression.Length - 1) && strExpression.Substring(iEnd + 1).Trim().Length > 0)
                                                        {
                                                            SetErrorCode(strExpression, ErrorCodes.SyntaxError);
                                                            bOK = false;
                                                        }
                                                    }
                                                    else
                                                        SetErrorCode(strExpression, ErrorCodes.SyntaxError);
                                                }
                                                else
                                                    SetErrorCode(strExpression, ErrorCodes.MissingClosingParen);
                                            }
                                            else
                                            {
                                                // Without '(', the readings are tried in order:
                                                // named constant, dotted property name, local
                                                // variable, then the text itself.
                                                if (TranslateConstant(strExpression, ref strValue))
                                                {
                                                    oResult = strValue.TrimEnd(' ');    // CF NET
                                                    bOK = true;
                                                }
                                                else
                                                {
                                                    // check if property
                                                    if (strExpression.IndexOf('.') >= 0)
                                                    {
                                                        // Resolve "this." to the property chain
                                                        string oNameToLookUp = strExpression;
                                                        // this. and parent. are replaced by the prompt's or
                                                        // its parent prompt's design name before
                                                        // Program.GetProperty is asked, so this.Value on
                                                        // prompt Login becomes Login.Value.
                                                        if (Program != null)
                                                        {
                                                            if (strExpression.StartsWith("this.", StringComparison.InvariantCultureIgnoreCase))
                                                            {
                                                                if (Prompt != null)
                                                                    oNameToLookUp = Prompt.PromptName.DesignValue + strExpression.Substring(4);
                                                            }
                                                            else if (strExpression.StartsWith("parent.", StringComparison.InvariantCultureIgnoreCase))
                                                            {
                                                                if (Prompt != null)
                                                                {
                                                                    if (Prompt.ParentPromptIfSubprompt != null)
                                                                        oNameToLookUp = Prompt.ParentPromptIfSubprompt.PromptName.DesignValue + strExpression.Substring(6);
                                                                }
                                                            }
                                                            //this.xx.value 
                                                            if (Program.GetProperty(oNameToLookUp, ref strValue))
                                                            {
                                                                bOK = true;
                                                                oResult = strValue.Trim();
                                                            }
                                                            else if (SyntaxCheckMode && strExpression == "this.PromptName")
                                                            {
                                                                bOK = true;
                                                                oResult = "";
                                                            }
                                                        }

                                                        // An unresolved dotted name is not an error: the
                                                        // name itself, after any this. or parent. rewrite,
                                                        // becomes the value. A number such as 2.5 therefore
                                                        // comes out as its own text whenever GetProperty
                                                        // does not resolve it.
                                                        if (!bOK)
                                                        {
                                                            oResult = oNameToLookUp.Trim();
                                                            bOK = true;
                                                        }
                                                    }
                                                    else if (_varLocalVariables.GetVariable(strExpression, ref strValue))
                                                    {
                                                        oResult = strValue.TrimEnd();
                                                        bOK = true;
                                                    }
                                                    else
                                                    {
                                                        // just return the text
                                                        oResult = strExpression.TrimEnd();
                                                        bOK = true;
                                                    }
                                                    // While checking syntax, a bare operand containing a
                                                    // space, such as x y, is flagged.
                                                    if (SyntaxCheckMode && strExpression.Trim().IndexOf(' ') >= 0)
                                                    {
                                                        SetErrorCode(strExpression, ErrorCodes.SyntaxError);
                                                        bOK = false;
                                                    }
                                                }
                                            }
                                            break;
                                    }
                                }
                                else
                                    bOK = true;
                                break;
                        }
                    }
                    catch (Exception e)
                    {
                        // The exception is logged with the property path. bOK keeps whatever value
                        // it had when the exception was thrown, and no error code is set here.
                        LogException(strExpression, e);
                    }
                }
            }

            return bOK;
        }

        /// <summary>
        /// Runs from iCurrentLine to the end of the list, offering each line to KeywordExecute. A
        /// result of 0 or more is the next index; -1 means the line is not a keyword and goes
        /// through Assign; any other negative value, such as the -2 from Keyword_EXIT, stops the
        /// script. The return is the run's error code, or NoError after a debugger stop, and
        /// strResult holds the value of the last plain expression line.
        /// </summary>
        public ErrorCodes ExecuteScript(ref string strResult)
        {
            ErrorCodes eErrorCode = ErrorCodes.NoError;
            try
            {
                // After a debugger stop, later calls return without running anything.
                if (_eventExitScriptEngine)
                    return ErrorCodes.NoError;

                // An error left from an earlier step prevents a normal run. While checking syntax,
                // the old code is kept as the result and checking continues.
                if (ErrorCode != ErrorCodes.NoError)
                {
                    if (!SyntaxCheckMode)
                        return ErrorCode;
                    eErrorCode = ErrorCode;
                }

                // The loop starts from the field's current value, so a call after SetCurrentLine
                // resumes at that line.
                while (iCurrentLine < _ScriptLines.Count)
                {
                    int iNewLine = -1;
                    // The breakpoint check returning false ends the run: the stop flag makes this
                    // call and later calls on the engine return NoError.
                    if (_Debugger != null && _Debugger.CheckBreakpoint(this, _ScriptLines[iCurrentLine].LineNumber) == false)
                    {
                        _eventExitScriptEngine = true;
                        return ErrorCodes.NoError;
                    }
                    iNewLine = KeywordExecute(iCurrentLine);
                    if (iNewLine >= 0)                                          // this was a keyword command
                    {
                        // In syntax-check mode jump targets are ignored, so loop bodies and
                        // skipped branches are each visited once.
                        if (SyntaxCheckMode)
                        {
                            iCurrentLine++;
                        }
                        else
                        {
                            // An index equal to Count ends the loop normally; a larger one leaves
                            // at once.
                            if (iNewLine <= _ScriptLines.Count)
                                iCurrentLine = iNewLine;
                            else
                                break;
                        }
                    }
                    else if (iNewLine == -1)                                      // This was just an assignment
                    {
                        // Non-keyword lines go through Assign, and strResult is overwritten by
                        // each plain expression line in turn.
                        bool bOK = Assign(_ScriptLines[iCurrentLine].Line, iCurrentLine, ref strResult);
                        if (ForceExit == true)   // CF NET
                            break;
                        else
                        {
                            // After a failed assignment outside syntax-check mode, the run stops
                            // and returns the recorded error; while checking, the next line is
                            // tried.
                            if (bOK)
                            {
                                iCurrentLine++;
                            }
                            else
                            {
                                eErrorCode = this.ErrorCode;
                                if (!SyntaxCheckMode) break;
                                iCurrentLine++;
                            }
                        }
                    }
                    else // This was a hard exit from the script, don't exec another line...
                    {
                        // Hard exit: outside syntax-check mode nothing more runs, and the run
                        // returns the current ErrorCode.
                        eErrorCode = this.ErrorCode;
                        if (!SyntaxCheckMode) break;
                        iCurrentLine++;
                    }
                }
            }
            catch (Exception e)
            {
                // An unexpected exception is logged, and the run returns whatever code was
                // collected so far.
                LogException("", e);
            }
            return eErrorCode;
        }

        /// <summary>
        /// Runs a named global script from the program's global script list and returns its last
        /// expression value, or an empty string when no script has that name. Arguments are bound
        /// to the declared parameter names as locals, then the script text replaces this engine's
        /// lines and Property. iCurrentLine is not reset here, so an engine fresh from the copy
        /// constructor starts at index 0.
        /// </summary>
        internal string GlobalScript(string strFunctionName, List<string> listParams)
        {
            string result = "";

            EvneNex.GlobalScripts.ITGlobalScript script = Program.listGlobalScripts.FindScriptByName(strFunctionName);
            if (script != null)
            {
                // Parameter names are read from the script's design value; the body to run is its
                // PropertyScript.
                string strParams = EvneNex.GlobalScripts.ITGlobalScript.GetGlobalScriptParameters(script.Property.DesignValue);
                // Parameters are added to the locals this engine already holds; nothing clears
                // them first.
                CreateGlobalScriptLocalVariables(strParams, listParams);

                ParseScriptIntoLines(script.Property.PropertyScript);
                // PushProperty and PopProperty bracket the run on the debugger's property stack.
                if (_Debugger != null) _Debugger.PushProperty(script.Property);
                SetProperty(script.Property);
                SetupScriptDebugger(script.Property, true);
                ExecuteScript(ref result);
                if (_Debugger != null) _Debugger.PopProperty();
            }
            return result;
        }

        /// <summary>
        /// Points the debugger at the property and its breakpoints. When bLogScript is set, it also
        /// writes an entry naming the script, for example *Login : OnClick, or *OnClick when the
        /// parent is not a prompt.
        /// </summary>
        private void SetupScriptDebugger(ITProperty property, bool bLogScript)
        {
            if (_Debugger != null)
            {
                if (property != null)
                {
                    string strSourceName;

                    strSourceName = "*";

                    ITPrompt prompt = property.Parent as ITPrompt;
                    if (prompt != null)
                    {
                        strSourceName += prompt.PromptName.DesignValue + " : ";
                    }

                    strSourceName += property.PropertyName;

                    _Debugger.SetProperty(property);
                    _Debugger.SetBreakpointList(Program.listBreakpoints.GetBreakpointList(property));

                    if (bLogScript)
                    {
                        _Debugger.AddOutputMessage(strSourceName, property);
                    }
                }
                else
                    _Debugger.SetProperty(property);
            }
        }

        /// <summary>
        /// Like GlobalScript, but the function is read from a script file, and the engine's
        /// Property is not replaced. Returns an empty string when the function is not found in the
        /// file.
        /// </summary>
        internal string GlobalScriptFile(string strFunctionName, List<string> listParams, string strScriptFile)
        {
            string strResponse = "";
            string strScript;
            string strParams;

            if (GetGlobalScriptFromFile(strFunctionName, strScriptFile, out strScript, out strParams))
            {
                bool bSaveBreakState = false;
                CreateGlobalScriptLocalVariables(strParams, listParams);

                ParseScriptIntoLines(strScript);

                // setup script context
                if (_Debugger != null)
                {
                    // A placeholder property stands on the debugger's stack for the file function,
                    // which has no property object of its own.
                    _Debugger.PushProperty(new ITPropertyType<bool>("", false, null));
                    bSaveBreakState = _Debugger.BreakOnNextLine;
                    // Break-on-next-line is switched off for the call, so stepping in the caller
                    // does not stop inside the file function; the saved state is restored
                    // afterwards.
                    _Debugger.BreakOnNextLine = false;
                }
                ExecuteScript(ref strResponse);
                if (_Debugger != null)
                {
                    _Debugger.PopProperty();
                    _Debugger.BreakOnNextLine = bSaveBreakState;
                }
            }

            return strResponse;
        }

        /// <summary>
        /// Binds arguments to parameter names by position. For the declaration (a, b) with
        /// arguments 1, 2, 3, locals a=1 and b=2 are created and the third argument is dropped.
        /// With fewer arguments, the later names stay unassigned; an empty declaration assigns
        /// nothing.
        /// </summary>
        private void CreateGlobalScriptLocalVariables(string strParameterNames, List<string> listParams)
        {
            if (strParameterNames.Length > 0)
            {
                // Strip brackets
                string strParams = strParameterNames;
                // The surrounding parentheses are optional and are stripped when present.
                if (strParams[0] == '(') strParams = strParams.Substring(1);
                if (strParams[strParams.Length - 1] == ')')
                    strParams = strParams.Substring(0, strParams.Length - 1);

                // Build variables
                string[] strArray = strParams.Split(new char[] { ',' });
                int iCount = Math.Min(listParams.Count, strArray.GetLength(0));
                for (int iIndex = 0; iIndex < iCount; iIndex++)
                {
                    LocalVariables.AssignVariable(strArray[iIndex].Trim(), listParams[iIndex]);
                }
            }
        }

        /// <summary>
        /// Reads the file line by line, skipping lines until one starts with "FUNCTION " and
        /// carries a name that matches case-insensitively, then collects lines until one starts
        /// with "END FUNCTION". Returns true only when that end line was reached; the header's
        /// parameter list goes to strParameters.
        /// </summary>
        private bool GetGlobalScriptFromFile(string strFunctionName, string strScriptFile, out string strScript, out string strParameters)
        {
            bool bFound = false;
            strScript = "";
            strParameters = "";
            try
            {
                string strLine;
                // The path is converted by the program before the existence check; a missing file
                // simply returns false.
                string strPath = Program.ConvertPathToITBPath(strScriptFile, true);
                if (File.Exists(strPath))
                {
                    using (StreamReader reader = new StreamReader(strPath))
                    {
                        bool bLoading = false;
                        StringBuilder strScriptBuilder = new StringBuilder(256);

                        // ignore lines until we find function
                        // read until we hit end function
                        do
                        {
                            strLine = reader.ReadLine();
                            if (strLine != null)
                            {
                                if (bLoading == true)
                                {
                                    // Both keyword checks are case-sensitive and must start the
                                    // line, so indented headers or end lines are not recognized.
                                    if (strLine.StartsWith("END FUNCTION"))
                                    {
                                        bFound = true;
                                        break;
                                    }
                                    else
                                    {
                                        strScriptBuilder.Append(strLine);
                                        // Lines are rejoined with \r\n because
                                        // ParseScriptIntoLines splits on '\r'.
                                        strScriptBuilder.Append("\r\n");
                                    }
                                }
                                else
                                {
                                    // Substring(9) drops the nine characters of "FUNCTION ", so
                                    // the rest of the header, such as Add(a, b), goes to
                                    // GetGlobalScriptName and GetGlobalScriptParameters.
                                    if (strLine.StartsWith("FUNCTION ") &&
                                        (string.Compare(strFunctionName, EvneNex.GlobalScripts.ITGlobalScript.GetGlobalScriptName(strLine.Substring(9)), true) == 0))
                                    {
                                        strParameters = EvneNex.GlobalScripts.ITGlobalScript.GetGlobalScriptParameters(strLine.Substring(9));
                                        bLoading = true;
                                    }
                                }
                            }
                        } while (strLine != null);

                        if (bFound)
                            strScript = strScriptBuilder.ToString();
                    }
                }
            }
            catch (Exception e)
            {
                LogException(strFunctionName, e);
            }
            return bFound;
        }

        /// <summary>
        /// Same sequence as GlobalScript, but the script is searched for in the given prompt's
        /// list, and its parameter names come from GetPromptScriptParameters.
        /// </summary>
        internal string PromptScript(ITPrompt prompt, string strFunctionName, List<string> listParams)
        {
            string result = "";

            EvneNex.PromptScripts.ITPromptScript script = prompt.listPromptScripts.FindScriptByName(strFunctionName);
            if (script != null)
            {
                string strParams = EvneNex.PromptScripts.ITPromptScript.GetPromptScriptParameters(script.Property.DesignValue);
                CreateGlobalScriptLocalVariables(strParams, listParams);

                ParseScriptIntoLines(script.Property.PropertyScript);
                if (_Debugger != null) _Debugger.PushProperty(script.Property);
                SetProperty(script.Property);
                SetupScriptDebugger(script.Property, true);
                ExecuteScript(ref result);
                if (_Debugger != null) _Debugger.PopProperty();
            }
            return result;
        }


        /// <summary>
        /// Splits a line at its first space, tab or '('. A '(' stays with the parameters, so IF(x =
        /// 1) gives keyword IF and parameters (x = 1), while IF x = 1 gives IF and x = 1. With no
        /// separator, the whole line is the keyword and strParams keeps the value passed in.
        /// </summary>
        private void SplitKeywordAndParameters(string strScriptLine, ref string strKeyword, ref string strParams)
        {
            int iSeperator = strScriptLine.IndexOfAny(_caWhitespace);
            if (iSeperator >= 0)
            {
                strKeyword = strScriptLine.Substring(0, iSeperator);
                int iOffset = 1;
                if (strScriptLine[iSeperator] == '(')		// function
                    iOffset = 0;
                strParams = strScriptLine.Substring(iSeperator + iOffset);
            }
            else
                strKeyword = strScriptLine;
        }

        /// <summary>
        /// Finds the top-level operator at which to split. Characters are searched for in the order
        /// &amp; | = &gt; &lt; + - / *, and the first one found, at its rightmost position outside
        /// quotes and parentheses, wins, so earlier characters bind more loosely: a + b = c splits
        /// at =, and 2 + 3 * 4 splits at +. The character just left of the found one turns &amp;
        /// into &amp;&amp;, | into ||, = into &lt;= or &gt;=, and &gt; into &lt;&gt;.
        /// </summary>
        private ExpressionOperators SplitOperator(string strSource, ref string strLeft, ref string strRight)
        {
            int iOperator = 0;          // Need to default it
            // Width of the operator; for a two-character operator, its first character is also
            // kept out of the left side.
            int iOffset = 1;
            ExpressionOperators eOperator = ExpressionOperators.None;

            try
            {
                // find operator
                iOperator = FindOperator(strSource, '&');
                if (iOperator < 0) iOperator = FindOperator(strSource, '|');
                if (iOperator < 0) iOperator = FindOperator(strSource, '=');
                if (iOperator < 0) iOperator = FindOperator(strSource, '>');
                if (iOperator < 0) iOperator = FindOperator(strSource, '<');
                if (iOperator < 0) iOperator = FindOperator(strSource, '+');
                if (iOperator < 0) iOperator = FindOperator(strSource, '-');
                if (iOperator < 0) iOperator = FindOperator(strSource, '/');
                if (iOperator < 0) iOperator = FindOperator(strSource, '*');

                if (iOperator >= 0)
                {
                    char oLeft;
                    // oLeft is the character just before the operator, or '\0' when the operator
                    // starts the text.
                    char oOpChar = strSource[iOperator];

                    if (iOperator > 0)
                        oLeft = strSource[iOperator - 1];
                    else
                        oLeft = '\0';

                    switch (oOpChar)
                    {
                        case '&':
                            // && is recognized by the character left of the rightmost &.
                            if (oLeft == '&')
                            {
                                eOperator = ExpressionOperators.LogicalAnd;
                                iOffset = 2;
                            }
                            else
                            {
                                eOperator = ExpressionOperators.Concatenate;
                                iOffset = 1;
                            }
                            break;
                        // A single | leaves eOperator at None, so the text is treated as one
                        // operand.
                        case '|':
                            if (oLeft == '|')
                            {
                                eOperator = ExpressionOperators.LogicalOr;
                                iOffset = 2;
                            }
                            break;
                        case '=':
                            if (oLeft == '<')
                            {
                                eOperator = ExpressionOperators.LessThanOrEqual;
                                iOffset = 2;
                            }
                            else if (oLeft == '>')
                            {
                                eOperator = ExpressionOperators.GreaterThanOrEqual;
                                iOffset = 2;
                            }
                            else
                            {
                                eOperator = ExpressionOperators.Equal;
                                iOffset = 1;
                            }
                            break;
                        // Reaching '<' means the text has no top-level '=' or '>', since those
                        // searches ran first; <= and <> are therefore found through the = and >
                        // cases.
                        case '<':
                            eOperator = ExpressionOperators.LessThan;
                            iOffset = 1;
                            break;
                        case '>':
                            if (oLeft == '<')
                            {
                                eOperator = ExpressionOperators.NotEqual;
                                iOffset = 2;
                            }
                            else
                            {
                                eOperator = ExpressionOperators.GreaterThan;
                                iOffset = 1;
                            }
                            break;
                        case '+':
                            eOperator = ExpressionOperators.Addition;
                            iOffset = 1;
                            break;
                        case '-':
                            eOperator = ExpressionOperators.Subtraction;
                            iOffset = 1;
                            break;
                        case '/':
                            eOperator = ExpressionOperators.Division;
                            iOffset = 1;
                            break;
                        case '*':
                            eOperator = ExpressionOperators.Multiplication;
                            iOffset = 1;
                            break;
                    }

                    if (eOperator != ExpressionOperators.None)
                    {
                        // For a <= b, the operator index is that of '=', 2, and iOffset 2 gives
                        // the left side Substring(0, 1) = a. The right side starts after the found
                        // character in all cases.
                        if (iOperator > (iOffset - 1))
                            strLeft = strSource.Substring(0, iOperator - (iOffset - 1)).Trim();
                        else
                            strLeft = "";
                        strRight = strSource.Substring(iOperator + 1).Trim();
                    }
                }
            }
            catch (Exception e)
            {
                LogException(strSource, e);
            }

            return eOperator;
        }

        /// <summary>
        /// Scans right to left for cOperator and returns its index, or a negative value when none
        /// is found. A closing quote or ')' makes the scan jump to its opening partner, so
        /// operators inside strings and parentheses are skipped: for f(a-b) or "a-b" no '-' is
        /// found.
        /// </summary>
        private int FindOperator(string strSource, char cOperator)
        {
            int i = 0;
            i = strSource.Length - 1;

            while (i >= 0)
            {
                char c = strSource[i];
                if (c == cOperator)
                    break;
                // The reverse search returns the opening quote's or parenthesis's index, and the
                // i-- below moves past it. A -1 from an unmatched partner ends the loop with a
                // negative result.
                if (c == '"')
                    i = FindMatchingSymbol(strSource, i, '"', true);
                else if (c == ')')
                    i = FindMatchingParen(strSource, i, true);
                i--;
            }

            return i;
        }

        /// <summary>
        /// Returns the index of the parenthesis matching the one at iStartPos, scanning forward
        /// from '(' or, with bReverse, backward from ')'. Nesting is counted only outside double
        /// quotes, and a quote right after a backslash does not open or close a string. Returns -1
        /// when no match is found. In f(a, "x)", (b)) from index 1, the result is the final ')'.
        /// </summary>
        private int FindMatchingParen(string strScript, int iStartPos, bool bReverse)
        {
            int iScriptLength = strScript.Length;
            int iPos = -1;
            int iParenCount = 1;
            bool bInQuotes = false;
            bool bFound = false;
            char cLastChar = '\0';
            char cLastPrevChar = '\0';
            char cOpenParen = '(';

            if (bReverse) cOpenParen = ')';


            // Nothing is searched unless iStartPos holds the opening character for the chosen
            // direction.
            if (iStartPos >= 0 && iStartPos < iScriptLength && strScript[iStartPos] == cOpenParen)
            {
                if (bReverse)
                    iPos = iStartPos - 1;
                else
                    iPos = iStartPos + 1;
                if (iPos == iScriptLength)
                    return -1;
                do
                {
                    char c = strScript[iPos];
                    if (bReverse)
                    {
                        if (iPos > 0)
                            cLastPrevChar = strScript[iPos - 1];
                        else
                            cLastPrevChar = '\0';
                    }
                    // Scanning backward, ')' raises the count and '(' lowers it, mirroring the
                    // forward case.
                    switch (c)
                    {
                        case '"':
                            if (bReverse)
                            {
                                if (cLastPrevChar != '\\')
                                    bInQuotes = !bInQuotes;
                            }
                            else
                            {
                                if (cLastChar != '\\')
                                    bInQuotes = !bInQuotes;
                            }
                            break;
                        case '(':
                            if (bReverse)
                            {
                                if (bInQuotes == false)
                                    iParenCount -= 1;
                                if (iParenCount == 0)
                                    bFound = true;
                            }
                            else
                            {
                                if (bInQuotes == false)
                                    iParenCount += 1;
                            }
                            break;
                        case ')':
                            if (bReverse)
                            {
                                if (bInQuotes == false)
                                    iParenCount += 1;
                            }
                            else
                            {
                                if (bInQuotes == false)
                                    iParenCount -= 1;
                                if (iParenCount == 0)
                                    bFound = true;
                            }
                            break;
                        default:
                            if (c != '\t' && c < 32)   // closing paren found before end of line
                            {
                                bFound = true;
                                iPos = iScriptLength + 100;
                            }
                            break;
                    }
                    if (bFound == false)
                    {
                        cLastChar = c;
                        if (bReverse)
                            iPos--;
                        else
                            iPos++;
                    }
                } while (iPos < iScriptLength && iPos >= 0 && bFound == false);
            }

            if (bFound == false) iPos = -1;

            return iPos;
        }

        /// <summary>
        /// Returns the index of the next occurrence of Symbol after iStartPos, or before it when
        /// bReverse is set, skipping any occurrence right after a backslash; returns -1 if there is
        /// none. No nesting is tracked, so for $a$b$ from index 0 the result is 2. The character at
        /// iStartPos must itself be Symbol, or -1 is returned.
        /// </summary>
        private int FindMatchingSymbol(string strScript, int iStartPos, char Symbol, bool bReverse)
        {
            int iPos = -1;
            bool bMatch = false;
            char cLastChar = '\0';
            char cLastPrevChar = '\0';
            int iScriptLength = strScript.Length;

            if (iStartPos < strScript.Length && strScript[iStartPos] == Symbol)
            {
                if (bReverse)
                    iPos = iStartPos - 1;
                else
                    iPos = iStartPos + 1;
                do
                {
                    if (iPos >= strScript.Length || iPos < 0) break;
                    char c = strScript[iPos];
                    if (bReverse)
                    {
                        if (iPos > 0)
                            cLastPrevChar = strScript[iPos - 1];
                        else
                            cLastPrevChar = '\0';
                    }
                    if (c == Symbol)
                    {
                        if (bReverse)
                        {
                            if (cLastPrevChar != '\\')
                                bMatch = true;
                        }
                        else
                        {
                            if (cLastChar != '\\')
                                bMatch = true;
                        }
                    }
                    if (bMatch == false)
                    {
                        cLastChar = c;
                        if (bReverse)
                            iPos--;
                        else
                            iPos++;
                    }
                } while (iPos < iScriptLength && iPos >= 0 && bMatch == false);
            }

            if (bMatch == false) return -1;

            return iPos;
        }

        /// <summary>
        /// Splits a parameter list such as (a, "x,y", f(1,2)) into a, "x,y" and f(1,2). Commas
        /// inside single or double quotes or inside nested parentheses do not split, quotes stay in
        /// the results, and each part is trimmed. The list ends at the first top-level ')', and
        /// text after it raises an UnexpectedText warning; () gives an empty list.
        /// </summary>
        internal List<string> ParseParameters(string strParams)
        {
            List<string> listParams = new List<string>();
            int iStart = 0;
            int iPos = 0;
            bool bInQuotes = false;
            char cQuote = ' ';
            int iLength = strParams.Length;


            try
            {
                if (strParams != null)
                {
                    if (strParams.Length > 0)
                    {
                        // The leading '(' is optional, but the last part is added only at a
                        // top-level ')', so a, b yields only a.
                        if (strParams[iPos] == '(')
                            iPos++;
                        iStart = iPos;
                        while (iPos < iLength)
                        {
                            char c = strParams[iPos];
                            if (c < ' ')
                            {
                                break;  // No closing paren found - bad expression
                            }
                            if (c == '\"' || c == '\'')
                            {
                                if (bInQuotes)
                                {
                                    if (cQuote == c)
                                        bInQuotes = false;
                                }
                                else
                                {
                                    bInQuotes = true;
                                    cQuote = c;
                                }
                            }
                            else if (c == '(' && !bInQuotes)
                            {
                                // A nested group is skipped whole by jumping to its closing ')'.
                                // An unmatched '(' records MissingClosingParen and ends parsing
                                // with the parts found so far.
                                iPos = FindMatchingParen(strParams, iPos, false);
                                if (iPos < 0)
                                {
                                    SetErrorCode(strParams, ErrorCodes.MissingClosingParen);
                                    break;
                                }
                                iPos++;
                                continue;    // skip past current char
                            }
                            else if (bInQuotes)
                            {
                                // Inside quotes a backslash skips the next character, so \" does
                                // not end the string.
                                if (c == '\\')		// skip next char
                                    iPos++;
                            }
                            else
                            {
                                if (c == ',' || c == ')')
                                {
                                    // A ')' right after the opening parenthesis, with nothing
                                    // collected yet, means zero parameters. (a, ) still yields a
                                    // and an empty string.
                                    if (c == ')' && iPos == iStart && listParams.Count == 0)	// Zero parameters
                                        break;

                                    listParams.Add(strParams.Substring(iStart, iPos - iStart).Trim());
                                    iStart = iPos + 1;
                                    if (c == ')')
                                    {
                                        if (strParams.Length > iStart)
                                            AddWarning(strParams.Substring(iStart), WarnCodes.UnexpectedText);
                                        break;  // Found closing paren
                                    }
                                }
                            }
                            iPos++;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                LogException(strParams, e);
            }

            return listParams;
        }

        /// <summary>
        /// Stack entry for ValidateKeywords: the block type, the index of its opening line, and in
        /// iLastOutline the index of the latest branch start (IF, ELSE or ELSEIF), where the next
        /// outline range begins.
        /// </summary>
        private class ValidateKeywordLine
        {
            public DispatchKeywords.KeywordType eType;
            public int iLine;
            public int iLastOutline;

            public ValidateKeywordLine(DispatchKeywords.KeywordType Type, int Line)
            {
                eType = Type;
                iLine = Line;
                iLastOutline = Line;
            }
        }

        private bool ValidateKeywords()
        {
            bool bOk = true;    // assume OK until proven otherwise

            int iIndex;
            string strKeyword = "";
            string strParams = "";
            DispatchKeywords.KeywordType eType;
            int iLine;

            List<ValidateKeywordLine> KeyWordlist = new List<ValidateKeywordLine>();

            ValidateKeywordLine vl;
            for (iIndex = 0; iIndex < _ScriptLines.Count; iIndex++)
            {
                strKeyword = "";
                strParams = "";
                SplitKeywordAndParameters(_ScriptLines[iIndex].Line, ref strKeyword, ref strParams);

                switch (DispatchKeywords.Instance.KeywordCheck(strKeyword))
                {
                    case DispatchKeywords.KeywordType.IF:
                        KeyWordlist.Add(new ValidateKeywordLine(DispatchKeywords.KeywordType.IF, iIndex));
                        break;
                    case DispatchKeywords.KeywordType.ELSE:
                        if (KeyWordlist.Count > 0)
                        {
                            vl = KeyWordlist[KeyWordlist.Count - 1];
                            eType = vl.eType;
                            if (eType == DispatchKeywords.KeywordType.IF)
                            {
                                // The IF branch being closed runs from the last branch start to
                                // the line just before this ELSE.
                                iLine = vl.iLastOutline;
                                OutlineRanges.Add(new Tuple<int, int>(_ScriptLines[iLine].LineNumber, _ScriptLines[iIndex].LineNumber - 1));
                                vl.iLastOutline = iIndex;
                            }
                        }
                        else
                        {
                            AddWarning(_ScriptLines[iIndex].Line, _ScriptLines[iIndex].LineNumber, WarnCodes.OrphanElse, 0, -1);
                        }
                        break;
                    case DispatchKeywords.KeywordType.ELSEIF:

                        // ELSEIF outlines against the top entry without checking that it is an IF.
                        iLine = -1;
                        if (KeyWordlist.Count > 0)
                        {
                            vl = KeyWordlist[KeyWordlist.Count - 1];

                            iLine = vl.iLastOutline;
                            OutlineRanges.Add(new Tuple<int, int>(_ScriptLines[iLine].LineNumber, _ScriptLines[iIndex].LineNumber - 1));
                            vl.iLastOutline = iIndex;
                        }
                        else
                        {
                            AddWarning(_ScriptLines[iIndex].Line, _ScriptLines[iIndex].LineNumber, WarnCodes.OrphanElseif, 0, -1);
                        }
                        break;
                    case DispatchKeywords.KeywordType.ENDIF:
                        if (KeyWordlist.Count > 0)
                        {
                            vl = KeyWordlist[KeyWordlist.Count - 1];
                            eType = vl.eType;
                            iLine = vl.iLine;
                            if (eType != DispatchKeywords.KeywordType.IF)
                            {
                                // ErrorLine is given the list index here; when SetErrorCode
                                // records the error it overwrites it with the line's source
                                // number. The mismatched entry stays on the stack.
                                ErrorLine = iIndex;
                                SetErrorCode(_ScriptLines[iIndex].Line, ErrorCodes.MismatchedKeyword, 0, _ScriptLines[iIndex].Line.Length);
                                bOk = false;
                            }
                            else
                            {
                                vl = KeyWordlist[KeyWordlist.Count - 1];
                                iLine = vl.iLastOutline;
                                OutlineRanges.Add(new Tuple<int, int>(_ScriptLines[iLine].LineNumber, _ScriptLines[iIndex].LineNumber));
                                KeyWordlist.RemoveAt(KeyWordlist.Count - 1);
                            }
                        }
                        else
                        {
                            AddWarning(_ScriptLines[iIndex].Line, _ScriptLines[iIndex].LineNumber, WarnCodes.OrphanEndif, 0, -1);
                        }
                        break;
                    case DispatchKeywords.KeywordType.FOR:
                        KeyWordlist.Add(new ValidateKeywordLine(DispatchKeywords.KeywordType.FOR, iIndex));
                        break;
                    case DispatchKeywords.KeywordType.NEXT:
                        if (KeyWordlist.Count > 0)
                        {
                            vl = KeyWordlist[KeyWordlist.Count - 1];
                            eType = vl.eType;
                            iLine = vl.iLine;
                            if (eType != DispatchKeywords.KeywordType.FOR)
                            {
                                ErrorLine = iIndex;
                                SetErrorCode(_ScriptLines[iIndex].Line, ErrorCodes.MismatchedKeyword, 0, _ScriptLines[iIndex].Line.Length);
                                bOk = false;
                            }
                            else
                            {
                                vl = KeyWordlist[KeyWordlist.Count - 1];
                                iLine = vl.iLastOutline;
                                OutlineRanges.Add(new Tuple<int, int>(_ScriptLines[iLine].LineNumber, _ScriptLines[iIndex].LineNumber));
                                KeyWordlist.RemoveAt(KeyWordlist.Count - 1);
                            }
                        }
                        else
                        {
                            AddWarning(_ScriptLines[iIndex].Line, _ScriptLines[iIndex].LineNumber, WarnCodes.OrphanNext, 0, -1);
                        }
                        break;
                    case DispatchKeywords.KeywordType.WHILE:
                        KeyWordlist.Add(new ValidateKeywordLine(DispatchKeywords.KeywordType.WHILE, iIndex));
                        break;
                    case DispatchKeywords.KeywordType.WEND:
                        if (KeyWordlist.Count > 0)
                        {
                            vl = KeyWordlist[KeyWordlist.Count - 1];
                            eType = vl.eType;
                            iLine = vl.iLine;
                            if (eType != DispatchKeywords.KeywordType.WHILE)
                            {
                                ErrorLine = iIndex;
                                SetErrorCode(_ScriptLines[iIndex].Line, ErrorCodes.MismatchedKeyword, 0, _ScriptLines[iIndex].Line.Length);
                                bOk = false;
                            }
                            else
                            {
                                vl = KeyWordlist[KeyWordlist.Count - 1];
                                iLine = vl.iLastOutline;
                                OutlineRanges.Add(new Tuple<int, int>(_ScriptLines[iLine].LineNumber, _ScriptLines[iIndex].LineNumber));
                                KeyWordlist.RemoveAt(KeyWordlist.Count - 1);
                            }
                        }
                        else
                        {
                            AddWarning(_ScriptLines[iIndex].Line, _ScriptLines[iIndex].LineNumber, WarnCodes.OrphanWend, 0, -1);
                        }
                        break;
                }
            }

            // Only the innermost unclosed block is reported, highlighted across its whole opening
            // line.
            if (KeyWordlist.Count > 0)
            {
                vl = KeyWordlist[KeyWordlist.Count - 1];
                eType = vl.eType;
                iLine = vl.iLine;
                SetErrorCode("", ErrorCodes.MissingTerminatingKeyword, 0, _ScriptLines[iLine].Line.Length);
                ErrorLine = _ScriptLines[iLine].LineNumber;
                bOk = false;
            }

            return bOk;
        }

        /// <summary>
        /// Splits the line into keyword and parameters and lets DispatchKeywords run it.
        /// ExecuteScript reads the result as the next index, -1 for a non-keyword line, or another
        /// negative value to stop.
        /// </summary>
        private int KeywordExecute(int iCurrentLine)
        {
            string strKeyword = "";
            string strParams = "";

            SplitKeywordAndParameters(_ScriptLines[iCurrentLine].Line, ref strKeyword, ref strParams);

            return DispatchKeywords.Instance.KeywordExecute(this, iCurrentLine, strKeyword, strParams);
        }

        /// <summary>
        /// Each IF pushes -1 or 0 onto listFunctionContext so ELSE/ELSEIF/ENDIF know whether a
        /// branch already ran. The same stack holds the line indexes of FOR and WHILE headers, so
        /// blocks must nest strictly. Results are truncated to int, so "0.9" counts as false.
        /// </summary>
        internal int Keyword_IF(int iCurrentLine, List<string> listParameters)
        {
            // -1 means no target was found yet; the end of the method then falls back to the next
            // line.
            int iNextLine = -1;
            string strResult = "";
            try
            {
                bool bEvalutedParameter = true;
                // If the condition cannot be evaluated, nothing is pushed and execution continues
                // with the next line.
                if (listParameters.Count == 0 || Evaluate(listParameters[0], ref strResult))
                {
                    if (NorsaTec.GlobalHelpers.SafeInt(strResult) != 0)
                        bEvalutedParameter = true;
                    else
                        bEvalutedParameter = false;

                    listFunctionContext.Add(bEvalutedParameter ? -1 : 0);

                    // A true condition runs the first branch; a false one scans forward for where
                    // to go.
                    if (bEvalutedParameter)
                        iNextLine = iCurrentLine + 1;
                    else
                    {
                        // find matching else/elseif/endif
                        int iLevel = 0;
                        int iLine = iCurrentLine + 1;
                        iNextLine = -1;
                        string strKeyword;
                        string strParams;

                        do
                        {
                            strKeyword = "";
                            strParams = "";
                            if (iLine >= _ScriptLines.Count)    // Invalid if at end of script and we have no endif
                                break;
                            SplitKeywordAndParameters(_ScriptLines[iLine].Line, ref strKeyword, ref strParams);
                            switch (DispatchKeywords.Instance.KeywordCheck(strKeyword))
                            {
                                case DispatchKeywords.KeywordType.IF:
                                    iLevel += 1;
                                    break;
                                case DispatchKeywords.KeywordType.ELSE:
                                case DispatchKeywords.KeywordType.ELSEIF:
                                    if (iLevel == 0)
                                        iNextLine = iLine;
                                    break;
                                case DispatchKeywords.KeywordType.ENDIF:
                                    if (iLevel > 0)
                                        iLevel -= 1;
                                    else
                                    {
                                        iNextLine = iLine + 1;
                                        if (listFunctionContext.Count > 0)
                                            listFunctionContext.RemoveAt(listFunctionContext.Count - 1);
                                    }
                                    break;
                            }
                            if (iNextLine != -1)
                                break;
                            iLine++;

                        } while (iLine < _ScriptLines.Count);
                    }
                }
            }
            catch (Exception e)
            {
                LogException(iCurrentLine.ToString(), e);
            }
            if (iNextLine < 0)
                iNextLine = iCurrentLine + 1;
            return iNextLine;

        }

        /// <summary>
        /// Reached in one of two ways. If the IF's first branch, or an ELSEIF branch, ran down to
        /// this line, the top entry is nonzero: the ELSE skips to just past the matching ENDIF and
        /// pops the entry. If a false IF or ELSEIF jumped here, the top entry is 0: the else body
        /// runs, and the ENDIF handler pops the entry later. With an empty stack it moves on to the
        /// next line.
        /// </summary>
        internal int Keyword_ELSE(int iCurrentLine, List<string> listParameters)
        {
            int iNextLine = -1;
            try
            {
                if (listFunctionContext.Count == 0)   // oops, orphan else...
                    return iCurrentLine + 1;

                if (listFunctionContext[listFunctionContext.Count - 1] != 0)    // matching IF was true, so find #end if
                {
                    // Nested IFs are counted so that the ENDIF of an inner block is not taken for
                    // this one.
                    int iLevel = 0;
                    int iLine = iCurrentLine + 1;
                    iNextLine = -1;
                    string strKeyword;
                    string strParams;

                    do
                    {
                        strKeyword = "";
                        strParams = "";
                        SplitKeywordAndParameters(_ScriptLines[iLine].Line, ref strKeyword, ref strParams);
                        switch (DispatchKeywords.Instance.KeywordCheck(strKeyword))
                        {
                            case DispatchKeywords.KeywordType.IF:
                                iLevel += 1;
                                break;
                            case DispatchKeywords.KeywordType.ENDIF:
                                if (iLevel > 0)
                                    iLevel -= 1;
                                else
                                {
                                    iNextLine = iLine + 1;
                                    if (listFunctionContext.Count > 0)
                                        listFunctionContext.RemoveAt(listFunctionContext.Count - 1);
                                }
                                break;

                        }
                        if (iNextLine != -1)
                            break;
                        iLine++;
                        if (iLine >= _ScriptLines.Count) // Invalid if at end of script and we have no endif
                            break;
                    } while (iLine < _ScriptLines.Count);

                }
                else    // matching IF failed, so just execute next line
                    iNextLine = iCurrentLine + 1;
            }
            catch (Exception e)
            {
                LogException(iCurrentLine.ToString(), e);
            }

            if (iNextLine < 0)
                iNextLine = iCurrentLine + 1;
            return iNextLine;

        }

        /// <summary>
        /// Behaves by the top entry. Nonzero means an earlier branch ran, so it jumps forward. 0
        /// means no branch has run yet, so its own condition is evaluated: true runs its body and
        /// marks the entry -1, false jumps to the next ELSE or ELSEIF, or past ENDIF. With a false
        /// IF, a true ELSEIF and an ELSE, the IF jumps to the ELSEIF, which runs its body; at the
        /// ELSE, that handler sees -1 and skips past ENDIF.
        /// </summary>
        internal int Keyword_ELSEIF(int iCurrentLine, List<string> listParameters)
        {
            int iNextLine = -1;
            string strResult = "";
            bool bProcess = false;

            try
            {
                // With an empty stack, execution simply moves to the next line.
                if (listFunctionContext.Count > 0)
                {
                    if (listFunctionContext[listFunctionContext.Count - 1] != 0)    // matching IF was true, so find #end if
                    {
                        bProcess = true;
                    }
                    else if (listFunctionContext[listFunctionContext.Count - 1] == 0)
                    {
                        strResult = "";
                        // If the condition cannot be evaluated, no jump is set and the next line
                        // runs.
                        if (listParameters.Count == 0 || Evaluate(listParameters[0], ref strResult))
                        {
                            bool bEvalutedParameter = true;
                            if (NorsaTec.GlobalHelpers.SafeInt(strResult) != 0)
                                bEvalutedParameter = true;
                            else
                                bEvalutedParameter = false;

                            if (bEvalutedParameter)
                            {
                                iNextLine = iCurrentLine + 1;
                                // Once an ELSEIF is taken, the entry becomes -1 so later
                                // ELSE/ELSEIF branches are skipped.
                                listFunctionContext[listFunctionContext.Count - 1] = bEvalutedParameter ? -1 : 0;
                            }
                            else
                                bProcess = true;
                        }
                    }

                    // The forward scan also stops at a later ELSE or ELSEIF, whose handler skips
                    // again when a branch has already run. Skipping thus chains from branch to
                    // branch until the ENDIF, which this scan pops when it reaches it directly.
                    if (bProcess)
                    {
                        // find matching elseif/else/endif
                        int iLevel = 0;
                        int iLine = iCurrentLine + 1;
                        iNextLine = -1;
                        string strKeyword;
                        string strParams;

                        do
                        {
                            strKeyword = "";
                            strParams = "";
                            SplitKeywordAndParameters(_ScriptLines[iLine].Line, ref strKeyword, ref strParams);
                            switch (DispatchKeywords.Instance.KeywordCheck(strKeyword))
                            {
                                case DispatchKeywords.KeywordType.IF:
                                    iLevel += 1;
                                    break;
                                case DispatchKeywords.KeywordType.ELSE:
                                case DispatchKeywords.KeywordType.ELSEIF:
                                    if (iLevel == 0)
                                        iNextLine = iLine;
                                    break;
                                case DispatchKeywords.KeywordType.ENDIF:
                                    if (iLevel > 0)
                                        iLevel -= 1;
                                    else
                                    {
                                        iNextLine = iLine + 1;
                                        if (listFunctionContext.Count > 0)
                                            listFunctionContext.RemoveAt(listFunctionContext.Count - 1);
                                    }
                                    break;
                            }
                            if (iNextLine != -1)
                                break;
                            iLine++;
                        } while (iLine < _ScriptLines.Count);
                    }
                }
            }
            catch (Exception e)
            {
                LogException(iCurrentLine.ToString(), e);
            }

            if (iNextLine < 0)
                iNextLine = iCurrentLine + 1;
            return iNextLine;
        }

        /// <summary>
        /// Reached after a branch has run to its end; pops that block's entry. With an empty stack
        /// it simply moves on.
        /// </summary>
        internal int Keyword_ENDIF(int iCurrentLine, List<string> listParameters)
        {
            try
            {
                if (listFunctionContext.Count > 0)
                    listFunctionContext.RemoveAt(listFunctionContext.Count - 1);
            }
            catch (Exception e)
            {
                LogException(iCurrentLine.ToString(), e);
            }

            return iCurrentLine + 1;

        }

        /// <summary>
        /// First arrival pushes the header's line index. When WEND jumps back, the top entry
        /// already equals this index, so nothing is pushed again. A true condition enters the body;
        /// a false one jumps past the matching WEND, counting nested WHILE/WEND pairs, and pops the
        /// entry. While checking syntax, the body is entered whatever the condition's value.
        /// </summary>
        internal int Keyword_WHILE(int iCurrentLine, List<string> listParameters)
        {
            int iNextLine = -1;

            try
            {
                // save reference to this line if it's a new instance
                string strResult;
                bool bNewInstance = true;

                // check for current instance first
                if (listFunctionContext.Count > 0 && listFunctionContext[listFunctionContext.Count - 1] == iCurrentLine)
                    bNewInstance = false;


                if (bNewInstance) listFunctionContext.Add(iCurrentLine);


                strResult = "";
                if (listParameters.Count == 0 || Evaluate(listParameters[0], ref strResult))
                {
                    if (SyntaxCheckMode || NorsaTec.GlobalHelpers.SafeInt(strResult) != 0)
                    {
                        iNextLine = iCurrentLine + 1;
                    }
                    else
                    {
                        // find matching wend
                        int iLevel = 0;
                        int iLine = iCurrentLine + 1;
                        iNextLine = -1;
                        string strKeyword;
                        string strParams;

                        do
                        {
                            strKeyword = "";
                            strParams = "";
                            SplitKeywordAndParameters(_ScriptLines[iLine].Line, ref strKeyword, ref strParams);
                            switch (DispatchKeywords.Instance.KeywordCheck(strKeyword))
                            {
                                case DispatchKeywords.KeywordType.WHILE:
                                    iLevel += 1;
                                    break;
                                case DispatchKeywords.KeywordType.WEND:
                                    if (iLevel > 0)
                                        iLevel -= 1;
                                    else
                                        iNextLine = iLine + 1;
                                    break;
                            }
                            if (iNextLine != -1)
                                break;
                            iLine++;

                        } while (iLine < _ScriptLines.Count);
                        if (listFunctionContext.Count > 0)
                            listFunctionContext.RemoveAt(listFunctionContext.Count - 1);

                    }
                }
            }
            catch (Exception e)
            {
                LogException(iCurrentLine.ToString(), e);
            }

            if (iNextLine < 0)
                iNextLine = iCurrentLine + 1;

            return iNextLine;
        }

        /// <summary>
        /// Outside syntax-check mode, jumps to the index on top of the stack, which must be the
        /// WHILE header for the loop to work; that header then tests its condition again. While
        /// checking syntax, or with an empty stack, it moves on to the next line.
        /// </summary>
        internal int Keyword_WEND(int iCurrentLine, List<string> listParameters)
        {
            int iNextLine = -1;
            try
            {
                if (SyntaxCheckMode == false)
                {
                    if (listFunctionContext.Count > 0)                          // if we have a while loop
                        iNextLine = listFunctionContext[listFunctionContext.Count - 1];// Go back to the top of the while loop
                }
            }
            catch (Exception e)
            {
                LogException(iCurrentLine.ToString(), e);
            }

            if (iNextLine < 0)
                iNextLine = iCurrentLine + 1;

            return iNextLine;
        }

        /// <summary>
        /// Leaves the innermost WHILE loop, even from inside nested IFs. It scans forward to the
        /// matching WEND. Each ENDIF met at IF depth zero closes an IF that encloses this line, so
        /// that IF's entry is popped; finally the WHILE entry itself is popped. For WHILE, IF x,
        /// EXITWHILE, ENDIF, WEND with stack [while line, -1], the ENDIF pops -1, the WEND sets the
        /// target after itself, and the WHILE entry is popped.
        /// </summary>
        internal int Keyword_EXITWHILE(int iCurrentLine, List<string> listParameters)
        {
            int iNextLine = -1;

            try
            {
                int iLevel = 0;
                int iLevelIfs = 0;
                int iLine = iCurrentLine + 1;
                iNextLine = -1;
                string strKeyword;
                string strParams;

                do
                {
                    strKeyword = "";
                    strParams = "";
                    SplitKeywordAndParameters(_ScriptLines[iLine].Line, ref strKeyword, ref strParams);
                    switch (DispatchKeywords.Instance.KeywordCheck(strKeyword))
                    {
                        case DispatchKeywords.KeywordType.WHILE:
                            iLevel += 1;
                            break;
                        case DispatchKeywords.KeywordType.WEND:
                            if (iLevel > 0)
                                iLevel -= 1;
                            else
                                iNextLine = iLine + 1;
                            break;
                        case DispatchKeywords.KeywordType.IF:
                            iLevelIfs += 1;
                            break;
                        case DispatchKeywords.KeywordType.ENDIF:
                            if (iLevelIfs > 0)
                                iLevelIfs -= 1;
                            else
                                if (listFunctionContext.Count > 0)
                                listFunctionContext.RemoveAt(listFunctionContext.Count - 1);
                            break;

                    }
                    if (iNextLine != -1)
                        break;
                    iLine++;

                } while (iLine < _ScriptLines.Count);
                // This last pop removes the loop's own header entry.
                if (listFunctionContext.Count > 0)
                    listFunctionContext.RemoveAt(listFunctionContext.Count - 1);
            }
            catch (Exception e)
            {
                LogException(iCurrentLine.ToString(), e);
            }

            if (iNextLine < 0)
                iNextLine = iCurrentLine + 1;

            return iNextLine;
        }

        /// <summary>
        /// Parameters are the initial assignment, the condition and the step assignment, for
        /// example i=1, i&lt;=3 and i=i+1. On first arrival the initial assignment runs and the
        /// header index is pushed; when NEXT jumps back, the top entry equals this line, so the
        /// step runs instead. The condition then decides: true enters the body, false jumps past
        /// the matching NEXT and pops the entry. With the example parameters the body runs for i =
        /// 1, 2 and 3, and the loop ends when i reaches 4.
        /// </summary>
        internal int Keyword_FOR(int iCurrentLine, List<string> listParameters)
        {
            int iNextLine = -1;
            try
            {
                string strResult = "";
                bool bNewInstance = true;
                bool bFailParams = false;

                // just return assignment if first time thru
                if (listFunctionContext.Count > 0 && listFunctionContext[listFunctionContext.Count - 1] == iCurrentLine)
                    bNewInstance = false;

                if (bNewInstance)
                {
                    if (listParameters.Count > 0)
                    {
                        // The initial assignment's result is not checked here; Assign records any
                        // error itself.
                        Assign(listParameters[0], iCurrentLine, ref strResult);
                        listFunctionContext.Add(iCurrentLine);// save reference to this line if it's a new instance                        
                    }

                    else
                    {
                        SetErrorCode(_ScriptLines[iCurrentLine].Line, ErrorCodes.WrongNumberOfParameters);
                        bFailParams = true;
                    }
                }
                else
                {
                    if (listParameters.Count > 2)
                    {
                        Assign(listParameters[2], iCurrentLine, ref strResult);
                    }
                    else
                    {
                        SetErrorCode(_ScriptLines[iCurrentLine].Line, ErrorCodes.WrongNumberOfParameters);
                        bFailParams = true;
                    }
                }

                strResult = "";
                // A parameter error is treated like a false condition, so the body is skipped past
                // the matching NEXT.
                if (listParameters.Count > 1 | bFailParams)
                {
                    if (bFailParams || Evaluate(listParameters[1], ref strResult))
                    {
                        if (!bFailParams && (SyntaxCheckMode || NorsaTec.GlobalHelpers.SafeInt(strResult) != 0))           // if false move to next until block
                        {
                            iNextLine = iCurrentLine + 1;
                        }
                        else
                        {
                            // find matching next
                            int iLevel = 0;
                            int iLine = iCurrentLine + 1;
                            iNextLine = -1;
                            string strKeyword;
                            string strParams;

                            do
                            {
                                strKeyword = "";
                                strParams = "";
                                SplitKeywordAndParameters(_ScriptLines[iLine].Line, ref strKeyword, ref strParams);
                                switch (DispatchKeywords.Instance.KeywordCheck(strKeyword))
                                {
                                    case DispatchKeywords.KeywordType.FOR:
                                        iLevel += 1;
                                        break;
                                    case DispatchKeywords.KeywordType.NEXT:
                                        if (iLevel > 0)
                                            iLevel -= 1;
                                        else
                                            iNextLine = iLine + 1;
                                        break;
                                }
                                if (iNextLine != -1)
                                    break;
                                iLine++;
                            } while (iLine < _ScriptLines.Count);
                            if (listFunctionContext.Count > 0)
                                listFunctionContext.RemoveAt(listFunctionContext.Count - 1);
                        }
                    }
                }
                else
                {
                    SetErrorCode(_ScriptLines[iCurrentLine].Line, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception e)
            {
                LogException(iCurrentLine.ToString(), e);
            }

            if (iNextLine < 0)
                iNextLine = iCurrentLine + 1;

            return iNextLine;
        }

        /// <summary>
        /// Outside syntax-check mode, jumps back to the FOR header on top of the stack, which runs
        /// the step and tests the condition again. While checking syntax, or with an empty stack,
        /// it moves on to the next line.
        /// </summary>
        internal int Keyword_NEXT(int iCurrentLine, List<string> listParameters)
        {
            int iNextLine = -1;
            try
            {
                if (SyntaxCheckMode == false)
                {
                    if (listFunctionContext.Count > 0)                          // if we have a for loop
                        iNextLine = listFunctionContext[listFunctionContext.Count - 1];// Go back to the top of the for loop
                }
            }
            catch (Exception e)
            {
                LogException(iCurrentLine.ToString(), e);
            }

            if (iNextLine < 0)
                iNextLine = iCurrentLine + 1;

            return iNextLine;
        }

        /// <summary>
        /// Same procedure as Keyword_EXITWHILE, with FOR and NEXT as the loop keywords: enclosing
        /// IF entries are popped at their ENDIFs, then the FOR entry, and execution resumes after
        /// the matching NEXT.
        /// </summary>
        internal int Keyword_EXITFOR(int iCurrentLine, List<string> listParameters)
        {
            int iNextLine = -1;

            try
            {
                int iLevel = 0;
                int iLevelIfs = 0;
                int iLine = iCurrentLine + 1;
                iNextLine = -1;
                string strKeyword;
                string strParams;

                do
                {
                    strKeyword = "";
                    strParams = "";
                    SplitKeywordAndParameters(_ScriptLines[iLine].Line, ref strKeyword, ref strParams);
                    switch (DispatchKeywords.Instance.KeywordCheck(strKeyword))
                    {
                        case DispatchKeywords.KeywordType.FOR:
                            iLevel += 1;
                            break;
                        case DispatchKeywords.KeywordType.NEXT:
                            if (iLevel > 0)
                                iLevel -= 1;
                            else
                                iNextLine = iLine + 1;
                            break;
                        case DispatchKeywords.KeywordType.IF:
                            iLevelIfs += 1;
                            break;
                        case DispatchKeywords.KeywordType.ENDIF:
                            if (iLevelIfs > 0)
                                iLevelIfs -= 1;
                            else
                                if (listFunctionContext.Count > 0)
                                listFunctionContext.RemoveAt(listFunctionContext.Count - 1);
                            break;
                    }
                    if (iNextLine != -1)
                        break;
                    iLine++;

                } while (iLine < _ScriptLines.Count);
                if (listFunctionContext.Count > 0)
                    listFunctionContext.RemoveAt(listFunctionContext.Count - 1);
            }
            catch (Exception e)
            {
                LogException(iCurrentLine.ToString(), e);
            }

            if (iNextLine < 0)
                iNextLine = iCurrentLine + 1;

            return iNextLine;
        }

        /// <summary>
        /// -2 tells ExecuteScript to stop without running another line; while checking syntax, the
        /// script simply continues.
        /// </summary>
        internal int Keyword_EXIT(int iCurrentLine, List<string> listParameters)
        {
            int iNextLine = -2;
            if (SyntaxCheckMode)                                    // not in execute mode, only check syntax
                return iCurrentLine + 1;

            return iNextLine;
        }

        public void ParseScriptIntoLines(string strScript)
        {
            int iIndex = 0;
            int iEndOfLine;
            int iLength;
            int iLineNumber = 0;

            _ScriptLines.Clear();

            try
            {
                iLength = strScript.Length;
                if (strScript != null && iLength > 0)
                {
                    // Line feeds at the very start are skipped without being counted as lines.
                    while ((iIndex < iLength) && (strScript[iIndex].Equals('\n') == true))
                    {
                        iIndex++;
                    }

                    while (iIndex < iLength)
                    {
                        iEndOfLine = strScript.IndexOf('\r', iIndex);
                        if (iEndOfLine >= 0)
                        {
                            string strScriptLine = strScript.Substring(iIndex, iEndOfLine - iIndex).Trim();
                            if (strScriptLine.Length > 0 && strScriptLine[0] != ';')			// filter out blank lines and lines starting with a comment
                                _ScriptLines.Add(new ScriptLine(strScriptLine, iLineNumber));
                            iIndex = iEndOfLine + 1;
                        }
                        else
                        {
                            // The last piece has no '\r' after it and is kept or dropped by the
                            // same rule.
                            String strLastScriptLine = strScript.Substring(iIndex, iLength - iIndex).Trim();
                            if (strLastScriptLine.Length > 0 && strLastScriptLine[0] != ';')			// filter out blank lines and lines starting with a comment
                                _ScriptLines.Add(new ScriptLine(strLastScriptLine, iLineNumber));
                            break;
                        }
                        
                        iLineNumber++;
                    }
                }
            }
            catch (Exception e)
            {
                LogException("", e);
            }
        }

        public bool AssignVariable(string strVariableName, string strValue)
        {
            bool bOK = false;

            int iLoop;
            char c;
            string strResolvedVariableName = "";
            string strResult = "";

            // find out if it has a leading valid char
            for (iLoop = 0; iLoop < strVariableName.Length; iLoop++)
            {
                if (strVariableName[iLoop] != ' ')
                    break;
            }

            // An empty name records UnableToAssign and fails.
            if (strVariableName == "")
            {
                SetErrorCode("", ErrorCodes.UnableToAssign);

                return false;    // bail
            }

            c = strVariableName[iLoop];

            switch (c)
            {
                case '$':
                case '#':
                case '@':
                    iLoop += 1;
                    // The closing sign must follow. Without it bOK stays false, which Assign
                    // reports as UnableToAssign.
                    int iTargetEnd = strVariableName.IndexOf(c, iLoop);
                    if (iTargetEnd > 0)
                    {
                        // For $this.Name$ on prompt Login, iLoop is 1 and the closing '$' is at
                        // 10, so Substring(5, 5) gives .Name and the target becomes Login.Name,
                        // without the signs.
                        if (strVariableName.StartsWith(c + "this.", StringComparison.InvariantCultureIgnoreCase))
                        {
                            if (Prompt != null)
                                strResolvedVariableName = Prompt.PromptName.DesignValue + strVariableName.Substring(iLoop + 4, iTargetEnd - iLoop - 4);
                        }
                        else if (strVariableName.StartsWith(c + "parent.", StringComparison.InvariantCultureIgnoreCase))
                        {
                            if (Prompt != null)
                            {
                                if (Prompt.ParentPromptIfSubprompt != null)
                                    strResolvedVariableName = Prompt.ParentPromptIfSubprompt.PromptName.DesignValue + strVariableName.Substring(iLoop + 6, iTargetEnd - iLoop - 6);
                            }
                        }
                        else
                            strResolvedVariableName = strVariableName.Substring(iLoop, iTargetEnd - iLoop);

                        switch (c)
                        {
                            case '$':
                                if (this.SyntaxCheckMode)
                                    bOK = Program.GetResponse(strResolvedVariableName, ref strResult);
                                else
                                    bOK = Program.SetResponse(strResolvedVariableName, strValue);
                                break;
                            case '#':
                                if (this.SyntaxCheckMode)
                                    bOK = Program.GetLookup(strResolvedVariableName, ref strResult);
                                else
                                    bOK = Program.SetLookup(strResolvedVariableName, strValue);
                                break;
                            // Globals are stored under the full text, including both '@' signs,
                            // which is also how EvaluateToObject reads them.
                            case '@':
                                if (this.SyntaxCheckMode)
                                    bOK = true;
                                else
                                    bOK = _GlobalVariables.AssignVariable(strVariableName, strValue);
                                break;
                        }
                    }
                    break;
                default:
                    // might be a this.?
                    if (strVariableName.StartsWith("this.", StringComparison.InvariantCultureIgnoreCase))
                    {
                        if (Prompt != null)
                            strResolvedVariableName = Prompt.PromptName.DesignValue + strVariableName.Substring(4);
                        else
                            strResolvedVariableName = strVariableName;
                    }
                    else if (strVariableName.StartsWith("parent.", StringComparison.InvariantCultureIgnoreCase))
                    {
                        if (Prompt != null && Prompt.ParentPromptIfSubprompt != null)
                            strResolvedVariableName = Prompt.ParentPromptIfSubprompt.PromptName.DesignValue + strVariableName.Substring(6);
                        else
                            strResolvedVariableName = strVariableName;
                    }
                    else
                        strResolvedVariableName = strVariableName.Substring(iLoop);

                    // A period anywhere in the resolved name makes the target a program property,
                    // so this.Value on prompt Login sets Login.Value. When Program is null, the
                    // write fails.
                    int iLastPeriod = strResolvedVariableName.LastIndexOf('.');
                    if (iLastPeriod >= 0)
                    {
                        if (Program != null)
                        {
                            if (this.SyntaxCheckMode)
                                bOK = true;
                            else
                                bOK = Program.SetProperty(strResolvedVariableName, strValue);
                        }
                    }
                    else
                    {
                        // While checking syntax, the local receives its own name as its value, so
                        // later lines that read it find a value.
                        if (this.SyntaxCheckMode)
                        {
                            _varLocalVariables.AssignVariable(strVariableName, strVariableName);
                            bOK = true;
                        }
                        else
                            bOK = _varLocalVariables.AssignVariable(strVariableName, strValue);
                    }
                    break;
            }

            return bOK;
        }

        /// <summary>
        /// Warns against the line currently being executed, highlighting the first occurrence of
        /// strExpression in it.
        /// </summary>
        public void AddWarning(string strExpression, WarnCodes eWarnCode)
        {
            AddWarning(strExpression, -1, eWarnCode, 0, -1);
        }

        /// <summary>
        /// One warning: its code, message, source text and the zero-based source line it refers to,
        /// with Start and End marking a range in that line. CompareTo orders warnings by line only,
        /// so sorting WarnList groups them by line, and warnings on the same line compare as equal.
        /// </summary>
        public class Warning : IComparable
        {
            public WarnCodes warnCode;
            public string WarnMessage;
            public string WarnSource;
            public int WarnLine;
            public int Start;
            public int End;
            public int CompareTo(object obj)
            {
                Warning wrn = (Warning)obj;
                if (obj == null)
                    return 0;
                if (wrn.WarnLine > this.WarnLine)
                    return -1;
                else if (wrn.WarnLine == this.WarnLine)
                    return 0;
                else if (wrn.WarnLine < this.WarnLine)
                    return 1;
                else
                    return 0;
            }
        }
        public enum WarnCodes
        {
            NoWarn = 0,                 // No Warn
            UnexpectedText = 1,			// Unexpected text !important
            MismatchedParen = 2,        // Mismatched Parenthesis !important important
            MismatchedDoubleQuote = 3,  // Mismatched Double Quote !important important
            EmptyParam = 4,             // Empty parameter
            OrphanElse = 5,             // else with no matching if
            OrphanElseif = 6,           // elseif with no matching if
            OrphanEndif = 7,            // endif with no matching if              
            OrphanNext = 8,             // next with no matching for
            OrphanWend = 9,             // wend with no matching while
            BlankOperand = 10,			// Blank operand expression, may be unintended 
            UnassignedLocal = 11,       // Referenced Unassigned Local Variable
            PropertyNotFound = 12,      // Unable to evaluate property
        }

        /// <summary>
        /// Builds the same Prompt.Element.Property:N -&gt; prefix as PropertySource, for warning
        /// text.
        /// </summary>
        private string WarnPropertySource(int iLine)
        {
            string strResult = "";

            try
            {
                if (Property != null)
                {
                    string strPropName = "";
                    string strPromptName = "";
                    string strElementName = "";

                    strPropName = Property.PropertyName;
                    if (Property.Parent != null)
                    {
                        ITElement elem = Property.Parent as ITElement;
                        if (elem != null)
                        {
                            strElementName = elem.ElementName.DesignValue;

                            ITPrompt prompt = elem.Parent;
                            if (prompt != null)
                                strPromptName = prompt.PromptName.DesignValue;
                        }
                    }

                    if (strPromptName.Length > 0)
                        strResult += strPromptName + ".";

                    if (strElementName.Length > 0)
                        strResult += strElementName + ".";

                    strResult += strPropName;

                    if (iLine >= 0) strResult += ":" + (iLine + 1).ToString();

                    strResult += " -> ";
                }
            }
            catch { }
            return strResult;
        }

        /// <summary>
        /// Adds a warning unless IgnoreErrors is set; unlike errors, repeated warnings are all
        /// appended. iLine is a zero-based source line number, or -1 for the line at iCurrentLine.
        /// When strExpression is given, its first occurrence in the line sets the range; otherwise
        /// start and end are used, with -1 meaning the end of the line. The warning also goes to
        /// the debugger, with a one-based line, and to the file log.
        /// </summary>
        public void AddWarning(string strExpression, int iLine, WarnCodes eWarnCode, int start, int end)
        {
            if (IgnoreErrors == false)
            {
                string strNotEmpty = "";
                if (iLine == -1)
                {
                    iLine = _ScriptLines[iCurrentLine].LineNumber;
                    strNotEmpty = _ScriptLines[iCurrentLine].Line;
                }
                else
                {
                    // The line is found by its source number, not by its index in the list.
                    strNotEmpty = _ScriptLines.Find(l => l.LineNumber == iLine).Line;
                }

                // add new warning
                Warning wrn = new Warning();
                wrn.warnCode = eWarnCode;
                wrn.WarnLine = iLine;
                wrn.WarnSource = WarnPropertySource(iLine);
                wrn.WarnSource += strNotEmpty;

                wrn.WarnMessage = TranslateWarningMessage(eWarnCode);

                // find location for highlighting error
                if (strExpression != "")
                {
                    wrn.Start = strNotEmpty.IndexOf(strExpression);
                    wrn.End = wrn.Start + strExpression.Length;
                }
                else
                {
                    wrn.Start = start;
                    wrn.End = end == -1 ? strNotEmpty.Length : end;
                }


                WarnList.Add(wrn);
                if (_Debugger != null)
                    _Debugger.AddOutputMessage("Script Warning: " + wrn.WarnMessage + " " + wrn.WarnSource, Property, iLine + 1, TalnoVikDebug.OutputLogLevel.Warning);
                ErrorLogging.LogExceptionToFileOnly("Script Warning: " + wrn.WarnMessage + " " + wrn.WarnSource, null);
            }
        }

        /// <summary>
        /// Returns the message prefix for a warning code; NoWarn and unknown codes give an empty
        /// string.
        /// </summary>
        private string TranslateWarningMessage(WarnCodes eWarnCode)
        {
            switch (eWarnCode)
            {
                case WarnCodes.NoWarn:
                    break;
                case WarnCodes.UnexpectedText:
                    return "Unexpected Text:";
                case WarnCodes.MismatchedParen:
                    return "Mismatched parenthesis:";
                case WarnCodes.MismatchedDoubleQuote:
                    return "Mismatched double quote:";
                case WarnCodes.EmptyParam:
                    return "Empty Parameter:";
                case WarnCodes.OrphanElse:
                    return "Unexpected else:";
                case WarnCodes.OrphanElseif:
                    return "Unexpected elseif:";
                case WarnCodes.OrphanEndif:
                    return "Unexpected endif:";
                case WarnCodes.OrphanNext:
                    return "Unexpected next keyword:";
                case WarnCodes.OrphanWend:
                    return "Unexpected wend:";
                case WarnCodes.BlankOperand:
                    return "Empty Operand:";
                case WarnCodes.UnassignedLocal:
                    return "Referenced Unassigned Local Variable:";
                case WarnCodes.PropertyNotFound:
                    return "Unable to evaluate property:";
                default:
                    break;
            }
            return "";
        }

        /// <summary>
        /// Checks each kept line on its own for balanced parentheses and double quotes, ignoring
        /// parentheses inside quotes. A ')' with nothing open warns at that character and stops
        /// scanning the line. An unclosed '(' warns from the first '(' in the line to its end, and
        /// an odd number of quotes warns from the first quote to the end. Unlike FindMatchingParen,
        /// a backslash here does not keep a quote from toggling.
        /// </summary>
        private void ValidateParensQuotes()
        {
            Int32 i;
            Int32 iParenLevel;
            Int32 iLen;
            Int32 iStart=-1;
            Int32 iQStart = -1;

            bool bQuote;
            string strLine;
            char[] charArr;

            foreach (ScriptLine sl in _ScriptLines)
            {
                iParenLevel = 0;
                bQuote = false;

                iStart = -1;
                iQStart = -1;

                Int32 iLineNum = sl.LineNumber;
                strLine = sl.Line;

                charArr = strLine.ToCharArray();
                iLen = charArr.Length;
                for (i = 0; i < iLen; i++)
                {
                    if (strLine[i] == '(')
                    {
                        if (bQuote == false)
                        {
                            iParenLevel++;
                            if (iStart < 0)
                                iStart = i;
                        }
                    }
                    else if (strLine[i] == ')')
                    {
                        if (bQuote == false)
                        {
                            if (iParenLevel == 0)
                            {
                                AddWarning("Unexpected ')':", iLineNum, WarnCodes.MismatchedParen, i, i + 1);
                                break;
                            }
                            else
                                iParenLevel--;
                        }
                    }
                    else if (strLine[i] == '"')
                    {
                        if (bQuote == true)
                            bQuote = false;
                        else
                            bQuote = true;
                        if (iQStart < 0) iQStart = i;
                    }
                }
                if (iParenLevel > 0)
                {
                    AddWarning("", iLineNum, WarnCodes.MismatchedParen, iStart, strLine.Length);
                }

                if (bQuote == true)
                {
                    AddWarning("", iLineNum, WarnCodes.MismatchedDoubleQuote, iQStart, strLine.Length);
                }
            }
        }

        /// <summary>
        /// Error kinds recorded by SetErrorCode; TranslateErrorMessage supplies each one's message
        /// prefix.
        /// </summary>
        public enum ErrorCodes
        {
            NoError = 0,
            UnableToParse = 1,
            VariableNotFound = 2,
            NoMatchingDollar = 3,
            NoMatchingPound = 4,
            NoMatchingAt = 5,
            SyntaxError = 6,
            MissingClosingParen = 7,
            MissingClosingQuote = 8,
            ErrorInExpression = 9,
            UnableToAssign = 10,
            IllegalAssign = 11,
            NumericStartPos = 12,
            NumericLength = 13,
            CaseSensitive = 14,
            WrongNumberOfParameters = 15,
            MissingTerminatingKeyword = 16,
            MismatchedKeyword = 17
        }

        public delegate void BackgroundProgressEventDelegate(Dictionary<string, string> dcVariables);

        /// <summary>
        /// Delegate to call the event for showing progress in a background thread
        /// </summary>
        public BackgroundProgressEventDelegate delBackgroundProgress;

        /// <summary>
        /// Set when the debugger's breakpoint check returns false. From then on ExecuteScript
        /// returns NoError at once, and engines built from this one with the copy constructor
        /// inherit the flag.
        /// </summary>
        private bool _eventExitScriptEngine = false;

        public EvneNex.ValidationFiles.ITValidationFileReader ValFileReader;
        /// <summary>
        /// When true, SetErrorCode takes ErrorLine as the index of the failing line instead of
        /// iCurrentLine.
        /// </summary>
        private bool _ScriptEnginePreChecks = false;
    }
}
