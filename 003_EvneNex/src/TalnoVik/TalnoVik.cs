/*
 * Interprets a small line-based script language. ParseScriptIntoLines turns the text into numbered
 * lines, and ExecuteScript walks them by index, giving each line to the keyword dispatcher first
 * and, when it is not a keyword, to Assign. Assign and the keyword handlers evaluate text through
 * the recursive EvaluateToObject, which splits on the loosest operator outside quotes and
 * parentheses and then resolves what is left as a response, lookup, global, literal, group,
 * function call, constant, property or local. The Keyword_ methods return the index of the next
 * line to run and share the listFunctionContext stack for IF and loop state. The first error is
 * kept in the Error fields, warnings pile up in WarnList, and SyntaxCheck runs pairing checks
 * before executing the script in SyntaxCheckMode.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using NorsaTec;
using EvneNex.ValidationFiles;
using EvneNex;
using EvneNex.Prompts;
using EvneNex.Elements;
using EvneNex.GlobalScripts;
using EvneNex.PromptScripts;

namespace TalnoVik
{
    /// <summary>
    /// One engine instance holds the parsed lines, the index of the line being run, local
    /// variables, the first error, the warning list and the control-flow stack. The copy
    /// constructor lets a second engine reuse the same globals, debugger and weak references while
    /// starting with its own lines, locals and error state.
    /// </summary>
    public class TalnoVik
    {
        #region Class ScriptLine

        /// <summary>
        /// Pairs the trimmed text of a kept line with its zero-based line number in the original
        /// script text. Blank lines and ';' lines are dropped during parsing, so an index into
        /// _ScriptLines and the source line number can differ: the script "a=1\r\n\r\nb=2" gives
        /// the entries ("a=1", 0) and ("b=2", 2).
        /// </summary>
        private class ScriptLine
        {
            /// <summary>
            /// Zero-based source line number. GetCurrentLine adds 1 to it for display, while
            /// SetCurrentLine, AddWarning and the outline ranges work with the zero-based value.
            /// </summary>
            public int LineNumber;
            /// <summary>
            /// Already trimmed by ParseScriptIntoLines; a stored line is never empty and does not
            /// start with ';'.
            /// </summary>
            public string Line;
            
            public ScriptLine(string strScriptLine, int iLineNumber)
            {
                Line = strScriptLine;
                LineNumber = iLineNumber;
            }
        }
        #endregion

        #region Class Warning

        /// <summary>
        /// One entry in WarnList. Unlike errors, warnings do not stop execution and any number of
        /// them can pile up during one run or syntax check.
        /// </summary>
        public class Warning : IComparable
        {
            public WarnCodes warnCode;
            public string WarnMessage;
            public string WarnSource;
            /// <summary>
            /// Zero-based source line number (ScriptLine.LineNumber), not an index into
            /// _ScriptLines; the debugger is given this value plus 1.
            /// </summary>
            public int WarnLine;
            /// <summary>
            /// Start and End bound the highlighted text inside the source line, End exclusive: the
            /// expression "&amp;" in the line "x = a &amp;" gives Start 6 and End 7.
            /// </summary>
            public int Start;
            public int End;

            #region IComparable Members
            public int CompareTo(object obj)
            {
                Warning w = (Warning)obj;
                if (obj == null)
                {
                    return 0;
                }
                else
                {
                    if (w.WarnLine > this.WarnLine)
                    {
                        return -1;
                    }
                    if (w.WarnLine == this.WarnLine)
                    {
                        return 0;
                    }
                    if (w.WarnLine < this.WarnLine)
                    {
                        return 1;
                    }
                    return 0;
                }
            }
            #endregion
        }
        #endregion

        #region Enums

        /// <summary>
        /// Values held in ErrorCode and turned into text by TranslateErrorMessage. NoError (0) is
        /// the state SetErrorCode requires before it records anything, which is what makes the
        /// first error stick.
        /// </summary>
        public enum ErrorCodes
        {                
            NoError = 0,
            UnableToParse,
            VariableNotFound,
            NoMatchingDollar,
            NoMatchingPound,
            NoMatchingAt,
            SyntaxError,
            MissingClosingParen,
            MissingClosingQuote,
            ErrorInExpression,
            UnableToAssign,
            IllegalAssign,
            NumericStartPos,
            NumericLength,
            CaseSensitive,
            WrongNumberOfParameters,
            MissingTerminatingKeyword,
            MismatchedKeyword
            
        }
        /// <summary>
        /// Binary operators that SplitOperator can report. None means no operator was found outside
        /// quotes and parentheses, and EvaluateToObject then treats the whole text as a single
        /// operand in its default branch.
        /// </summary>
        private enum ExpressionOperators
        {
            None = 0,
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

        #endregion

        #region Class ValidateKeywordLine

        /// <summary>
        /// Stack entry used by ValidateKeywords for each open IF, FOR or WHILE. iLine is the
        /// opener's index in _ScriptLines and iLastOutline the index where the current foldable
        /// region starts, moved forward at each ELSE or ELSEIF.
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
                // The first outline region of a block starts at the opener itself, so an IF with
                // no ELSE folds as one region from the IF line to the ENDIF line.
                iLastOutline = Line;
            }
        }

        #endregion
        /// <summary>
        /// When true, execution carries on past failing lines, every keyword line is followed by
        /// the next line whatever it returns, loops enter their body once, and assignments to
        /// responses and lookups only check that the target exists instead of writing it.
        /// </summary>
        public bool SyntaxCheckMode = false;
        /// <summary>
        /// While set, SetErrorCode and AddWarning record nothing; EvaluateIgnoreErrors switches it
        /// on for one evaluation and then puts back the previous value.
        /// </summary>
        public bool IgnoreErrors = false; // to support EvaluateIgnoreErrors

        /// <summary>
        /// Index into _ScriptLines (not a source line number) of the line being run. ExecuteScript
        /// moves it, and SetErrorCode and AddWarning read it to find the text of the offending
        /// line.
        /// </summary>
        private int iCurrentLine = 0;
        /// <summary>
        /// Holds the first error recorded since the last Reset. Outside syntax checking,
        /// ExecuteScript refuses to run any line while it is not NoError.
        /// </summary>
        public ErrorCodes ErrorCode = ErrorCodes.NoError;
        public string ErrorMessage;
        public string ErrorSource;
        /// <summary>
        /// After SetErrorCode this is the zero-based source line number of the error. During the
        /// pre-checks ValidateKeywords first stores an _ScriptLines index here, which SetErrorCode
        /// reads as the line to report and then replaces with the source line number.
        /// </summary>
        public int ErrorLine;
        /// <summary>
        /// ErrorStart and ErrorEnd are character offsets of the reported text within the error
        /// line, end exclusive.
        /// </summary>
        public int ErrorStart;
        public int ErrorEnd;

        /// <summary>
        /// Checked after every Assign: once set, Assign returns without storing its value and
        /// ExecuteScript leaves its loop.
        /// </summary>
        public bool ForceExit;
        public NorsaTec.ITHardwareBase.ITHardwareBase.ResumeScriptReasons ForceExitReason;
        public TalnoVik ChildScriptEngine;
        public int MessageResponse;

        /// <summary>
        /// Shared list handed in by Reset and passed by reference to engines made with the copy
        /// constructor, so an '@' variable written by one of them is read by the others.
        /// </summary>
        private VariableList _GlobalVariables;       
        /// <summary>
        /// The program, prompt and property are held through WeakReference, so the engine does not
        /// keep them alive; the Program, Prompt and Property accessors return null once a target is
        /// gone or was null.
        /// </summary>
        private WeakReference _Program;
        private WeakReference _Prompt;
        private WeakReference _Property;
        private TalnoVikDebug _Debugger;
        /// <summary>
        /// The parsed script being run. GlobalScript, GlobalScriptFile and PromptScript reparse
        /// into this same list, so after such a call this engine holds the called script's lines,
        /// not the caller's.
        /// </summary>
        private List<ScriptLine> _ScriptLines = new List<ScriptLine>(100);
        public ITValidationFileReader ValFileReader;

        /// <summary>
        /// Characters that end a keyword in SplitKeywordAndParameters; '(' is among them so "IF(x)"
        /// splits into "IF" and "(x)" with no space needed.
        /// </summary>
        private char[] _caWhitespace = new char[] { ' ', '(', '\t' };

        // this lives on for the lifetime of the property    
        public List<Warning> WarnList = new List<Warning>();
        /// <summary>
        /// Each tuple is (first, last) zero-based source line of a foldable region.
        /// ValidateKeywords adds them and SyntaxCheck clears the list before each check.
        /// </summary>
        public List<Tuple<int, int>> OutlineRanges = new List<Tuple<int, int>>();

        /// <summary>
        /// Plain variable names without a dot; Reset clears it, and
        /// CreateGlobalScriptLocalVariables adds script parameters to it.
        /// </summary>
        private VariableList _varLocalVariables = new VariableList();
        /// <summary>
        /// Shared stack for IF, WHILE and FOR state: -1 or 0 for IF blocks, the opener's line index
        /// for loops.
        /// </summary>
        private List<int> listFunctionContext = new List<int>();

        // background script
        public BackgroundProgressEventDelegate delBackgroundProgress;
        /// <summary>
        /// Set when the debugger's breakpoint check returns false. From then on ExecuteScript
        /// returns NoError at once without running a line, and the copy constructor carries the
        /// flag into any new engine made from this one.
        /// </summary>
        private bool _eventExitScriptEngine;
        /// <summary>
        /// True only while SyntaxCheck runs ValidateParensQuotes and ValidateKeywords; it tells
        /// SetErrorCode to take the line index from ErrorLine, because iCurrentLine does not point
        /// at the line being checked.
        /// </summary>
        private bool _ScriptEnginePreChecks;

        //properties

        internal VariableList LocalVariables
        {
            // Exposes the same list object, so changes made through it are seen by AssignVariable
            // and EvaluateToObject.
            get
            {
                return _varLocalVariables;
            }
        }
        internal VariableList GlobalVariables
        {
            get
            {
                return _GlobalVariables;
            }
        }

        public ITProgramCore Program
        {
            get
            {
                // Null when the program has been collected or Reset was given null; the evaluator
                // and AssignVariable read through this accessor each time.
                return _Program.Target as ITProgramCore;
            }
        }

        public ITPrompt Prompt
        {
            get
            {
                return _Prompt.Target as ITPrompt;
            }
        }
        public ITProperty Property
        {
            get
            {
                return _Property.Target as ITProperty;
            }
        }
        public TalnoVikDebug Debugger
        {
            get
            {
                return _Debugger;
            }
        }

        public int DialogResponse;
        /// <summary>
        /// Same list object as WarnList, not a copy.
        /// </summary>
        public List<Warning> WarningList
        {
            get
            {
                return WarnList;
            }
        }

        #region Constructor
        /// <summary>
        /// Leaves the weak references unset, so Reset must run before Program, Prompt or Property
        /// are read.
        /// </summary>
        internal TalnoVik()
        {

        }
        /// <summary>
        /// Shares the globals, the debugger and the very same WeakReference objects, but starts
        /// with its own empty lines, locals, warnings, error state and control stack. An exit
        /// already requested on the old engine is copied so the new one stops at once as well.
        /// </summary>
        internal TalnoVik(TalnoVik old)
        {
            this._GlobalVariables = old._GlobalVariables;
            this._Debugger = old._Debugger;
            this._Program = old._Program;
            this._Prompt = old._Prompt;
            this._Property = old._Property;
            if (old._eventExitScriptEngine == true)
            {
                this._eventExitScriptEngine = true;
            }
        }
        #endregion

        // Script Engine Interface
        internal void Reset(string strScript, VariableList GlobalVariables, ITProgramCore Program, ITPrompt Prompt, ITProperty Property, TalnoVikDebug Debugger)
        {
            // Only the error code is cleared, not ErrorMessage or the position fields, because
            // SetErrorCode overwrites all of them whenever it records a new error.
            ErrorCode = ErrorCodes.NoError;
            _varLocalVariables.Clear();
            _GlobalVariables = GlobalVariables;
            _Debugger = Debugger;
            // Registers this engine with the debugger so it knows which engine it is stepping;
            // with no debugger nothing is registered.
            if (Debugger != null)
            {
                Debugger.SetEngine(this);
            }
            _Program = new WeakReference(Program);
            _Prompt = new WeakReference(Prompt);
            _Property = new WeakReference(Property);
            // Parsing comes last so the lines are in place for any error that SetErrorCode reports
            // against them.
            ParseScriptIntoLines(strScript);
        }

        /// <summary>
        /// Changes which property names the source of later errors and warnings; GlobalScript and
        /// PromptScript point it at the called script's own property.
        /// </summary>
        internal void SetProperty(ITProperty prop)
        {
            this._Property = new WeakReference(prop);
        }

        #region Public Methods
        
        /// <summary>
        /// Returns the one-based source line of the line about to run. Past the end it returns the
        /// last line's zero-based number, and 0 for an empty script: with kept lines numbered 0 and
        /// 2, index 1 gives 3 and an index of 2 gives 2.
        /// </summary>
        public int GetCurrentLine()
        {
            if (iCurrentLine >= _ScriptLines.Count)
            {
                if (_ScriptLines.Count > 0)
                {
                    return _ScriptLines[_ScriptLines.Count - 1].LineNumber;
                }
                return 0;
            }
            return _ScriptLines[iCurrentLine].LineNumber + 1;
        }
        /// <summary>
        /// Takes a zero-based source line number and moves to the entry with that number; a number
        /// with no entry, such as a blank or ';' line, leaves the position where it was.
        /// </summary>
        public void SetCurrentLine(int iLine)
        {
            int iScriptLineIndex = _ScriptLines.FindIndex(delegate(ScriptLine l) { return l.LineNumber == iLine; });
            if (iScriptLineIndex >= 0)
            {
                iCurrentLine = iScriptLineIndex;
            }
        }

        /// <summary>
        /// Runs one statement line. It scans from the left for the first '=', stopping at the first
        /// '"' or '(': "x = 1 + 2" stores 3 in x, "Beep(1)" stops at '(' and is evaluated whole,
        /// and "\"a=b\"" stops at the quote and is evaluated whole as a literal.
        /// </summary>
        public bool Assign(string strScriptLine, int iCurrentLine, ref string strResult)
        {
            bool b = true;
            bool bFound = false;
            bool bAssign = false;
            int i = 0;

            // An empty line is accepted without evaluating anything and leaves strResult as it
            // was.
            if (strScriptLine.Length > 0)
            {                      
                // find the first '=' that is not within a '(' or '"'
                while (!bFound)
                {
                    switch (strScriptLine[i])
                    {
                        case '\"':
                            bFound = true;
                            break;
                        case '(':
                            bFound = true;
                            break;
                        case '=':
                            bAssign = true;
                            bFound = true;
                            break;
                        default:
                            i++;
                            if (i >= strScriptLine.Length)
                            {
                                bFound = true;
                            }
                            break;
                    }
                }

                // The left side is the text before the '=' and the right side the text after it,
                // both trimmed: "$name$ = \"Bob\"" gives "$name$" and "\"Bob\"".
                if (bAssign)
                {
                    // Found a "="
                    string strResultCopy = "";
                    string strLHS = strScriptLine.Substring(0, i).Trim();
                    i++;
                    string strRHS = strScriptLine.Substring(i).Trim();
                    // The right side is evaluated into its own string, so an assignment line
                    // leaves the caller's strResult untouched; only lines without an assignment
                    // pass their value back through strResult.
                    b = Evaluate(strRHS, ref strResultCopy);
                    // A forced exit during evaluation returns before the store, so the target
                    // keeps its old value.
                    if (ForceExit)
                    {
                        return b;
                    }
                    if (b)
                    {
                        // AssignVariable picks the target kind from the left-hand text; a failed
                        // store records UnableToAssign against that text, which SetErrorCode
                        // ignores if an earlier error is already held.
                        if (AssignVariable(strLHS, strResultCopy))
                        {
                            b = true;
                        }
                        else
                        {
                            SetErrorCode(strLHS, TalnoVik.ErrorCodes.UnableToAssign);
                        }
                    }
                }
                else
                {
                    // No "="
                    b = Evaluate(strScriptLine, ref strResult);
                }                
            }
            return b;
        }
        /// <summary>
        /// Delegates to DispatchConstants; a false return means the text is not a known constant,
        /// and EvaluateToObject then tries a property, a local or the raw text.
        /// </summary>
        internal bool TranslateConstant(string strExpression, ref string strResult)
        {
            return DispatchConstants.Instance.GetConstantValue(this, strExpression, ref strResult);
        }
        /// <summary>
        /// The 1 and -1 bounds only apply when strExpression is "", where -1 stands for "to the end
        /// of the line".
        /// </summary>
        public void SetErrorCode(string strExpression, ErrorCodes eErrorCode)
        {
            SetErrorCode(strExpression, eErrorCode, 1, -1);
        }
        /// <summary>
        /// Records only the first error since the last Reset, and nothing while IgnoreErrors is
        /// set. A non-empty expression is located by its first occurrence in the line text: in "x =
        /// foo(" the expression "foo(" gives ErrorStart 4 and ErrorEnd 8.
        /// </summary>
        public void SetErrorCode(string strExpression, ErrorCodes eErrorCode, int start, int end)
        {
            if (ErrorCode == ErrorCodes.NoError && !IgnoreErrors)
            {
                ErrorCode = eErrorCode;
                int iLine = iCurrentLine;
                // During the pre-checks iCurrentLine still refers to execution, so the caller puts
                // the _ScriptLines index of the checked line in ErrorLine beforehand.
                if (_ScriptEnginePreChecks)
                {
                    iLine = ErrorLine;
                }
                if (strExpression != "")
                {
                    ErrorStart = _ScriptLines[iLine].Line.IndexOf(strExpression);
                    ErrorEnd = ErrorStart + strExpression.Length;
                }
                else
                {
                    ErrorStart = start;
                    // With an empty expression the caller's bounds are used, and an end of -1
                    // stretches to the end of the line.
                    ErrorEnd = end == -1 ? _ScriptLines[iLine].Line.Length : end;
                }
                // ErrorLine becomes the zero-based source line number; PropertySource prints it
                // plus 1, and the debugger is given ErrorLine + 1.
                ErrorLine = (this._ScriptLines[iLine].LineNumber);
                
                // ErrorMessage is set before ErrorSource is built so both are ready for the
                // debugger and the log below.
                TranslateErrorMessage(eErrorCode);
                // The source reads "Prompt.Element.Property:N -> " followed by the full text of
                // the offending line.
                ErrorSource = PropertySource(ErrorLine);

                if (iLine >= 0)
                {
                    ErrorSource += _ScriptLines[iLine].Line;
                }
                else
                {
                    ErrorSource += strExpression;
                }

                if (_Debugger != null)
                {
                    // Each recorded error goes to the debugger output, when there is a debugger,
                    // and to the log file.
                    _Debugger.AddOutputMessage("Script Error: " + ErrorMessage + " " + ErrorSource, this.Property, ErrorLine + 1, TalnoVikDebug.OutputLogLevel.Error);
                }
                ErrorLogging.LogExceptionToFileOnly("Script Error: " + ErrorMessage + " " + ErrorSource, null);
            }
        }
                
        /// <summary>
        /// Builds the "Prompt.Element.Property:N -&gt; " prefix from this.Property and its parent
        /// chain; a name is included only when it is non-empty and ":N" only when iLine is not
        /// negative. Prompt "P1", element "Btn", property "OnClick" and iLine 4 give
        /// "P1.Btn.OnClick:5 -&gt; "; with no property the result is "".
        /// </summary>
        private string PropertySource(int iLine)
        {
            // Prompts contain Elements contain Properties, and these three
            // variables hold each level.
            string strPromptName = "";
            string strElementName = "";
            string strPropertyName = "";

            // Where are we? Dig out prompt, element, property
            string propertySource = "";
            // An exception while reading the chain is swallowed, and whatever prefix was built
            // before it is returned.
            try
            {
                if (this.Property != null)
                {
                    strPropertyName = this.Property.PropertyName;
                    if (Property.Parent != null)
                    {
                        // The element and prompt names are only included when the parent is an
                        // ITElement; a property whose parent is a prompt directly contributes its
                        // own name alone.
                        ITElement objProperty = Property.Parent as ITElement;
                        if (objProperty != null)
                        {
                            strElementName = objProperty.ElementName.DesignValue;
                            ITPrompt objPrompt = objProperty.Parent;
                            if (objPrompt != null)
                            {
                                strPromptName = objPrompt.PromptName.DesignValue;
                            }                            
                        }
                    }

                    // *** PROMPT.ELEMENT.PROPERTY:LINE -> LINE OF SCRIPT ***
                    if (strPromptName.Length > 0)  // Promptname is there
                    {
                        propertySource = propertySource + strPromptName + ".";
                    }
                    if (strElementName.Length > 0)  // Elementname is there
                    {
                        propertySource = propertySource + strElementName + ".";
                    }
                    propertySource += strPropertyName;

                    if (iLine >= 0)
                    {
                        propertySource += ":" + (iLine + 1);  // adjust for 0-based indexing
                    }

                    propertySource += " -> ";
                }
            }
            catch
            {
                // This should never happen.
            }
            return propertySource;
        }
        private void TranslateErrorMessage(ErrorCodes eErrorCode)
        {
            // NoError leaves ErrorMessage as it was, while an unlisted code clears it to "".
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
        /// Logs to file only, without the property and with line -1; the prefix from
        /// PropertySource(-1) names the current property without a line number.
        /// </summary>
        public void LogExceptionToFileOnly(string strExpression, Exception ex)
        {
            LogExceptionToFileOnly(strExpression, ex, null, -1);
        }
        /// <summary>
        /// The prefix from PropertySource(-1) names the engine's own property, while prop and line
        /// are passed on to ErrorLogging unchanged.
        /// </summary>
        public void LogExceptionToFileOnly(string strExpression, Exception ex, ITProperty prop, int line)
        {
            string strSource = PropertySource(-1) + strExpression;
            ErrorLogging.LogExceptionToFileOnly(strSource, ex, prop, line);
        }
        /// <summary>
        /// Every catch block in this class reports through here, so a logged exception always
        /// carries the current property name ahead of the expression or line index it was given.
        /// </summary>
        public void LogException(string strExpression, Exception ex)
        {
            string strSource = PropertySource(-1) + strExpression;
            ErrorLogging.LogException(strSource, ex);
        }

        /// <summary>
        /// The old flag is put back afterwards, so a nested call inside an outer ignoring call
        /// keeps ignoring. Because EvaluateToObject catches its own exceptions, the restore line is
        /// reached whenever Evaluate returns.
        /// </summary>
        public bool EvaluateIgnoreErrors(string strExpression, ref string strResult)
        {
            bool oldIgnoreErrors = IgnoreErrors;
            IgnoreErrors = true;
            bool b = Evaluate(strExpression, ref strResult);
            IgnoreErrors = oldIgnoreErrors;
            return b;
        }
        /// <summary>
        /// Returns whether evaluation succeeded; the text is separate. A double is written with up
        /// to ten decimals and no trailing zeros in the current culture, so 7.0 gives "7" and 1.0/3
        /// gives "0.3333333333"; other values use ToString and a null result gives "".
        /// </summary>
        public bool Evaluate(string strExpression, ref string strResult)
        {
            object oExpression = null;
            bool bIsEval = false;
            bIsEval = EvaluateToObject(strExpression, ref oExpression);
            if (oExpression != null)
            {
                if (oExpression is double)
                {
                    strResult = ((double)oExpression).ToString("0.##########");
                }
                else
                {
                    strResult = oExpression.ToString();
                }
            }
            else
            {
                strResult = "";
            }
            return bIsEval;
        }
        /// <summary>
        /// Recursive core of evaluation. A non-string input is passed through as it is. A string is
        /// split by SplitOperator; each operator case evaluates both halves by recursion and
        /// combines them, and the default case resolves a single operand. Logic and comparison
        /// results are the doubles 0 or 1, and an exception is logged instead of rethrown.
        /// </summary>
        private bool EvaluateToObject(object oExpression, ref object oResult)
        {
            bool bIsEval = false;
            string tmpLeft = null, tmpRight = null;
            // Failure paths leave this "" so callers never see a value from a half-finished
            // evaluation.
            oResult = "";

            // First we check to see if the Expression is not a string.
            if (oExpression is string == false)
            {
                // If the object is not a string, then just move it to the result.
                oResult = oExpression;

                // And report back the top level call, that the evaluation succeeded.
                bIsEval = true;
            }
            else
            {
                // If the object is a string, move it to a local string.
                string strExpression = oExpression as string;

                // If the string is not null
                if (strExpression != null)
                {
                    try
                    {
                        // Split the operators from the statement in order to find the highest-priority operators,
                        //  as we should allways resolve the bottom first, and then things can evaluate top down!
                        ExpressionOperators op = SplitOperator(strExpression, ref tmpLeft, ref tmpRight);

                        // Evaluate the expression (left and right).
                        switch (op)
                        {
                            // i.e. $p1$ && $p2$
                            case ExpressionOperators.LogicalAnd:

                                // A blank side only raises a warning and evaluation goes on; the
                                // blank text itself evaluates to "" in the default branch.
                                if (tmpLeft == "" || tmpRight == "")
                                {
                                    AddWarning("&&", WarnCodes.BlankOperand);
                                }

                                // Both starting values are overwritten by the recursive calls
                                // before they are read.
                                object oLeft1 = 0d, oRight1 = 0d;

                                // Evaluate the left side expression and if it evaluates
                                if (EvaluateToObject(tmpLeft, ref oLeft1))
                                {
                                    // Evaluate the right side expression and if it evaluates
                                    if (EvaluateToObject(tmpRight, ref oRight1))
                                    {
                                        double dAndResult = 0;
                                        // Both sides are always evaluated, even when the left is
                                        // 0, so a function call on the right still runs. Each side
                                        // goes through GlobalHelpers.SafeInt and the result is 1
                                        // only when both are non-zero.
                                        if (GlobalHelpers.SafeInt(oLeft1) != 0 && GlobalHelpers.SafeInt(oRight1) != 0)
                                        {
                                            dAndResult = 1;
                                        }

                                        // save the result.
                                        oResult = dAndResult;

                                        // Ok then, expression evaluated correctly.
                                        bIsEval = true;
                                    }
                                    else
                                    {
                                        SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                    }
                                }
                                else
                                {
                                    // First parameter didnt evaluate.
                                    SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                }
                                break;

                            // A single '&' not preceded by another '&' joins text: "\"ab\" & 12"
                            // gives "ab12", and "1 & 2" gives "12" rather than a number.
                            case ExpressionOperators.Concatenate:
                                if (tmpLeft == "" || tmpRight == "")
                                {
                                    AddWarning("&", WarnCodes.BlankOperand);
                                }

                                // With an empty right side neither half is evaluated, and the call
                                // returns false with oResult still "".
                                object objTemp = "";

                                // If there is anything on the right hand side of the concatenate operator to concatenate
                                if (tmpRight.Length > 0)
                                {
                                    // If the left expression evaluates
                                    if (EvaluateToObject(tmpLeft, ref objTemp))
                                    {
                                        // Copy the result.
                                        oResult = objTemp.ToString();

                                        // Evaluate the right side of the concatenate expression
                                        if (EvaluateToObject(tmpRight, ref objTemp))
                                        {
                                            // oResult already holds the left text here, so +=
                                            // joins the right text onto it as a string.
                                            oResult += objTemp.ToString();

                                            // Report back that the evaluation succeeded.
                                            bIsEval = true;
                                        }
                                        else
                                        {
                                            SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                        }
                                    }
                                    else
                                    {
                                        SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                    }
                                }
                                break;
                            // Same shape as LogicalAnd: both sides are always evaluated, and the
                            // result is 1 when either SafeInt value is non-zero.
                            case ExpressionOperators.LogicalOr:

                                if (tmpLeft == "" || tmpRight == "")
                                {
                                    AddWarning("||", WarnCodes.BlankOperand);
                                }
                                object oLeft4 = 0d, oRight4 = 0d;
                                
                                // Evaluate and test outcome of left side of the expression.
                                if (EvaluateToObject(tmpLeft, ref oLeft4))
                                {
                                    // Evaluate and test outcome of right side of the expression.
                                    if (EvaluateToObject(tmpRight, ref oRight4))
                                    {
                                        double dOrResult = 0;
                                        if (GlobalHelpers.SafeInt(oLeft4) != 0 || GlobalHelpers.SafeInt(oRight4) != 0)
                                        {
                                            dOrResult = 1;
                                        }

                                        // save the result.
                                        oResult = dOrResult;

                                        // Report back that the evaluation succeeded.
                                        bIsEval = true;
                                    }
                                    else
                                    {
                                        SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                    }
                                }
                                else
                                {
                                    SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                }
                                break;

                            // All six comparisons share this pattern. Two doubles are compared as
                            // numbers; otherwise, if both texts pass GlobalHelpers.IsNumeric they
                            // are compared through SafeDouble, and if not they are compared as
                            // strings ignoring case. So "10" < "9" is 0 because both are numeric,
                            // and "abc" < "ABD" is 1.
                            case ExpressionOperators.LessThan:
                                if (tmpLeft == "" || tmpRight == "")
                                {
                                    AddWarning("<", WarnCodes.BlankOperand);
                                }
                                object oRight6 = 0;
                                object oLeft6 = 0;
                                double iR3 = 0;
                                // Evaluate and test outcome of left side of the expression.
                                if (EvaluateToObject(tmpLeft, ref oLeft6))
                                {
                                    // Evaluate and test outcome of right side of the expression.
                                    if (EvaluateToObject(tmpRight, ref oRight6))
                                    {
                                        // Results of nested arithmetic are already doubles and
                                        // take the direct numeric branch; text from responses,
                                        // lookups and literals goes through the numeric test
                                        // first.
                                        if (!(oRight6 is double) || !(oLeft6 is double))
                                        {
                                            if (GlobalHelpers.IsNumeric(oLeft6.ToString(), true, true) && GlobalHelpers.IsNumeric(oRight6.ToString(), true, true))
                                            {
                                                if (GlobalHelpers.SafeDouble(oLeft6) < GlobalHelpers.SafeDouble(oRight6))
                                                {
                                                    iR3 = 1;
                                                }
                                            }
                                            else if (String.Compare(oLeft6.ToString(), oRight6.ToString(), true) < 0)
                                            {
                                                // The text comparison uses String.Compare with
                                                // ignoreCase true, so it follows the current
                                                // culture's ordering.
                                                iR3 = 1;
                                            }
                                        }
                                        else
                                        {
                                            if ((double)oLeft6 < (double)oRight6)
                                            {
                                                iR3 = 1;
                                            }
                                        }

                                        // save the result.
                                        oResult = iR3;

                                        // Report back that the evaluation succeeded.
                                        bIsEval = true;
                                    }
                                    else
                                    {
                                        SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                    }
                                }
                                else
                                {
                                    SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                }
                                break;

                            // Spelled "<=": SplitOperator finds the '=' and sees the '<' before
                            // it, since '=' is searched before '<'.
                            case ExpressionOperators.LessThanOrEqual:
                                if (tmpLeft == "" || tmpRight == "")
                                {
                                    AddWarning("<=", WarnCodes.BlankOperand);
                                }
                                object oRight7 = 0;
                                object oLeft7 = 0;
                                double iR4 = 0;

                                // Evaluate and test outcome of left side of the expression.
                                if (EvaluateToObject(tmpLeft, ref oLeft7))
                                {
                                    // Evaluate and test outcome of right side of the expression.
                                    if (EvaluateToObject(tmpRight, ref oRight7))
                                    {
                                        if (!(oRight7 is double) || !(oLeft7 is double))
                                        {
                                            if (GlobalHelpers.IsNumeric(oLeft7.ToString(), true, true) && GlobalHelpers.IsNumeric(oRight7.ToString(), true, true))
                                            {
                                                if (GlobalHelpers.SafeDouble(oLeft7) <= GlobalHelpers.SafeDouble(oRight7))
                                                {
                                                    iR4 = 1;
                                                }
                                            }
                                            else if (String.Compare(oLeft7.ToString(), oRight7.ToString(), true) <= 0)
                                            {
                                                iR4 = 1;
                                            }
                                        }
                                        else
                                        {
                                            if ((double)oLeft7 <= (double)oRight7)
                                            {
                                                iR4 = 1;
                                            }
                                        }
                                        // save the result.
                                        oResult = iR4;

                                        // Report back that the evaluation succeeded.
                                        bIsEval = true;
                                    }
                                    else
                                    {
                                        SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                    }
                                }
                                else
                                {
                                    SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                }
                                break;

                            // Spelled "<>": SplitOperator finds the '>' and sees the '<' before
                            // it. Text comparison ignores case, so "abc" <> "ABC" gives 0.
                            case ExpressionOperators.NotEqual:
                                if (tmpLeft == "" || tmpRight == "")
                                {
                                    AddWarning("<>", WarnCodes.BlankOperand);
                                }
                                object oRight8 = 0;
                                object oLeft8 = 0;
                                double iR5 = 0;

                                // Evaluate and test outcome of left side of the expression.
                                if (EvaluateToObject(tmpLeft, ref oLeft8))
                                {
                                    // Evaluate and test outcome of right side of the expression.
                                    if (EvaluateToObject(tmpRight, ref oRight8))
                                    {
                                        if (!(oRight8 is double) || !(oLeft8 is double))
                                        {
                                            if (GlobalHelpers.IsNumeric(oLeft8.ToString(), true, true) && GlobalHelpers.IsNumeric(oRight8.ToString(), true, true))
                                            {
                                                if (GlobalHelpers.SafeDouble(oLeft8) != GlobalHelpers.SafeDouble(oRight8))
                                                {
                                                    iR5 = 1;
                                                }
                                            }
                                            else if (String.Compare(oLeft8.ToString(), oRight8.ToString(), true) != 0)
                                            {
                                                iR5 = 1;
                                            }
                                        }
                                        else
                                        {
                                            if ((double)oLeft8 != (double)oRight8)
                                            {
                                                iR5 = 1;
                                            }
                                        }
                                        // save the result.
                                        oResult = iR5;

                                        // Report back that the evaluation succeeded.
                                        bIsEval = true;
                                    }
                                    else
                                    {
                                        SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                    }
                                }
                                else
                                {
                                    SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                }
                                break;

                            // A '>' not preceded by '<'; "5 > 10" gives 0 because both sides are
                            // numeric, while "b" > "A" gives 1 by case-insensitive text order.
                            case ExpressionOperators.GreaterThan:
                                if (tmpLeft == "" || tmpRight == "")
                                {
                                    AddWarning(">", WarnCodes.BlankOperand);
                                }
                                object oRight9 = 0;
                                object oLeft9 = 0;
                                double iR6 = 0;

                                // Evaluate and test outcome of left side of the expression.
                                if (EvaluateToObject(tmpLeft, ref oLeft9))
                                {
                                    // Evaluate and test outcome of right side of the expression.
                                    if (EvaluateToObject(tmpRight, ref oRight9))
                                    {
                                        if (!(oRight9 is double) || !(oLeft9 is double))
                                        {
                                            if (GlobalHelpers.IsNumeric(oLeft9.ToString(), true, true) && GlobalHelpers.IsNumeric(oRight9.ToString(), true, true))
                                            {
                                                if (GlobalHelpers.SafeDouble(oLeft9) > GlobalHelpers.SafeDouble(oRight9))
                                                {
                                                    iR6 = 1;
                                                }
                                            }
                                            else if (String.Compare(oLeft9.ToString(), oRight9.ToString(), true) > 0)
                                            {
                                                iR6 = 1;
                                            }
                                        }
                                        else
                                        {
                                            if ((double)oLeft9 > (double)oRight9)
                                            {
                                                iR6 = 1;
                                            }
                                        }
                                        // save the result.
                                        oResult = iR6;

                                        // Report back that the evaluation succeeded.
                                        bIsEval = true;
                                    }
                                    else
                                    {
                                        SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                    }
                                }
                                else
                                {
                                    SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                }
                                break;

                            // Spelled ">=": SplitOperator finds the '=' and sees the '>' before
                            // it.
                            case ExpressionOperators.GreaterThanOrEqual:
                                if (tmpLeft == "" || tmpRight == "")
                                {
                                    AddWarning(">=", WarnCodes.BlankOperand);
                                }
                                object oRight10 = 0;
                                object oLeft10 = 0;
                                double iR7 = 0;

                                // Evaluate and test outcome of left side of the expression.
                                if (EvaluateToObject(tmpLeft, ref oLeft10))
                                {
                                    // Evaluate and test outcome of right side of the expression.
                                    if (EvaluateToObject(tmpRight, ref oRight10))
                                    {
                                        if (!(oRight10 is double) || !(oLeft10 is double))
                                        {
                                            if (GlobalHelpers.IsNumeric(oLeft10.ToString(), true, true) && GlobalHelpers.IsNumeric(oRight10.ToString(), true, true))
                                            {
                                                if (GlobalHelpers.SafeDouble(oLeft10) >= GlobalHelpers.SafeDouble(oRight10))
                                                {
                                                    iR7 = 1;
                                                }
                                            }
                                            else if (String.Compare(oLeft10.ToString(), oRight10.ToString(), true) >= 0)
                                            {
                                                iR7 = 1;
                                            }
                                        }
                                        else
                                        {
                                            if ((double)oLeft10 >= (double)oRight10)
                                            {
                                                iR7 = 1;
                                            }
                                        }
                                        // save the result.
                                        oResult = iR7;

                                        // Report back that the evaluation succeeded.
                                        bIsEval = true;
                                    }
                                    else
                                    {
                                        SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                    }
                                }
                                else
                                {
                                    SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                }
                                break;
                            
                            // A bare '='. On a statement line Assign has already taken the first
                            // '=', so this case comes from later '=' signs or from conditions: "x
                            // = a = b" stores in x the 0 or 1 result of "a = b".
                            case ExpressionOperators.Equal:
                                if (tmpLeft == "" || tmpRight == "")
                                {
                                    AddWarning("=", WarnCodes.BlankOperand);
                                }
                                object oLeft2 = 0;
                                object oRight2 = 0;
                                double iR = 0;

                                // Evaluate the left side of the equality expression.
                                if (EvaluateToObject(tmpLeft, ref oLeft2))
                                {
                                    // Evaluate the right side.
                                    if (EvaluateToObject(tmpRight, ref oRight2))
                                    {
                                        if (!(oRight2 is double) || !(oLeft2 is double))
                                        {
                                            if (GlobalHelpers.IsNumeric(oLeft2.ToString(), true, true) && GlobalHelpers.IsNumeric(oRight2.ToString(), true, true))
                                            {
                                                if (GlobalHelpers.SafeDouble(oLeft2) == GlobalHelpers.SafeDouble(oRight2))
                                                {
                                                    iR = 1;
                                                }
                                            }
                                            else if (String.Compare(oLeft2.ToString(), oRight2.ToString(), true) == 0)
                                            {
                                                iR = 1;
                                            }
                                        }
                                        else
                                        {
                                            if ((double)oLeft2 == (double)oRight2)
                                            {
                                                iR = 1;
                                            }
                                        }
                                        oResult = iR;

                                        // Both sides evaluated correctly, its then done, and resourt can be reported.
                                        bIsEval = true;
                                    }
                                    else
                                    {
                                        SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                    }
                                }
                                else
                                {
                                    SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                }
                                break;

                            // Addition is always numeric: both sides go through SafeDouble, so
                            // "\"2\" + 3" gives 5, and joining text needs '&' instead.
                            case ExpressionOperators.Addition:
                                if (tmpLeft == "" || tmpRight == "")
                                {
                                    AddWarning("+", WarnCodes.BlankOperand);
                                }
                                object oLeft3 = "";
                                
                                // Evaluate and test outcome of left side of addition.
                                if (EvaluateToObject(tmpLeft, ref oLeft3))
                                {
                                    // The left value is read into the total before the shared
                                    // temporary is reused for the right side.
                                    double iResult = GlobalHelpers.SafeDouble(oLeft3);

                                    // Evaluate and test outcome of right side of addition based.
                                    if (EvaluateToObject(tmpRight, ref oLeft3))
                                    {
                                        iResult += GlobalHelpers.SafeDouble(oLeft3);

                                        // save the result.
                                        oResult = iResult;

                                        // Report back that the evaluation succeeded.
                                        bIsEval = true;
                                    }
                                    else
                                    {
                                        SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                    }
                                }
                                else
                                {
                                    SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                }
                                break;

                            // Only a blank right side warns, since a leading minus such as "-5"
                            // splits into an empty left side and "5".
                            case ExpressionOperators.Subtraction:
                                if (tmpRight == "")
                                {
                                    AddWarning("-", WarnCodes.BlankOperand);
                                }
                                // One temporary holds the left value first and then the right,
                                // which is why the left is read into the running result before the
                                // second evaluation.
                                object oLeft5 = "";
                                
                                // Evaluate and test outcome of left side of subtraction.
                                if (EvaluateToObject(tmpLeft, ref oLeft5))
                                {
                                    double iResult2 = GlobalHelpers.SafeDouble(oLeft5);

                                    // Evaluate and test outcome of right side of subtraction based.
                                    if (EvaluateToObject(tmpRight, ref oLeft5))
                                    {
                                        iResult2 -= GlobalHelpers.SafeDouble(oLeft5);

                                        // save the result.
                                        oResult = iResult2;

                                        // Report back that the evaluation succeeded.
                                        bIsEval = true;
                                    }
                                    else
                                    {
                                        SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                    }
                                }
                                else
                                {
                                    SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                }
                                break;

                            // Example: "7 / 2" gives 3.5 and "7 / 0" gives 0. The temporary holds
                            // the left operand first and then the divisor.
                            case ExpressionOperators.Division:

                                if (tmpLeft == "" || tmpRight == "")
                                {
                                    AddWarning("/", WarnCodes.BlankOperand);
                                }
                                object oDenominator = 0d;
                                // Evaluate and test outcome of left side of division.
                                if (EvaluateToObject(tmpLeft, ref oDenominator))
                                {
                                    double dResult = GlobalHelpers.SafeDouble(oDenominator);

                                    // Evaluate and test outcome of right side of division.
                                    if (EvaluateToObject(tmpRight, ref oDenominator))
                                    {
                                        // The divisor is tested after conversion, so any right
                                        // side that SafeDouble turns into 0 takes the zero branch.
                                        double dDivisor = GlobalHelpers.SafeDouble(oDenominator);
                                        if (dDivisor != 0)
                                        {
                                            dResult /= dDivisor;
                                        }
                                        else
                                        {
                                            // division by zero yields zero
                                            dResult = 0;
                                        }

                                        // save the result.
                                        oResult = dResult;

                                        // Report back that the evaluation succeeded.
                                        bIsEval = true;
                                    }
                                    else
                                    {
                                        SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                    }
                                }
                                else
                                {
                                    SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                }
                                break;

                            // '*' is searched for last, so it binds tightest: "2 + 3 * 4" splits
                            // at '+' and gives 14.
                            case ExpressionOperators.Multiplication:
                                if (tmpLeft == "" || tmpRight == "")
                                {
                                    AddWarning("*", WarnCodes.BlankOperand);
                                }
                                object oNumerator = "";
                                // Evaluate and test outcome of left side of multiplication.
                                if (EvaluateToObject(tmpLeft, ref oNumerator))
                                {
                                    double dResult = GlobalHelpers.SafeDouble(oNumerator);

                                    // Evaluate and test outcome of right side multiplication.
                                    if (EvaluateToObject(tmpRight, ref oNumerator))
                                    {
                                        dResult *= GlobalHelpers.SafeDouble(oNumerator);

                                        // save the result
                                        oResult = dResult;

                                        // Report back that the evaluation succeeded.
                                        bIsEval = true;
                                    }
                                    else
                                    {
                                        SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                    }
                                }
                                else
                                {
                                    SetErrorCode(strExpression, ErrorCodes.UnableToParse);
                                }
                                break;

                            // No operator outside quotes and parentheses: the text is a single
                            // operand whose first character chooses how it is resolved.
                            default:
                                int iStartPos = 0;
                                int iEndPos = 0;
                                // Text starting with a space or control character yields "" and
                                // counts as success without looking further.
                                if (strExpression.Length > 0 && strExpression[0] <= ' ')
                                {
                                    // leading blank or control character
                                    bIsEval = true;
                                }
                                else if (strExpression.Length > 0)
                                {
                                    // Check the expression's first character
                                    switch (strExpression[0])
                                    {
                                        // *** PROMPT RESPONSE ***
                                        // Including special case for PromptResponse substitution
                                        case '$':
                                            // Response reference. "$this.Name$" with current
                                            // prompt "P1" becomes "$P1.Name$"; the text between
                                            // the markers, here "P1.Name", is passed to
                                            // Program.GetResponse and its value is returned with
                                            // trailing whitespace trimmed.
                                            string strSubExpression = "";
                                            // Responses and Lookups can have a "this." to indicate the current prompt
                                            //  as it's found in the prompt file
                                            if (strExpression.StartsWith("$this.", StringComparison.OrdinalIgnoreCase))
                                            {
                                                if (Prompt != null)
                                                {
                                                    strSubExpression = "$" + Prompt.PromptName.DesignValue + strExpression.Substring(5);                                                    
                                                }
                                                else
                                                {
                                                    strSubExpression = strExpression;
                                                }
                                            }
                                            else
                                            {
                                                strSubExpression = strExpression;
                                            }
                                            
                                            // The closing '$' is the next '$' not directly
                                            // preceded by a backslash; a result of 0 or less means
                                            // none was found.
                                            int iEndPosResponse = FindMatchingSymbol(strSubExpression, iStartPos, '$', false);
                                            if (iEndPosResponse > 0)
                                            {                                              
                                                string strTemp = "";
                                                // The markers are left out, so GetResponse receives
                                                // the bare name.
                                                if (Program.GetResponse(strSubExpression.Substring(iStartPos + 1, iEndPosResponse - iStartPos - 1), ref strTemp))
                                                {
                                                    oResult = strTemp.TrimEnd();
                                                    bIsEval = true;
                                                }
                                                else
                                                {
                                                    SetErrorCode(strExpression, TalnoVik.ErrorCodes.VariableNotFound);                                                  
                                                }
                                                // Only in syntax check mode does text after the
                                                // closing marker count as an error; at run time "$a$
                                                // xyz" yields the response and ignores " xyz". The
                                                // same trailing check follows each bracketed operand
                                                // kind below.
                                                if (SyntaxCheckMode && iEndPosResponse < (strSubExpression.Length - 1))
                                                {
                                                    // check for trailing characters
                                                    string strTrailingResult = strSubExpression.Substring(iEndPosResponse + 1);
                                                    strTrailingResult = strTrailingResult.Trim();
                                                    if (strTrailingResult.Length > 0)
                                                    {
                                                        SetErrorCode(strExpression, ErrorCodes.SyntaxError);
                                                        bIsEval = false;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                SetErrorCode(strExpression, TalnoVik.ErrorCodes.NoMatchingDollar);
                                            }
                                            break;
                                        // *** PROMPT LOOKUP ***
                                        case '#':
                                            // Lookup reference, shaped like the '$' case. When
                                            // "#this." is used with no current prompt the text
                                            // stays "", so the marker search fails and
                                            // NoMatchingPound is recorded.
                                            string strSubExpression2 = "";
                                            if (strExpression.StartsWith("#this.", StringComparison.OrdinalIgnoreCase))
                                            {
                                                if (Prompt != null)
                                                {
                                                    strSubExpression2 = "#" + Prompt.PromptName.DesignValue + strExpression.Substring(5);
                                                }                                                
                                            }
                                            else
                                            {
                                                strSubExpression2 = strExpression;
                                            }

                                            int iEndPosLookup = FindMatchingSymbol(strSubExpression2, iStartPos, '#', false);
                                            if (iEndPosLookup > 0)
                                            {
                                                string strTemp = "";
                                                // As with responses, the bare name between the
                                                // markers goes to Program.GetLookup.
                                                if (Program.GetLookup(strSubExpression2.Substring(iStartPos + 1, iEndPosLookup - iStartPos - 1), ref strTemp))
                                                {
                                                    oResult = strTemp.TrimEnd();
                                                    bIsEval = true;
                                                }
                                                else
                                                {
                                                    SetErrorCode(strExpression, ErrorCodes.VariableNotFound);
                                                }
                                                if (SyntaxCheckMode && iEndPosLookup < (strSubExpression2.Length - 1))
                                                {
                                                    // check for trailing characters
                                                    string strTrailingResult = strSubExpression2.Substring(iEndPosLookup + 1);
                                                    strTrailingResult = strTrailingResult.Trim();
                                                    if (strTrailingResult.Length > 0)
                                                    {
                                                        SetErrorCode(strExpression, ErrorCodes.SyntaxError);
                                                        bIsEval = false;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                SetErrorCode(strExpression, TalnoVik.ErrorCodes.NoMatchingPound);
                                            }
                                            break;

                                        // *** GLOBAL VARIABLES ***
                                        case '@':
                                            // Global variable. Unlike '$' and '#', the name passed
                                            // on keeps both '@' markers ("@count@"), which matches
                                            // how AssignVariable stores globals.
                                            iEndPos = FindMatchingSymbol(strExpression, iStartPos, '@', false);
                                            if (iEndPos > 0)
                                            {
                                                string strResultCopy = "";
                                                // See if it was found in the list
                                                if (_GlobalVariables.GetVariable(strExpression.Substring(iStartPos, iEndPos - iStartPos + 1), ref strResultCopy))
                                                {
                                                    oResult = strResultCopy.TrimEnd();
                                                    bIsEval = true;
                                                }
                                                else
                                                {
                                                    // Not accessable, return blank. 
                                                    oResult = "";
                                                    bIsEval = true;
                                                }
                                                if (SyntaxCheckMode && iEndPos < (strExpression.Length - 1))
                                                {
                                                    // check for trailing characters
                                                    string strTrailingResult = strExpression.Substring(iEndPos + 1);
                                                    strTrailingResult = strTrailingResult.Trim();
                                                    if (strTrailingResult.Length > 0)
                                                    {
                                                        SetErrorCode(strExpression, ErrorCodes.SyntaxError);
                                                        bIsEval = false;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                SetErrorCode(strExpression, TalnoVik.ErrorCodes.NoMatchingAt);
                                            }
                                            break;

                                        // *** QUOTED CONSTANT ***  "Hello World!"
                                        case '\"':
                                            // Quoted literal. A backslash stops a quote from
                                            // closing the literal but stays in the value: the
                                            // script text "a\"b" inside quotes yields a\"b with
                                            // the backslash kept.
                                            iEndPos = FindMatchingSymbol(strExpression, iStartPos, '\"', false);
                                            if (iEndPos > 0)
                                            {
                                                iStartPos++;
                                                oResult = strExpression.Substring(iStartPos, iEndPos - iStartPos);
                                                bIsEval = true;
                                                if (SyntaxCheckMode && iEndPos < (strExpression.Length - 1))
                                                {
                                                    // check for trailing characters
                                                    string strTrailingResult = strExpression.Substring(iEndPos + 1);
                                                    strTrailingResult = strTrailingResult.Trim();
                                                    if (strTrailingResult.Length > 0)
                                                    {
                                                        SetErrorCode(strExpression, ErrorCodes.SyntaxError);
                                                        bIsEval = false;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                SetErrorCode(strExpression, TalnoVik.ErrorCodes.MissingClosingQuote);
                                            }
                                            break;

                                        // *** PARENTHESIS *** (1 + 2)
                                        case '(':
                                            // Group. The text inside the matching parentheses is
                                            // trimmed and evaluated by recursion: "(1 + 2) * 3"
                                            // splits at '*', and the left operand "(1 + 2)"
                                            // arrives here and gives 3, so the whole is 9.
                                            iEndPos = FindMatchingParen(strExpression, iStartPos, false);
                                            if (iEndPos > 0)
                                            {
                                                string strResultCopy = strExpression.Substring(1, iEndPos - 1).Trim();
                                                // recurse 
                                                if (EvaluateToObject(strResultCopy, ref oResult))
                                                {
                                                    bIsEval = true;
                                                }
                                                else
                                                {
                                                    // A failing inner expression is also reported as
                                                    // SyntaxError against the whole group, which only
                                                    // takes effect if the inner failure recorded
                                                    // nothing.
                                                    SetErrorCode(strExpression, ErrorCodes.SyntaxError);
                                                }
                                                if (SyntaxCheckMode && iEndPos < (strExpression.Length - 1))
                                                {
                                                    // check for trailing characters
                                                    string strTrailingResult = strExpression.Substring(iEndPos + 1);
                                                    strTrailingResult = strTrailingResult.Trim();
                                                    if (strTrailingResult.Length > 0)
                                                    {
                                                        SetErrorCode(strExpression, ErrorCodes.SyntaxError);
                                                        bIsEval = false;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                SetErrorCode(strExpression, TalnoVik.ErrorCodes.MissingClosingParen);
                                            }
                                            break;

                                        // this can be a complex set of operations, since we can have a direct
                                        // function call or an lhs 
                                        //    lookup(2,"ab")
                                        //    get(val(field("A")))
                                        default:
                                            // TEST FOR OPEN PARENTHESIS
                                            iStartPos = strExpression.IndexOf('(');
                                            // Function call: the first '(' anywhere splits the
                                            // name from the parameter list. "lookup(2,\"ab\")"
                                            // calls "lookup" with the parameters "2" and "\"ab\"",
                                            // passed to DispatchFunctions as raw text from
                                            // ParseParameters, not evaluated here.
                                            if (iStartPos >= 0)
                                            {
                                                iEndPos = FindMatchingParen(strExpression, iStartPos, false);
                                                if (iEndPos > 0)
                                                {
                                                    string strLHS = strExpression.Substring(0, iStartPos).Trim();
                                                    // The parameter text runs from the '(' through its
                                                    // matching ')', which is the form ParseParameters
                                                    // expects.
                                                    string strParams = strExpression.Substring(iStartPos, iEndPos - iStartPos + 1);
                                                    if (strLHS.Length > 0)
                                                    {
                                                        List<string> listParameters = ParseParameters(strParams);
                                                        if (DispatchFunctions.Instance.CallFunction(this, strExpression, strLHS, listParameters, ref oResult))
                                                        {
                                                            bIsEval = true;
                                                        }
                                                        else
                                                        {
                                                            SetErrorCode(strExpression, ErrorCodes.SyntaxError);
                                                        }
                                                        if (SyntaxCheckMode && iEndPos < (strExpression.Length - 1))
                                                        {
                                                            // check for trailing characters
                                                            string strTrailingResult = strExpression.Substring(iEndPos + 1);
                                                            strTrailingResult = strTrailingResult.Trim();
                                                            if (strTrailingResult.Length > 0)
                                                            {
                                                                SetErrorCode(strExpression, ErrorCodes.SyntaxError);
                                                                bIsEval = false;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // A '(' with only spaces before it leaves no
                                                        // function name and is a SyntaxError.
                                                        SetErrorCode(strExpression, ErrorCodes.SyntaxError);
                                                    }
                                                }
                                                else
                                                {
                                                    SetErrorCode(strExpression, TalnoVik.ErrorCodes.MissingClosingParen);
                                                }
                                            }
                                            else
                                            {
                                                // Process as a constant
                                                string strTemp = "";
                                                // No '(' at all: the text is tried as a constant,
                                                // then as a dotted property path, then as a local
                                                // variable, and last it is returned as itself.
                                                if (TranslateConstant(strExpression, ref strTemp))
                                                {
                                                    oResult = strTemp.TrimEnd(new char[] { ' ' });
                                                    bIsEval = true;
                                                }
                                                else
                                                {
                                                    // Can this be a property, given the presence of a dot as path seperator?
                                                    // This should go here so that if there's a variable with the same name
                                                    //  "MyForm.Enabled" shadowing this property, the property will be referenced
                                                    //  first.
                                                    if (strExpression.IndexOf('.') >= 0)
                                                    {
                                                        // "this.Visible" becomes "P1.Visible" for current
                                                        // prompt "P1", and "parent.Visible" uses the parent
                                                        // prompt's name when the current prompt is a
                                                        // subprompt. Substring keeps the dot, so the joined
                                                        // name stays dotted.
                                                        string strPropertyName = strExpression;
                                                        // Resolve the property name with "this.", "parent.", and prompt names.
                                                        if (Program != null)
                                                        {
                                                            if (strExpression.StartsWith("this.", StringComparison.OrdinalIgnoreCase))
                                                            {
                                                                if (Prompt != null)
                                                                {
                                                                    strPropertyName = Prompt.PromptName.DesignValue + strExpression.Substring(4);
                                                                }                                                                
                                                            }
                                                            else if (strExpression.StartsWith("parent.", StringComparison.OrdinalIgnoreCase))
                                                            {
                                                                if (Prompt != null && Prompt.ParentPromptIfSubprompt != null)
                                                                {
                                                                    strPropertyName = Prompt.ParentPromptIfSubprompt.PromptName.DesignValue + strExpression.Substring(6);
                                                                }
                                                            }
                                                            // A found property is returned with whitespace
                                                            // trimmed at both ends, unlike responses and
                                                            // lookups, which trim only the end.
                                                            if (Program.GetProperty(strPropertyName, ref strTemp))
                                                            {
                                                                bIsEval = true;
                                                                oResult = strTemp.Trim();
                                                            }
                                                            // During syntax checking "this.PromptName" has no value yet,
                                                            // so it is accepted explicitly as a blank value.
                                                            else if (SyntaxCheckMode == true && strExpression == "this.PromptName")
                                                            {
                                                                bIsEval = true;
                                                                oResult = "";
                                                            }
                                                        }
                                                        // We got here because it looked like a path, but a property by that name wasn't found (in the resolved form with prompt/this/parent)
                                                        if (bIsEval == false)
                                                        {                                                            
                                                            // An unknown dotted name is not an error: the
                                                            // resolved path text itself becomes the value, so an
                                                            // unknown "a.b" evaluates to "a.b".
                                                            oResult = strPropertyName.Trim();
                                                            bIsEval = true;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // It had no dot, so check to see if it's a local variable
                                                        if (_varLocalVariables.GetVariable(strExpression, ref strTemp))
                                                        {
                                                            // An empty char array makes TrimEnd remove trailing
                                                            // whitespace. A word with no local of that name
                                                            // falls through to the next branch and evaluates to
                                                            // itself, so "hello" gives "hello".
                                                            oResult = strTemp.TrimEnd(new char[] { });
                                                            bIsEval = true;
                                                        }
                                                        else
                                                        {
                                                            // It didn't match any format otherwise, so return it and hope for the best
                                                            oResult = strExpression.TrimEnd(new char[] { });
                                                            bIsEval = true;
                                                        }
                                                    }

                                                    // In syntax check mode a bare operand containing an
                                                    // inner space, such as "hello world", is a syntax
                                                    // error; this check applies only on this constant,
                                                    // property and local path.
                                                    if (SyntaxCheckMode)
                                                    {
                                                        int iFirstWhiteSpace = strExpression.Trim().IndexOf(' ');
                                                        if (iFirstWhiteSpace >= 0)
                                                        {
                                                            SetErrorCode(strExpression, ErrorCodes.SyntaxError);
                                                            bIsEval = false;
                                                        }
                                                    }
                                                }
                                            }
                                            break;
                                    }
                                }
                                else
                                {
                                    // "" - blank expressions are ok
                                    bIsEval = true;
                                }
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception in the evaluation is logged with the current property as
                        // its source; the call then returns whatever bIsEval held.
                        LogException(strExpression, ex);
                    }
                }
            }
            return bIsEval;
        }

        /// <summary>
        /// Runs from iCurrentLine, not from the top, until the last line. Each line first goes
        /// through the debugger's breakpoint check, then KeywordExecute: a result of 0 or more is
        /// the next line index, -1 means not a keyword so the line goes to Assign, and any other
        /// negative value stops the run. Returns NoError or the error code held at the last
        /// failure.
        /// </summary>
        public TalnoVik.ErrorCodes ExecuteScript(ref string strResult)
        {
            TalnoVik.ErrorCodes b = TalnoVik.ErrorCodes.NoError;
            try
            {
                // Once an exit has been requested, later calls return NoError without running any
                // line.
                if (_eventExitScriptEngine == true)
                {
                    return TalnoVik.ErrorCodes.NoError;
                }

                // A pending error stops a normal run before any line, while syntax checking keeps
                // it as the result and goes on so that later lines are checked too.
                if (ErrorCode != TalnoVik.ErrorCodes.NoError)
                {
                    if (SyntaxCheckMode)
                    {
                        b = ErrorCode;
                    }
                    else
                    {
                        return ErrorCode;
                    }
                }

                while (iCurrentLine < _ScriptLines.Count)
                {
                    int iKeywordResult = -1;
                    // A false answer from CheckBreakpoint stops the run and sets the exit flag, so
                    // later calls on this engine return at once as well.
                    if (_Debugger != null && _Debugger.CheckBreakpoint(this, _ScriptLines[iCurrentLine].LineNumber) == false)
                    {
                        _eventExitScriptEngine = true;
                        return TalnoVik.ErrorCodes.NoError;
                    }
                    iKeywordResult = KeywordExecute(iCurrentLine);
                    bool bResult;
                    if (iKeywordResult >= 0)
                    {
                        // Syntax checking just steps to the next line after every keyword, so each
                        // line is checked exactly once whichever branch a keyword would take.
                        if (SyntaxCheckMode)
                        {
                            iCurrentLine++;
                        }
                        else
                        {
                            // An index equal to the line count ends the loop through its own
                            // condition; one beyond it breaks out, for example an ENDIF on the
                            // last of five lines returns 5.
                            if (iKeywordResult <= _ScriptLines.Count)
                            {
                                iCurrentLine = iKeywordResult;
                            }
                            else
                            {
                                break;
                            }
                        }
                    }
                    else if (iKeywordResult == -1)
                    {
                        // Not a keyword: the line is a statement, and a non-assignment line leaves
                        // its value in strResult, so the script's result is the value of the last
                        // such line run.
                        bResult = Assign(_ScriptLines[iCurrentLine].Line, iCurrentLine, ref strResult);
                        if (ForceExit)
                        {
                            break;
                        }
                        if (bResult == true)
                        {
                            iCurrentLine++;
                        }
                        else
                        {
                            // A failed statement ends a normal run with the current ErrorCode as
                            // the result; syntax checking records it and moves on.
                            b = ErrorCode;
                            if (!SyntaxCheckMode)
                            {
                                break;
                            }
                            iCurrentLine++;
                        }
                    }
                    else
                    {
                        // Other negative results, such as the -2 from Keyword_EXIT, end the run;
                        // for a plain EXIT the result stays NoError.
                        b = ErrorCode;
                        if (!SyntaxCheckMode)
                        {
                            break;
                        }
                        iCurrentLine++;
                    }
                }
            }

            catch (Exception ex)
            {
                // An exception from a line is logged and the run ends, returning the error code
                // gathered so far.
                LogException("", ex);
            }
            return b;
        }

        // Parameters are passed as string representations of number and objects
        internal string GlobalScript(string strFunctionName, List<string> listParams)
        {
            // Runs a named global script from Program.listGlobalScripts on this engine. Its
            // parameter names, read from the design value, become locals holding the passed text,
            // its lines replace _ScriptLines, and the property switches to the script's own
            // property so errors name it. An unknown name returns "" without running anything.
            string strResult = "";
            
            ITGlobalScript objScript = Program.listGlobalScripts.FindScriptByName(strFunctionName);
            if (objScript != null)
            {
                // parse the script into lines
                string strParameterNames = ITGlobalScript.GetGlobalScriptParameters(objScript.Property.DesignValue);                
                CreateGlobalScriptLocalVariables(strParameterNames, listParams);
                ParseScriptIntoLines(objScript.Property.PropertyScript);
                // PushProperty and PopProperty bracket the run so the debugger follows the called
                // script's property while it runs.
                if (_Debugger != null)
                {
                    _Debugger.PushProperty(objScript.Property);
                }
                SetProperty(objScript.Property);
                // With bLogScript true the debugger output also gets a line naming the script
                // being entered.
                SetupScriptDebugger(objScript.Property, true);
                ExecuteScript(ref strResult);
                if (_Debugger != null)
                {
                    _Debugger.PopProperty();
                }
            }
            return strResult;
        }

        /// <summary>
        /// Hands a property to the debugger along with its breakpoints from
        /// Program.listBreakpoints, and logs a label such as "*P1 : OnEnter" when asked; the prompt
        /// part appears only when the property's parent is an ITPrompt. A null property is passed
        /// on without breakpoints, and with no debugger nothing happens.
        /// </summary>
        private void SetupScriptDebugger(ITProperty property, bool bLogScript)
        {
            if (_Debugger != null)
            {
                if (property != null)
                {
                    string strPropertyName = "*";
                    ITPrompt objPrompt = property.Parent as ITPrompt;
                    if (objPrompt != null)
                    {
                        strPropertyName += objPrompt.PromptName.DesignValue + " : ";
                    }
                    strPropertyName += property.PropertyName;
                    _Debugger.SetProperty(property);
                    _Debugger.SetBreakpointList(Program.listBreakpoints.GetBreakpointList(property));

                    if (bLogScript)
                    {                        
                        _Debugger.AddOutputMessage(strPropertyName, property);
                    }
                }
                else
                {
                    _Debugger.SetProperty(property);
                }
            }
        }

        // Parameters are passed as string representations of number and objects
        internal string GlobalScriptFile(string strFunctionName, List<string> listParams, string strScriptFile)
        {            
            string strScript = "";   // the code from inside an FUNC/END FUNC pair
            string strParameterNames = "";
            string strResult = "";
           
            // Only a FUNCTION block found in the file runs; otherwise "" is returned. The property
            // is not switched here, so errors from a file script name the caller's property.
            if (GetGlobalScriptFromFile(strFunctionName, strScriptFile, out strScript, out strParameterNames))
            {
                bool bOldBreakOnNextLine = false;
                
                // parse the script into lines
                CreateGlobalScriptLocalVariables(strParameterNames, listParams);
                ParseScriptIntoLines(strScript);
                if (_Debugger != null)
                {
                    // A new unnamed ITPropertyType<bool> is pushed as the debugger's current
                    // property, and BreakOnNextLine is cleared for the run and put back
                    // afterwards.
                    _Debugger.PushProperty(new ITPropertyType<bool>("", false, null));
                    bOldBreakOnNextLine = _Debugger.BreakOnNextLine;
                    _Debugger.BreakOnNextLine = false;
                }
                ExecuteScript(ref strResult);
                if (_Debugger != null)
                {
                    _Debugger.PopProperty();
                    _Debugger.BreakOnNextLine = bOldBreakOnNextLine;
                }
            }

            return strResult;
        }

        /// <summary>
        /// Strips one leading '(' and one trailing ')', splits the names on ',', and assigns values
        /// pairwise up to the shorter list: "(a, b)" with the single value "1" creates local a =
        /// "1" and no b, and extra values are dropped. An empty name string creates nothing.
        /// </summary>
        private void CreateGlobalScriptLocalVariables(string strParameterNames, List<string> listParams)
        {
            if (strParameterNames.Length > 0)
            {
                string strTemp = strParameterNames;
                if (strTemp[0] == '(')
                {
                    strTemp = strTemp.Substring(1);
                }

                if (strTemp[strTemp.Length - 1] == ')')
                {
                    strTemp = strTemp.Substring(0, strTemp.Length - 1);
                }
                string[] strParamNames = strTemp.Split(',');
                for (int i = 0; i < Math.Min(listParams.Count, strParamNames.GetLength(0)); i++)
                {
                    LocalVariables.AssignVariable(strParamNames[i].Trim(), listParams[i]);
                }
            }
        }

        /// <summary>
        /// Resolves the file through Program.ConvertPathToITBPath and reads it line by line. A line
        /// starting with "FUNCTION " whose name, taken from the text after that 9-character prefix,
        /// matches strFunctionName ignoring case starts collection; later lines are joined with
        /// "\r\n" until one starting with "END FUNCTION". Succeeds only if that end line is
        /// reached; a missing file returns false without logging.
        /// </summary>
        private bool GetGlobalScriptFromFile(string strFunctionName, string strScriptFile, out string strScript, out string strParameters)
        {
            bool bRetVal = false;
            // This loads a script out of a file. 
            strScript = "";
            strParameters = "";
            try
            {
                // Identify the full ITB filename
                string strFullFileName = Program.ConvertPathToITBPath(strScriptFile, true);
                // Open the ITB file
                if (File.Exists(strFullFileName))
                {
                    // The reader is disposed in the finally block whether or not reading throws.
                    StreamReader sr = new StreamReader(strFullFileName);
                    try
                    {
                        bool bFound = false;
                        StringBuilder sbFullScript = new StringBuilder(256);
                        string strLine;
                        do
                        {
                            // Search for FUNCTION xxx (...)
                            strLine = sr.ReadLine();
                            if (strLine != null)
                            {
                                // if bFound == false then keep searching
                                if (bFound == true)
                                {
                                    // and END FUNCTION marks the end
                                    if (strLine.StartsWith("END FUNCTION"))
                                    {
                                        // The first matching block wins; reading stops at its END
                                        // FUNCTION, and a "FUNCTION " line inside the block is
                                        // simply kept as body text.
                                        bRetVal = true;
                                        break;
                                    }
                                    sbFullScript.Append(strLine);
                                    sbFullScript.Append("\r\n");
                                }
                                // otherwise keep looking for FUNCTION
                                else if (strLine.StartsWith("FUNCTION "))
                                {
                                    // We have to get the substring after "FUNCTION " to properly
                                    // test against the function name
                                    if (String.Compare(strFunctionName, ITGlobalScript.GetGlobalScriptName(strLine.Substring(9)), true) == 0)
                                    {
                                        // Save the params
                                        strParameters = ITGlobalScript.GetGlobalScriptParameters(strLine.Substring(9));
                                        bFound = true;
                                    }
                                }
                            }
                        } while (strLine != null);

                        if (bRetVal == true)
                        {
                            strScript = sbFullScript.ToString();
                        }
                    }
                    finally
                    {
                        if (sr != null)
                        {
                            sr.Dispose();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogException(strFunctionName, ex);
            }
            return bRetVal;
        }

        /// <summary>
        /// Same sequence as GlobalScript, but the script comes from the given prompt's
        /// listPromptScripts and its parameter names are read through
        /// ITPromptScript.GetPromptScriptParameters.
        /// </summary>
        internal string PromptScript(ITPrompt prompt, string strFunctionName, List<string> listParams)
        {
            string strResult = "";

            ITPromptScript objScript = prompt.listPromptScripts.FindScriptByName(strFunctionName);
            if (objScript != null)
            {
                // parse the script into lines
                string strParameterNames = ITPromptScript.GetPromptScriptParameters(objScript.Property.DesignValue);
                CreateGlobalScriptLocalVariables(strParameterNames, listParams);
                ParseScriptIntoLines(objScript.Property.PropertyScript);
                if (_Debugger != null)
                {
                    _Debugger.PushProperty(objScript.Property);
                }
                SetProperty(objScript.Property);
                SetupScriptDebugger(objScript.Property, true);
                ExecuteScript(ref strResult);
                if (_Debugger != null)
                {
                    _Debugger.PopProperty();
                }
            }
            return strResult;
        }
        #endregion Public Methods

        #region Internal / Private Methods

        /// <summary>
        /// The keyword is the text before the first space, tab or '('. One separating space or tab
        /// is dropped and a '(' is kept: "IF x &gt; 1" gives "IF" and "x &gt; 1", "FOR(i=0)" gives
        /// "FOR" and "(i=0)", and "IF  x" with two spaces gives params " x". With no separator the
        /// whole line is the keyword and strParams is left as the caller set it.
        /// </summary>
        private void SplitKeywordAndParameters(string strScriptLine, ref string strKeyword, ref string strParams)
        {
            int iIndex = strScriptLine.IndexOfAny(_caWhitespace);
            if (iIndex >= 0)
            {
                strKeyword = strScriptLine.Substring(0, iIndex);
                int iTrim = 1;
                // special case if the first char is an open paren
                if (strScriptLine[iIndex] == '(')
                {
                    iTrim = 0;
                }
                strParams = strScriptLine.Substring(iIndex + iTrim);
            }
            else
            {
                strKeyword = strScriptLine;
            }
        }

        /// <summary>
        /// Precedence comes from the search order: the first of '&amp;', '|', '=', '&gt;', '&lt;',
        /// '+', '-', '/', '*' present outside quotes and parentheses is the split point, and since
        /// FindOperator scans from the right it picks the last occurrence, making operators
        /// left-associative. "1 + 2 = 3" splits at '=' into "1 + 2" and "3", giving 1.
        /// </summary>
        private ExpressionOperators SplitOperator(string strSource, ref string strLeft, ref string strRight)
        {
            int iPos = 0;
            int iSkip = 1;
            ExpressionOperators op = ExpressionOperators.None;
            try
            {
                // Find the position of the first operator we're looking for, going
                // in order of increasing precedence.
                iPos = FindOperator(strSource, '&');
                if (iPos < 0)
                {
                    iPos = FindOperator(strSource, '|');
                }
                if (iPos < 0)
                {
                    iPos = FindOperator(strSource, '=');
                }
                if (iPos < 0)
                {
                    iPos = FindOperator(strSource, '>');
                }
                if (iPos < 0)
                {
                    iPos = FindOperator(strSource, '<');
                }
                if (iPos < 0)
                {
                    iPos = FindOperator(strSource, '+');
                }
                if (iPos < 0)
                {
                    iPos = FindOperator(strSource, '-');
                }
                if (iPos < 0)
                {
                    iPos = FindOperator(strSource, '/');
                }
                if (iPos < 0)
                {
                    iPos = FindOperator(strSource, '*');
                }

                // If we found an operator, then identify it, and break the expression into Left and Right halves.
                if (iPos >= 0)
                {
                    // cTwo is the character before the one found, used to recognise the
                    // two-character operators "&&", "||", "<=", ">=" and "<>", whose second
                    // character is the one the search finds.
                    char cOne = strSource[iPos];
                    char cTwo = '\0';
                    if (iPos > 0)
                    {
                        cTwo = strSource[iPos - 1];
                    }
                    // save the operator type, for dispatch of the evaluation.
                    // Here, the expression is scanned for the operator symbols so we
                    // can identify the boolean expression for evaluation.
                    switch (cOne)
                    {
                        case '&':
                            if (cTwo == '&')
                            {
                                op = ExpressionOperators.LogicalAnd;
                                iSkip = 2;
                            }
                            else
                            {
                                op = ExpressionOperators.Concatenate;
                                iSkip = 1;
                            }
                            break;
                        // A '|' not preceded by another '|' leaves op at None, so the whole text
                        // goes back to the default branch as a single operand.
                        case '|':
                            if (cTwo == '|')
                            {
                                op = ExpressionOperators.LogicalOr;
                                iSkip = 2;
                            }
                            break;
                        // Because '=' is searched before '<' and '>', "a <= b" is found at its '='
                        // and the '<' before it makes it LessThanOrEqual.
                        case '=':
                            if (cTwo == '<')
                            {
                                op = ExpressionOperators.LessThanOrEqual;
                                iSkip = 2;
                            }
                            else if (cTwo == '>')
                            {
                                op = ExpressionOperators.GreaterThanOrEqual;
                                iSkip = 2;
                            }
                            else
                            {
                                op = ExpressionOperators.Equal;
                                iSkip = 1;
                            }
                            break;
                        case '<':
                            op = ExpressionOperators.LessThan;
                            iSkip = 1;
                            break;
                        case '>':
                            if (cTwo == '<')
                            {
                                op = ExpressionOperators.NotEqual;
                                iSkip = 2;
                            }
                            else
                            {
                                op = ExpressionOperators.GreaterThan;
                                iSkip = 1;
                            }
                            break;
                        case '+':
                            op = ExpressionOperators.Addition;
                            iSkip = 1;
                            break;
                        case '-':
                            op = ExpressionOperators.Subtraction;
                            iSkip = 1;
                            break;
                        case '/':
                            op = ExpressionOperators.Division;
                            iSkip = 1;
                            break;
                        case '*':
                            op = ExpressionOperators.Multiplication;
                            iSkip = 1;
                            break;
                    }

                    // we found one
                    if (op != ExpressionOperators.None)
                    {
                        // Yes, subtract iSkip-1, or if subtraction subtracted 1, if double operator subtracted 2.
                        if (iPos > iSkip-1)
                        {                          
                            // iSkip - 1 steps back over the first character of a two-character
                            // operator: in "a && b" the second '&' is at 3, so the left side is
                            // the first 2 characters, trimmed to "a", and the right side is the
                            // text after index 3, trimmed to "b".
                            strLeft = strSource.Substring(0, iPos - (iSkip - 1)).Trim();
                        }
                        else
                        {
                            // An operator at the very start, as in "-5" or "&&b", leaves an empty
                            // left side.
                            strLeft = "";
                        }
                        strRight = strSource.Substring(iPos + 1).Trim();
                    }
                }
            }
            catch (Exception ex)
            {
                LogException(strSource, ex);
            }
            return op;
        }

        // find the operator that is not within a '(' or '"'
        private int FindOperator(string strSource, char cOperator)
        {
            // Scans right to left for cOperator; a '"' or ')' met along the way makes it jump to
            // the matching opening quote or '(' and keep scanning past it. Returns the operator's
            // index or a negative value when it is not found outside quotes and parentheses, so in
            // "f(a+b)" no '+' is found and the text is a function call.
            int i = 0;
            int iLength = strSource.Length;
            for (i = iLength - 1; i >= 0; i--)
            {
                char c = strSource[i];
                if (c == cOperator)
                {
                    // we found the right operator
                    break;
                }
                else if (c == '"')
                {
                    i = FindMatchingSymbol(strSource, i, '"', true);
                }
                else if (c == ')')
                {
                    i = FindMatchingParen(strSource, i, true);
                }
            }
            return i;
        }

        /// <summary>
        /// Starting on a '(' it scans forward, or starting on a ')' with bReverse it scans
        /// backward, counting depth until it returns to zero, and returns that index; "f(a, (b))"
        /// from index 1 gives 8. Parentheses inside double quotes are not counted, a quote with a
        /// backslash before it does not change quote state, and a start that is not the expected
        /// symbol gives -1.
        /// </summary>
        private int FindMatchingParen(string strScript, int iStartPos, bool bReverse)
        {
            int i = -1;
            int iLevel = 1;
            bool bQuote = false;
            bool bFound = false;
            char cCurrent = (char)0;
            char cPrevious = (char)0;
            int iLength = strScript.Length;
            char cSymbol = '(';

            if (bReverse)
            {
                cSymbol = ')';
            }

            if (iStartPos >= 0 && iStartPos < iLength && strScript[iStartPos] == cSymbol)
            {
                if (bReverse)
                {
                    // Forward scans check the previous character for a backslash through cCurrent,
                    // while reverse scans look one character further back, into the character they
                    // will visit next, through cPrevious.
                    i = iStartPos - 1;
                }
                else
                {
                    i = iStartPos + 1;
                }
                // A '(' as the last character has nothing after it to match, so the result is -1.
                if (i == iLength)
                {
                    return -1;
                }
                do
                {
                    char c = strScript[i];
                    if (bReverse)
                    {
                        if (i > 0)
                        {
                            cPrevious = strScript[i - 1];
                        }
                        else
                        {
                            cPrevious = (char)0;
                        }
                    }
                    switch (c)
                    {
                        case '"':
                            if (bReverse)
                            {
                                if (cPrevious != '\\')
                                {
                                    bQuote = !bQuote;
                                }
                            }
                            else
                            {
                                if (cCurrent != '\\')
                                {
                                    bQuote = !bQuote;
                                }
                            }
                            break;
                        case '(':
                            if (bReverse)
                            {
                                if (!bQuote)
                                {
                                    iLevel--;
                                }
                                if (iLevel == 0)
                                {
                                    bFound = true;
                                }
                            }
                            else
                            {
                                if (!bQuote)
                                {
                                    iLevel++;
                                }
                            }
                            break;
                        case ')':
                            if (bReverse)
                            {
                                if (!bQuote)
                                {
                                    iLevel++;
                                }
                            }
                            else
                            {
                                if (!bQuote)
                                {
                                    iLevel--;
                                }
                                if (iLevel == 0)
                                {
                                    bFound = true;
                                }
                            }
                            break;
                        default:
                            // stop at control characters other than <tab>
                            if (c != '\t' && c < ' ')
                            {
                                bFound = true;
                                i = iLength + 100;
                            }
                            break;
                    }

                    if (!bFound)
                    {
                        cCurrent = c;
                        if (bReverse)
                        {
                            i--;
                        }
                        else
                        {
                            i++;
                        }
                    }
                } while ((i < iLength) && i >= 0 && bFound == false);
            }
            if (!bFound)
            {
                i = -1;
            }
            return i;
        }

        // For finding the terminating character in a quoted string,
        // matching braces, etc.
        private int FindMatchingSymbol(string strScript, int iStartPos, char Symbol, bool bReverse)
        {
            // Finds the next (or, with bReverse, the previous) occurrence of Symbol not directly
            // preceded by a backslash; the start must be that symbol, and there is no nesting.
            // "\"ab\" & \"c\"" from 0 gives 3, and "$a$$b$" from 0 gives 2. Returns -1 when none
            // is found.
            int i = -1;
            bool bFound = false;
            char cCurrent = (char)0;
            char cPrevious = (char)0;
            int iLength = strScript.Length;
            if (iStartPos < strScript.Length && strScript[iStartPos] == Symbol)
            {
                if (bReverse)
                {
                    i = iStartPos - 1;
                }
                else
                {
                    i = iStartPos + 1;
                }
                do
                {
                    // Stops cleanly when the scan runs off either end of the string, which leaves
                    // bFound false and gives -1.
                    if (i >= strScript.Length || i < 0)
                    {
                        break;
                    }
                    char c = strScript[i];

                    if (bReverse)
                    {
                        if (i > 0)
                        {
                            cPrevious = strScript[i - 1];
                        }
                        else
                        {
                            cPrevious = (char)0;
                        }
                    }

                    if (c == Symbol)
                    {
                        if (bReverse)
                        {
                            if (cPrevious != '\\')
                            {
                                bFound = true;
                            }
                        }
                        else
                        {
                            if (cCurrent != '\\')
                            {
                                bFound = true;
                            }
                        }
                    }

                    if (!bFound)
                    {
                        cCurrent = c;
                        if (bReverse)
                        {
                            i--;
                        }
                        else
                        {
                            i++;
                        }
                    }
                } while ((i < iLength) && i >= 0 && bFound == false);
            }
            if (!bFound)
            {
                return -1;
            }
            else
            {
                return i;
            }
        }
        
        internal List<string> ParseParameters(string strParams)
        {
            // Splits "(a, b, ...)" into trimmed raw parameter texts at top-level commas up to the
            // closing ')'. Commas inside double or single quotes or inside nested parentheses do
            // not split, and inside quotes a backslash skips the next character. "(1, f(2,3),
            // \"x,y\")" gives "1", "f(2,3)" and "\"x,y\""; "()" gives an empty list and "(a, )"
            // gives "a" and "".
            List<string> listParameters = new List<string>();

            int iLastPos = 0;
            int i = 0;
            bool bQuote = false;
            char cQuoteType = ' ';
            int iLength = strParams.Length;
            try
            {
                if (strParams != null)
                {
                    if (strParams.Length > 0)
                    {
                        // The leading '(' is optional; without it parsing starts at the first
                        // character.
                        if (strParams[i] == '(')
                        {
                            i++;
                        }
                        iLastPos = i;
                        for (; i < iLength; i++)
                        {
                            char c = strParams[i];
                            // A control character ends parsing, which also ends a parameter list
                            // at a line break.
                            if (c < ' ')
                            {
                                break;
                            }
                            if (c == '\"' || c == '\'')
                            {
                                if (bQuote)
                                {
                                    if (cQuoteType == c)
                                    {
                                        bQuote = false;
                                    }
                                }
                                else
                                {
                                    bQuote = true;
                                    cQuoteType = c;
                                }
                            }
                            else if (c == '(' && !bQuote)
                            {
                                // if we're not inside a quote skip ahead past this subparam
                                i = FindMatchingParen(strParams, i, false);
                                // An unmatched nested '(' records MissingClosingParen and stops
                                // parsing; after a match the loop carries on from the nested ')'.
                                if (i < 0)
                                {
                                    SetErrorCode(strParams, ErrorCodes.MissingClosingParen);
                                    break;
                                }
                            }
                            else
                            {
                                if (bQuote)
                                {
                                    if (c == '\\')
                                    {
                                        i++;
                                    }
                                }
                                else
                                {
                                    if (c == ',' || c == ')')
                                    {
                                        // A ')' right after the opening '(' with no parameters yet
                                        // means an empty list, not one empty parameter.
                                        if (c == ')' && i == iLastPos && listParameters.Count == 0)
                                        {
                                            // empty parameters
                                            break;
                                        }
                                        listParameters.Add(strParams.Substring(iLastPos, i - iLastPos).Trim());
                                        iLastPos = i + 1;
                                        if (c == ')')
                                        {
                                            // Anything after the closing ')' is not parsed; it
                                            // only raises an UnexpectedText warning.
                                            if (strParams.Length > iLastPos)
                                            {
                                                // unparsed stuff after the close paren
                                                AddWarning(strParams.Substring(iLastPos), WarnCodes.UnexpectedText);
                                            }
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogException(strParams, ex);
            }
            return listParameters;
        }

        /// <summary>
        /// Checks a script without running it (the designer's script editor): its blocks must pair
        /// up and each line must evaluate. Fills WarnList and OutlineRanges, and the error fields
        /// when it returns false.
        /// </summary>
        internal bool SyntaxCheck(string strScript, ITProgramCore Program, ITPrompt Prompt, ITProperty Property)
        {
            // Reset is given a new empty VariableList for globals and no debugger, so the check
            // does not read the running program's '@' values or stop at breakpoints.
            Reset(strScript, new VariableList(), Program, Prompt, Property, null);
            SyntaxCheckMode = true;
            WarnList.Clear();
            OutlineRanges.Clear();
            // The pre-check flag is cleared in the finally block so a throwing check cannot leave
            // SetErrorCode reading its line from ErrorLine later.
            _ScriptEnginePreChecks = true;
            bool b;
            try
            {
                ValidateParensQuotes();
                b = ValidateKeywords();
            }
            finally
            {
                _ScriptEnginePreChecks = false;
            }
            // Then every line is evaluated in syntax check mode, where the functions do nothing.
            string strResult = "";
            // && stops at a false b, so a keyword pairing error stops the check before any line is
            // executed; paren and quote problems are only warnings and do not stop it.
            return b && ExecuteScript(ref strResult) == ErrorCodes.NoError;
        }

        private bool ValidateKeywords()
        {
            bool b = true;
            int i = 0;
            int j;
            DispatchKeywords.KeywordType t;
            List<ValidateKeywordLine> listJumps = new List<ValidateKeywordLine>();
            ValidateKeywordLine vk;

            for (i = 0; i < _ScriptLines.Count; i++)
            {
                string strKeyword = "";
                string strParams = "";
                SplitKeywordAndParameters(_ScriptLines[i].Line, ref strKeyword, ref strParams);
                DispatchKeywords.KeywordType kt = DispatchKeywords.Instance.KeywordCheck(strKeyword);
                switch (kt)
                {
                    case DispatchKeywords.KeywordType.IF:
                        listJumps.Add(new ValidateKeywordLine(DispatchKeywords.KeywordType.IF, i));
                        break;
                    case DispatchKeywords.KeywordType.ELSE:
                        if (listJumps.Count > 0)
                        {
                            vk = listJumps[listJumps.Count - 1];
                            t = vk.eType;
                            if (t != DispatchKeywords.KeywordType.IF)
                            {
                                // An ELSE whose innermost open block is a loop is passed over
                                // without a range or warning.
                                continue;
                            }
                            int iLastOutlineIndex = vk.iLastOutline;
                            OutlineRanges.Add(new Tuple<int, int>(_ScriptLines[iLastOutlineIndex].LineNumber, _ScriptLines[i].LineNumber-1));                            
                            vk.iLastOutline = i;
                        }
                        else
                        {
                            AddWarning(_ScriptLines[i].Line, _ScriptLines[i].LineNumber, WarnCodes.OrphanElse, 0, -1);
                        }
                        break;
                    case DispatchKeywords.KeywordType.ELSEIF:
                        if (listJumps.Count > 0)
                        {
                            vk = listJumps[listJumps.Count - 1];
                            int iLastOutlineIndex = vk.iLastOutline;
                            OutlineRanges.Add(new Tuple<int, int>(_ScriptLines[iLastOutlineIndex].LineNumber, _ScriptLines[i].LineNumber-1));
                            vk.iLastOutline = i;
                        }
                        else
                        {
                            AddWarning(_ScriptLines[i].Line, _ScriptLines[i].LineNumber, WarnCodes.OrphanElseif, 0, -1);
                        }
                        break;
                    case DispatchKeywords.KeywordType.ENDIF:
                        if (listJumps.Count > 0)
                        {
                            vk = listJumps[listJumps.Count - 1];
                            t = vk.eType;
                            j = vk.iLine;
                            if (t != DispatchKeywords.KeywordType.IF)
                            {
                                // ErrorLine gets the _ScriptLines index because the pre-check flag
                                // makes SetErrorCode read it from there. After a mismatch the
                                // opener stays on the stack, so in "IF / NEXT / ENDIF" the NEXT is
                                // reported and the ENDIF still closes the IF.
                                ErrorLine = i;
                                SetErrorCode(_ScriptLines[i].Line, ErrorCodes.MismatchedKeyword, 0, _ScriptLines[i].Line.Length);
                                b = false;
                            }
                            else
                            {
                                vk = listJumps[listJumps.Count - 1];
                                int iLastOutlineIndex = vk.iLastOutline;
                                // The closing region ends on the closer's own line, while ELSE and
                                // ELSEIF regions end one line before the keyword that starts the
                                // next region.
                                OutlineRanges.Add(new Tuple<int, int>(_ScriptLines[iLastOutlineIndex].LineNumber, _ScriptLines[i].LineNumber));
                                listJumps.RemoveAt(listJumps.Count - 1);
                            }
                        }
                        else
                        {
                            AddWarning(_ScriptLines[i].Line, _ScriptLines[i].LineNumber, WarnCodes.OrphanEndif, 0, -1);
                        }
                        break;
                    case DispatchKeywords.KeywordType.FOR:
                        listJumps.Add(new ValidateKeywordLine(DispatchKeywords.KeywordType.FOR, i));
                        break;
                    case DispatchKeywords.KeywordType.NEXT:
                        if (listJumps.Count > 0)
                        {
                            vk = listJumps[listJumps.Count - 1];
                            t = vk.eType;
                            j = vk.iLine;
                            if (t != DispatchKeywords.KeywordType.FOR)
                            {
                                ErrorLine = i;
                                SetErrorCode(_ScriptLines[i].Line, ErrorCodes.MismatchedKeyword, 0, _ScriptLines[i].Line.Length);
                                b = false;
                            }
                            else
                            {
                                vk = listJumps[listJumps.Count - 1];
                                int iLastOutlineIndex = vk.iLastOutline;
                                OutlineRanges.Add(new Tuple<int, int>(_ScriptLines[iLastOutlineIndex].LineNumber, _ScriptLines[i].LineNumber));
                                listJumps.RemoveAt(listJumps.Count - 1);
                            }
                        }
                        else
                        {
                            AddWarning(_ScriptLines[i].Line, _ScriptLines[i].LineNumber, WarnCodes.OrphanNext, 0, -1);
                        }
                        break;
                    case DispatchKeywords.KeywordType.WHILE:
                        listJumps.Add(new ValidateKeywordLine(DispatchKeywords.KeywordType.WHILE, i));
                        break;
                    case DispatchKeywords.KeywordType.WEND:
                        if (listJumps.Count > 0)
                        {
                            vk = listJumps[listJumps.Count - 1];
                            t = vk.eType;
                            j = vk.iLine;
                            if (t != DispatchKeywords.KeywordType.WHILE)
                            {
                                ErrorLine = i;
                                SetErrorCode(_ScriptLines[i].Line, ErrorCodes.MismatchedKeyword, 0, _ScriptLines[i].Line.Length);
                                b = false;
                            }
                            else
                            {
                                vk = listJumps[listJumps.Count - 1];
                                int iLastOutlineIndex = vk.iLastOutline;
                                OutlineRanges.Add(new Tuple<int, int>(_ScriptLines[iLastOutlineIndex].LineNumber, _ScriptLines[i].LineNumber));
                                listJumps.RemoveAt(listJumps.Count - 1);
                            }
                        }
                        else
                        {
                            AddWarning(_ScriptLines[i].Line, _ScriptLines[i].LineNumber, WarnCodes.OrphanWend, 0, -1);
                        }
                        break;
                    default:
                        continue;
                }
            }
            // Blocks still open at the end: the innermost one is reported.
            if (listJumps.Count > 0)
            {
                vk = listJumps[listJumps.Count - 1];
                t = vk.eType;
                j = vk.iLine;
                // As for the closers above, ErrorLine holds the line index for SetErrorCode; a
                // mismatch found above stays the error, with its line.
                if (b)
                {
                    ErrorLine = j;
                    // An empty expression with bounds 0 and the line length marks the opener's
                    // whole line.
                    SetErrorCode("", ErrorCodes.MissingTerminatingKeyword, 0, _ScriptLines[j].Line.Length);
                }
                b = false;
            }
            return b;
        }

        /// <summary>
        /// ExecuteScript reads the returned value: 0 or more is the next line index, -1 means the
        /// line is not a keyword, and any other negative value stops the run.
        /// </summary>
        private int KeywordExecute(int iCurrentLine)
        {
            int iNextLine = -1;
            string strKeyword = "";
            string strParams = "";
            SplitKeywordAndParameters(_ScriptLines[iCurrentLine].Line, ref strKeyword, ref strParams);
            iNextLine = DispatchKeywords.Instance.KeywordExecute(this, iCurrentLine, strKeyword, strParams);
            return iNextLine;
        }

        /// <summary>
        /// IF pushes -1 or 0 onto listFunctionContext to record whether its branch ran; ELSE and
        /// ELSEIF read that entry and ENDIF pops it. When the condition is false, the scan looks
        /// ahead at the same nesting depth: an ELSE or ELSEIF is jumped to so it runs itself, and
        /// an ENDIF is jumped past with the entry popped there. If nothing matches, execution
        /// continues with the next line.
        /// </summary>
        internal int Keyword_IF(int iCurrentLine, List<string> listParameters)
        {
            // Only the first parameter is the condition. When evaluation fails nothing is pushed
            // and execution goes on with the next line. Example: IF at 0 is false, a nested IF at
            // 2 closes at 4, and ELSE at 5 is where the scan stops; that ELSE then finds 0 on the
            // stack and runs its body.
            int iNextLine = -1;
            string strResult = "";
            bool bCondition = false;
            try
            {
                // With no parameter strResult stays "" and the result of SafeInt on it decides the
                // branch.
                if (listParameters.Count == 0 || Evaluate(listParameters[0], ref strResult))
                {
                    if (GlobalHelpers.SafeInt(strResult) != 0)
                    {
                        bCondition = true;
                    }

                    // used for validity checking in Keyword_ELSE()
                    listFunctionContext.Add(bCondition ? -1 : 0);

                    if (bCondition)
                    {
                        iNextLine = iCurrentLine + 1;
                    }
                    else
                    {
                        // calculate the next line to execute
                        // 1) look ahead for matching ELSE or ENDIF
                        // 2) if not found, then implicit "ELSE 0"
                        // As we scan, we must ignore the internal IF's
                        // declared in the internal scope
                        int iDiveCount = 0;
                        int i = iCurrentLine + 1;
                        iNextLine = -1;
                        do
                        {
                            string strKeyword = "";
                            string strParams = "";
                            if (i >= _ScriptLines.Count)
                            {
                                break;
                            }
                            SplitKeywordAndParameters(_ScriptLines[i].Line, ref strKeyword, ref strParams);
                            DispatchKeywords.KeywordType d = DispatchKeywords.Instance.KeywordCheck(strKeyword);
                            switch (d)
                            {
                                case DispatchKeywords.KeywordType.IF:
                                    // dive to a lower level of IF's
                                    iDiveCount++;
                                    break;

                                case DispatchKeywords.KeywordType.ELSE:
                                case DispatchKeywords.KeywordType.ELSEIF:
                                    // found ELSE or ELSEIF (synonyms)
                                    if (iDiveCount == 0)
                                    {
                                        iNextLine = i;
                                    }
                                    break;

                                case DispatchKeywords.KeywordType.ENDIF:
                                    // ENDIF, either closing a nested IF, or the IF
                                    if (iDiveCount > 0)
                                    {
                                        iDiveCount--;
                                    }
                                    else
                                    {
                                        // The ENDIF itself is jumped over and will not run, so its
                                        // stack entry is popped here instead.
                                        iNextLine = i + 1;    // skip past the ENDIF
                                        if (listFunctionContext.Count > 0)
                                        {
                                            listFunctionContext.RemoveAt(listFunctionContext.Count - 1);
                                        }
                                    }
                                    break;
                            }

                            if (iNextLine != -1)
                            {
                                break;
                            }
                            i++;
                        } while (i < _ScriptLines.Count);
                    }
                }
            }
            catch (Exception ex)
            {
                LogException(iCurrentLine.ToString(), ex);
            }
            if (iNextLine < 0)
            {
                iNextLine = iCurrentLine + 1;
            }
            return iNextLine;
        }

        internal int Keyword_ELSE(int iCurrentLine, List<string> listParameters)
        {
            // Reads the entry its IF pushed: non-zero means a branch already ran, so it jumps past
            // the matching ENDIF and pops the entry; 0 means no branch ran, so the ELSE body runs.
            // With an empty stack the ELSE does nothing. Example: IF 1 at 0 pushes -1, and an ELSE
            // at 3 scans to the ENDIF at 5, returns 6 and pops.
            int iNextLine = -1;
            try
            {
                if (listFunctionContext.Count == 0)
                {
                    // stand-alone ELSE is a NOP
                    return iCurrentLine + 1;
                }
                else if (listFunctionContext[listFunctionContext.Count - 1] != 0)
                {
                    // we should skip the ELSE block, find the next ENDIF
                    int iDiveCount = 0;
                    int i = iCurrentLine + 1;
                    iNextLine = -1;
                    do
                    {
                        string strKeyword = "";
                        string strParams = "";
                        SplitKeywordAndParameters(_ScriptLines[i].Line, ref strKeyword, ref strParams);
                        DispatchKeywords.KeywordType d = DispatchKeywords.Instance.KeywordCheck(strKeyword);
                        switch (d)
                        {
                            // Nested IF and ENDIF pairs inside the ELSE body are counted so that
                            // only the ENDIF of this block ends the scan.
                            case DispatchKeywords.KeywordType.IF:
                                // dive to a lower level of IF's
                                iDiveCount++;
                                break;
                            case DispatchKeywords.KeywordType.ENDIF:
                                // ENDIF, either closing a nested IF, or the IF
                                if (iDiveCount > 0)
                                {
                                    iDiveCount--;
                                }
                                else
                                {
                                    iNextLine = i + 1;    // skip past the ENDIF
                                    if (listFunctionContext.Count > 0)
                                    {
                                        listFunctionContext.RemoveAt(listFunctionContext.Count - 1);
                                    }
                                }
                                break;
                        }

                        if (iNextLine != -1)
                        {
                            break;
                        }
                        i++;
                    } while (i < _ScriptLines.Count);
                }
                else
                {
                    // fall through to the next line
                    iNextLine = iCurrentLine + 1;
                }
            }
            catch (Exception ex)
            {
                LogException(iCurrentLine.ToString(), ex);
            }
            if (iNextLine < 0)
            {
                iNextLine = iCurrentLine + 1;
            }
            return iNextLine;
        }

        /// <summary>
        /// ELSEIF evaluates its condition only if no earlier branch ran, which is a top entry of 0.
        /// A true condition marks the entry -1 so later ELSE or ELSEIF lines skip. A false
        /// condition, or an earlier branch having run, skips ahead to the next ELSE, ELSEIF or
        /// ENDIF at this depth.
        /// </summary>
        internal int Keyword_ELSEIF(int iCurrentLine, List<string> listParameters)
        {
            // Example: for "IF 0 / ELSEIF 1 / ELSE / ENDIF", the IF pushes 0 and jumps to the
            // ELSEIF, which evaluates 1, marks the entry -1 and runs its body; the ELSE then sees
            // -1 and jumps past the ENDIF, popping the entry.
            int iNextLine = -1;
            string strResult = "";
            bool bCondition = false;
            try
            {
                // With an empty stack the ELSEIF does nothing and execution goes on with the next
                // line.
                if (listFunctionContext.Count > 0)
                {
                    // Must have executed the if or elseif just above here,
                    // so check this counter. If it's zero, no other case
                    // has executed, so we evaluate this condition
                    if (listFunctionContext[listFunctionContext.Count - 1] != 0)
                    {
                        // bCondition here means "skip ahead to the next branch", not the truth of
                        // this ELSEIF's own condition.
                        bCondition = true;
                    }
                    else
                    {
                        strResult = "";
                        if (listParameters.Count == 0 || Evaluate(listParameters[0], ref strResult))
                        {
                            bool bNew = false;
                            if (GlobalHelpers.SafeInt(strResult) != 0)
                            {
                                bNew = true;
                            }
                            if (bNew)
                            {
                                // we should execute these instructions
                                iNextLine = iCurrentLine + 1;
                                // Marking the entry makes every later ELSE or ELSEIF at this level
                                // skip its body.
                                listFunctionContext[listFunctionContext.Count - 1] = bNew ? -1 : 0;
                            }
                            else
                            {
                                // A false condition leaves the entry at 0, so a later ELSE or
                                // ELSEIF still gets its turn once the scan lands on it.
                                bCondition = true;
                            }
                        }
                    }

                    if (bCondition == true)
                    {
                        // calculate the next line to execute
                        // 1) look ahead for matching ELSE, ELSEIF or ENDIF
                        // 2) if not found, then implicit "ENDIF"
                        // As we scan, we must ignore the internal IF's
                        // declared in the internal scope
                        int iDiveCount = 0;
                        int i = iCurrentLine + 1;
                        iNextLine = -1;
                        do
                        {
                            string strKeyword = "";
                            string strParams = "";

                            SplitKeywordAndParameters(_ScriptLines[i].Line, ref strKeyword, ref strParams);
                            switch (DispatchKeywords.Instance.KeywordCheck(strKeyword))
                            {
                                case DispatchKeywords.KeywordType.IF:
                                    // dive to a lower level of IF's
                                    iDiveCount++;
                                    break;
                                case DispatchKeywords.KeywordType.ELSE:
                                case DispatchKeywords.KeywordType.ELSEIF:
                                    // found ELSE or ELSEIF (synonyms)
                                    if (iDiveCount == 0)
                                    {
                                        // The scan stops on the ELSE or ELSEIF line itself so that
                                        // keyword runs next and makes its own decision.
                                        iNextLine = i;
                                    }
                                    break;

                                case DispatchKeywords.KeywordType.ENDIF:
                                    // ENDIF, either closing a nested IF, or the IF
                                    if (iDiveCount > 0)
                                    {
                                        iDiveCount--;
                                    }
                                    else
                                    {
                                        iNextLine = i + 1;    // skip past the ENDIF
                                        if (listFunctionContext.Count > 0)
                                        {
                                            listFunctionContext.RemoveAt(listFunctionContext.Count - 1);
                                        }
                                    }
                                    break;
                            }

                            if (iNextLine != -1)
                            {
                                break;
                            }
                            i++;
                        } while (i < _ScriptLines.Count);
                    }
                }
            }
            catch (Exception ex)
            {
                LogException(iCurrentLine.ToString(), ex);
            }
            if (iNextLine < 0)
            {
                iNextLine = iCurrentLine + 1;
            }
            return iNextLine;
        }

        internal int Keyword_ENDIF(int iCurrentLine, List<string> listParameters)
        {
            // Reached only when a branch body runs into its ENDIF; skipping paths pop the entry
            // themselves. Pops the top entry if there is one and always goes on with the next
            // line.
            int iNextLine = -1;
            try
            {
                if (listFunctionContext.Count > 0)
                {
                    listFunctionContext.RemoveAt(listFunctionContext.Count - 1);
                }
            }
            catch (Exception ex)
            {
                LogException(iCurrentLine.ToString(), ex);
            }
            iNextLine = iCurrentLine + 1;
            return iNextLine;
        }

        internal int Keyword_WHILE(int iCurrentLine, List<string> listParameters)
        {
            // The stack entry for a loop is the WHILE's own line index. The first arrival pushes
            // it; a return from WEND finds it on top and does not push again. Example: "WHILE i <
            // 3 / i = i + 1 / WEND" at indexes 0 to 2 runs the body while i is below 3, then jumps
            // to index 3 and pops the entry.
            int iNextLine = -1;
            bool bFirst = true;
            try
            {
                string strResult;
                if (listFunctionContext.Count > 0)
                {
                    if (listFunctionContext[listFunctionContext.Count - 1] == iCurrentLine)
                    {
                        bFirst = false;
                    }
                }
                if (bFirst)
                {
                    listFunctionContext.Add(iCurrentLine);
                }
                strResult = "";
                if (listParameters.Count == 0 || Evaluate(listParameters[0], ref strResult))
                {
                    // Syntax checking always enters the body once, whatever the condition gives.
                    if (SyntaxCheckMode || GlobalHelpers.SafeInt(strResult) != 0)
                    {
                        iNextLine = iCurrentLine + 1;
                    }
                    else
                    {
                        // calculate the next line to execute
                        // 1) look ahead for matching WEND
                        // As we scan, we must ignore the internal WHILE's
                        // declared in the internal scope
                        int iDiveCount = 0;
                        int i = iCurrentLine + 1;
                        iNextLine = -1;
                        do
                        {
                            string strKeyword = "";
                            string strParams = "";
                            SplitKeywordAndParameters(_ScriptLines[i].Line, ref strKeyword, ref strParams);
                            DispatchKeywords.KeywordType d = DispatchKeywords.Instance.KeywordCheck(strKeyword);
                            switch (d)
                            {
                                // Nested WHILE and WEND pairs are counted so only the matching
                                // WEND ends the scan; the line after it is where execution
                                // resumes.
                                case DispatchKeywords.KeywordType.WHILE:
                                    iDiveCount++;
                                    break;

                                case DispatchKeywords.KeywordType.WEND:
                                    if (iDiveCount > 0)
                                    {
                                        iDiveCount--;
                                    }
                                    else
                                    {
                                        iNextLine = i + 1;    // skip past the WEND
                                    }
                                    break;
                            }

                            if (iNextLine != -1)
                            {
                                break;
                            }
                            i++;
                        } while (i < _ScriptLines.Count);

                        // Done with this iteration, context should be destroyed
                        if (listFunctionContext.Count > 0)
                        {
                            listFunctionContext.RemoveAt(listFunctionContext.Count - 1);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogException(iCurrentLine.ToString(), ex);
            }
            if (iNextLine < 0)
            {
                iNextLine = iCurrentLine + 1;
            }
            return iNextLine;
        }

        internal int Keyword_WEND(int iCurrentLine, List<string> listParameters)
        {
            // Jumps back to the line index on top of the stack, the WHILE line, which evaluates
            // its condition again; the entry is left for the WHILE to find. In syntax check mode
            // or with an empty stack it goes on with the next line.
            int iNextLine = -1;
            try
            {
                if (!SyntaxCheckMode && listFunctionContext.Count > 0)
                {
                    iNextLine = listFunctionContext[listFunctionContext.Count - 1];
                }
            }
            catch (Exception ex)
            {
                LogException(iCurrentLine.ToString(), ex);
            }
            if (iNextLine < 0)
            {
                iNextLine = iCurrentLine + 1;
            }
            return iNextLine;
        }

        internal int Keyword_EXITWHILE(int iCurrentLine, List<string> listParameters)
        {
            // Scans forward to the matching WEND, counting nested WHILE blocks, and resumes after
            // it. Each ENDIF met that closes an IF open at the EXITWHILE pops that IF's entry, and
            // then the loop's own entry is popped. Example: "WHILE 1 / IF x / EXITWHILE / ENDIF /
            // WEND" with stack [0, -1] pops -1 at the ENDIF, returns 5 and pops 0.
            int iNextLine = -1;
            try
            {
                int iDiveCount = 0;
                int iIfDiveCount = 0;
                int i = iCurrentLine + 1;
                do
                {
                    string strKeyword = "";
                    string strParams = "";
                    SplitKeywordAndParameters(_ScriptLines[i].Line, ref strKeyword, ref strParams);
                    DispatchKeywords.KeywordType d = DispatchKeywords.Instance.KeywordCheck(strKeyword);
                    switch (d)
                    {
                        case DispatchKeywords.KeywordType.WHILE:
                            // dive to a lower level of WHILE's
                            iDiveCount++;
                            break;

                        case DispatchKeywords.KeywordType.WEND:
                            // WEND, either closing a nested WHILE, or the WHILE
                            if (iDiveCount > 0)
                            {
                                iDiveCount--;
                            }
                            else
                            {
                                iNextLine = i + 1;    // skip past the WEND
                            }
                            break;

                        // IF blocks opened after the EXITWHILE are counted so their ENDIFs do not
                        // pop any entry.
                        case DispatchKeywords.KeywordType.IF:
                            iIfDiveCount++;
                            break;

                        case DispatchKeywords.KeywordType.ENDIF:
                            // ENDIF, either closing a nested IF, or the IF
                            if (iIfDiveCount > 0)
                            {
                                iIfDiveCount--;
                            }
                            else
                            {
                                // destroy any intermediate context
                                if (listFunctionContext.Count > 0)
                                {
                                    listFunctionContext.RemoveAt(listFunctionContext.Count - 1);
                                }
                            }
                            break;
                    }

                    if (iNextLine != -1)
                    {
                        break;
                    }
                    i++;
                } while (i < _ScriptLines.Count);

                // Done with this iteration, destroy the context
                if (listFunctionContext.Count > 0)
                {
                    listFunctionContext.RemoveAt(listFunctionContext.Count - 1);
                }
            }
            catch (Exception ex)
            {
                LogException(iCurrentLine.ToString(), ex);
            }
            if (iNextLine < 0)
            {
                iNextLine = iCurrentLine + 1;
            }
            return iNextLine;
        }

        internal int Keyword_FOR(int iCurrentLine, List<string> listParameters)
        {
            // The parameters are an initial assignment, a condition and a step assignment. The
            // first arrival runs the first one and pushes the FOR's line index; each return from
            // NEXT runs the step instead. With "i = 0", "i < 3" and "i = i + 1" the body runs for
            // i = 0, 1 and 2, and at i = 3 the condition gives 0, so execution jumps past the
            // matching NEXT and the entry is popped.
            int iNextLine = -1;
            try
            {
                string strResult = "";
                bool bFirst = true;
                bool bError = false;
                if (listFunctionContext.Count > 0)
                {
                    if (listFunctionContext[listFunctionContext.Count - 1] == iCurrentLine)
                    {
                        bFirst = false;
                    }
                }
                if (bFirst)
                {
                    if (listParameters.Count > 0)
                    {
                        Assign(listParameters[0], iCurrentLine, ref strResult);
                        listFunctionContext.Add(iCurrentLine);
                    }
                    else
                    {
                        // Without an initial assignment nothing is pushed and bError sends the
                        // loop straight to the skip below.
                        SetErrorCode(_ScriptLines[iCurrentLine].Line, ErrorCodes.WrongNumberOfParameters);
                        bError = true;
                    }
                }
                else
                {
                    if (listParameters.Count > 2)
                    {
                        // The step runs on every return from NEXT, before the condition is checked
                        // again.
                        Assign(listParameters[2], iCurrentLine, ref strResult);
                    }
                    else
                    {
                        SetErrorCode(_ScriptLines[iCurrentLine].Line, ErrorCodes.WrongNumberOfParameters);
                        bError = true;
                    }
                }
                strResult = "";
                // bError is tested first so that listParameters[1] is not read when there are too
                // few parameters.
                if (listParameters.Count > 1 || bError)
                {                    
                    if (bError || Evaluate(listParameters[1], ref strResult))
                    {                         
                        // Syntax checking never skips the body because of the condition; only a
                        // parameter error skips it there.
                        if (bError || (!SyntaxCheckMode && GlobalHelpers.SafeInt(strResult) == 0))
                        {
                            // calculate the next line to execute
                            // 1) look ahead for matching NEXT
                            // As we scan, we must ignore the internal FOR's
                            // declared in the internal scope
                            int iDiveCount = 0;
                            int i = iCurrentLine + 1;
                            iNextLine = -1;
                            do
                            {
                                string strKeyword = "";
                                string strParams = "";
                                SplitKeywordAndParameters(_ScriptLines[i].Line, ref strKeyword, ref strParams);
                                DispatchKeywords.KeywordType d = DispatchKeywords.Instance.KeywordCheck(strKeyword);
                                switch (d)
                                {
                                    // Nested FOR and NEXT pairs are counted so only this loop's
                                    // NEXT ends the scan.
                                    case DispatchKeywords.KeywordType.FOR:
                                        // dive to a lower level of FOR's
                                        iDiveCount++;
                                        break;

                                    case DispatchKeywords.KeywordType.NEXT:
                                        // NEXT, either closing a nested FOR, or the FOR
                                        if (iDiveCount > 0)
                                        {
                                            iDiveCount--;
                                        }
                                        else
                                        {
                                            iNextLine = i + 1;    // skip past the NEXT
                                        }
                                        break;
                                }

                                if (iNextLine != -1)
                                {
                                    break;
                                }
                                i++;
                            } while (i < _ScriptLines.Count);

                            // Done with this iteration, destroy the context
                            if (listFunctionContext.Count > 0)
                            {
                                listFunctionContext.RemoveAt(listFunctionContext.Count - 1);
                            }
                        }
                    }
                }
                else
                {
                    SetErrorCode(_ScriptLines[iCurrentLine].Line, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception ex)
            {
                LogException(iCurrentLine.ToString(), ex);
            }
            if (iNextLine < 0)
            {
                iNextLine = iCurrentLine + 1;
            }
            return iNextLine;
        }

        internal int Keyword_NEXT(int iCurrentLine, List<string> listParameters)
        {
            // In syntax check mode or with an empty stack it goes on with the next line; otherwise
            // the top entry, the FOR line, is where execution goes next.
            int iNextLine = -1;
            try
            {
                if (!SyntaxCheckMode && listFunctionContext.Count > 0)
                {
                    // we return go to the FOR startline, and reevaluate, DO NOT destroy the context
                    iNextLine = listFunctionContext[listFunctionContext.Count - 1];
                }
            }
            catch (Exception ex)
            {
                LogException(iCurrentLine.ToString(), ex);
            }
            if (iNextLine < 0)
            {
                iNextLine = iCurrentLine + 1;
            }

            return iNextLine;
        }

        internal int Keyword_EXITFOR(int iCurrentLine, List<string> listParameters)
        {
            // Same as Keyword_EXITWHILE with FOR and NEXT: resumes after the matching NEXT, pops
            // an entry for each ENDIF closing an IF open at the EXITFOR, then pops the loop's own
            // entry.
            int iNextLine = -1;
            try
            {
                int iDiveCount = 0;
                int iIfDiveCount = 0;
                int i = iCurrentLine + 1;
                do
                {
                    string strKeyword = "";
                    string strParams = "";
                    SplitKeywordAndParameters(_ScriptLines[i].Line, ref strKeyword, ref strParams);
                    DispatchKeywords.KeywordType d = DispatchKeywords.Instance.KeywordCheck(strKeyword);
                    switch (d)
                    {
                        case DispatchKeywords.KeywordType.FOR:
                            // dive to a lower level of FOR's
                            iDiveCount++;
                            break;

                        case DispatchKeywords.KeywordType.NEXT:
                            // NEXT, either closing a nested FOR, or the FOR
                            if (iDiveCount > 0)
                            {
                                iDiveCount--;
                            }
                            else
                            {
                                iNextLine = i + 1;    // skip past the NEXT
                            }
                            break;

                        case DispatchKeywords.KeywordType.IF:
                            iIfDiveCount++;
                            break;

                        case DispatchKeywords.KeywordType.ENDIF:
                            // ENDIF, either closing a nested IF, or the IF
                            if (iIfDiveCount > 0)
                            {
                                iIfDiveCount--;
                            }
                            else
                            {
                                // destroy any intermediate context
                                if (listFunctionContext.Count > 0)
                                {
                                    listFunctionContext.RemoveAt(listFunctionContext.Count - 1);
                                }
                            }
                            break;
                    }

                    if (iNextLine != -1)
                    {
                        break;
                    }
                    i++;
                } while (i < _ScriptLines.Count);

                // Done with this iteration, destroy the context
                if (listFunctionContext.Count > 0)
                {
                    listFunctionContext.RemoveAt(listFunctionContext.Count - 1);
                }
            }
            catch (Exception ex)
            {
                LogException(iCurrentLine.ToString(), ex);
            }
            if (iNextLine < 0)
            {
                iNextLine = iCurrentLine + 1;
            }
            return iNextLine;
        }

        internal int Keyword_EXIT(int iCurrentLine, List<string> listParameters)
        {
            // -2 is a negative value other than -1, which ExecuteScript takes as "stop the run";
            // syntax checking goes on with the next line instead so the rest of the script is
            // checked.
            int iResult = -2;
            if (SyntaxCheckMode)
            {
                return iCurrentLine + 1;
            }
            return iResult;
        }

        public void ParseScriptIntoLines(string strScript)
        {
            int iStart = 0;
            int iPosCR = 0;
            int strScriptLength, iLineNumber = 0;
            _ScriptLines.Clear();
            try
            {
                strScriptLength = strScript.Length;
                if (strScript != null && strScriptLength > 0)
                {
                    while (true)
                    {
                        while (iStart < strScriptLength && strScript[iStart] == '\n')
                        {
                            // eat leading LF's
                            iStart++;
                        }

                        if (iStart >= strScriptLength)
                        {
                            break;
                        }

                        iPosCR = strScript.IndexOf('\r', iStart);
                        if (iPosCR >= 0)
                        {
                            string strScriptLine = strScript.Substring(iStart, iPosCR - iStart).Trim();
                            // A ';' as the first non-blank character marks a comment line, which
                            // is dropped but still counted in the numbering.
                            if (strScriptLine.Length > 0 && strScriptLine[0] != ';')
                            {
                                _ScriptLines.Add(new ScriptLine(strScriptLine, iLineNumber));
                            }
                            iStart = iPosCR + 1;
                        }
                        else
                        {
                            string strScriptLine = strScript.Substring(iStart, strScriptLength - iStart).Trim();
                            if (strScriptLine.Length > 0 && strScriptLine[0] != ';')
                            {
                                _ScriptLines.Add(new ScriptLine(strScriptLine, iLineNumber));
                            }
                            break;
                        }
                        iLineNumber++;
                    }
                }
            }
            catch (Exception ex)
            {
                LogException("", ex);
            }
        }


        public bool AssignVariable(string strVariableName, string strValue)
        {
            bool b = false;
            int iClose = 0;
            char cDiscriminator;
            string strVarName = "";
            string strResponseOrLookup = "";

            // iClose skips leading spaces and then marks where the name begins.
            for (iClose = 0; iClose < strVariableName.Length; iClose++)
            {
                if (strVariableName[iClose] != ' ')
                {
                    break;
                }
            }
            // An empty name records UnableToAssign here; Assign's own UnableToAssign then finds an
            // error already held and records nothing.
            if (strVariableName == "")
            {
                SetErrorCode("", ErrorCodes.UnableToAssign);
                return false;
            }

            cDiscriminator = strVariableName[iClose];
            if (cDiscriminator == '$' || cDiscriminator == '#' || cDiscriminator == '@')
            {
                iClose++;
                // find the closing discriminator
                int iPosClose = strVariableName.IndexOf(cDiscriminator, iClose);
                // Without a closing marker the result stays false, so Assign records
                // UnableToAssign against the left-hand text.
                if (iPosClose > 0)
                {
                    if (strVariableName.StartsWith(cDiscriminator + "this.", StringComparison.OrdinalIgnoreCase))
                    {
                        if (Prompt != null)
                        {
                            // For "$this.Name$" with prompt "P1", iClose is 1 and the closing '$'
                            // is at 10, so the text from index 5 with length 5 is ".Name" and the
                            // name becomes "P1.Name".
                            strVarName = Prompt.PromptName.DesignValue + strVariableName.Substring(iClose + 4, iPosClose - iClose - 4);
                        }
                    }
                    else if (strVariableName.StartsWith(cDiscriminator + "parent.", StringComparison.OrdinalIgnoreCase))
                    {
                        if (Prompt != null && Prompt.ParentPromptIfSubprompt != null)
                        {
                            // Same as the "this." case with the 6-character "parent" instead,
                            // using the parent prompt's name when the current prompt is a
                            // subprompt.
                            strVarName = Prompt.ParentPromptIfSubprompt.PromptName.DesignValue + strVariableName.Substring(iClose + 6, iPosClose - iClose - 6);
                        }
                    }
                    else
                    {
                        strVarName = strVariableName.Substring(iClose, iPosClose - iClose);
                    }

                    switch (cDiscriminator)
                    {
                        case '$':
                            if (SyntaxCheckMode)
                            {
                                b = Program.GetResponse(strVarName, ref strResponseOrLookup);
                            }
                            else
                            {
                                b = Program.SetResponse(strVarName, strValue);
                            }
                            break;
                        case '#':
                            if (SyntaxCheckMode)
                            {
                                b = Program.GetLookup(strVarName, ref strResponseOrLookup);
                            }
                            else
                            {
                                b = Program.SetLookup(strVarName, strValue);
                            }
                            break;
                        case '@':
                            if (SyntaxCheckMode)
                            {
                                b = true;
                            }
                            else
                            {
                                // The whole text including both '@' markers is the key, matching
                                // the "@name@" key EvaluateToObject reads with.
                                b = _GlobalVariables.AssignVariable(strVariableName, strValue);
                            }
                            break;
                    }
                }
                return b;
            }
            else if (strVariableName.StartsWith("this.", StringComparison.OrdinalIgnoreCase))
            {
                // Without markers, "this." and "parent." become prompt-qualified names, which
                // contain a dot and are therefore stored as properties below.
                if (Prompt != null)
                {
                    strVarName = Prompt.PromptName.DesignValue + strVariableName.Substring(4);
                }
                else
                {
                    strVarName = strVariableName;
                }
            }
            else if (strVariableName.StartsWith("parent.", StringComparison.OrdinalIgnoreCase))
            {
                if (Prompt != null && Prompt.ParentPromptIfSubprompt != null)
                {
                    strVarName = Prompt.ParentPromptIfSubprompt.PromptName.DesignValue + strVariableName.Substring(6);
                }
                else
                {
                    strVarName = strVariableName;
                }
            }
            else
            {
                strVarName = strVariableName.Substring(iClose);
            }
            
            // Test for Properties. Its a property if it contains a property seperator - ie a '.'.
            // So primarily, a property assignment looks like, PromptName.AttributeName = Property

            // Does it have a prop separator?
            int iWhat = strVarName.LastIndexOf('.');            
            // Any dot at all makes the target a property, so "MyForm.Enabled = 1" calls
            // Program.SetProperty("MyForm.Enabled", "1").
            if (iWhat >= 0)
            {
                // Yes - should have a seperator in it.
                // the strVarName should be something like MyForm.Enabled
                if (Program != null)
                {
                    if (SyntaxCheckMode)
                    {
                        b = true;
                    }
                    else
                    {
                        b = Program.SetProperty(strVarName, strValue);
                    }
                }
            }
            else
            {
                // Treat as a local variable
                if (SyntaxCheckMode)
                {
                    // During syntax checking a local is given its own name as value, so later
                    // references to it in the checked script resolve as a local.
                    _varLocalVariables.AssignVariable(strVariableName, strVariableName);
                    b = true;
                }
                else
                {
                    b = _varLocalVariables.AssignVariable(strVariableName, strValue);
                }
            }
            return b;
        }

        /// <summary>
        /// Line -1 means the line being run, taken from iCurrentLine.
        /// </summary>
        public void AddWarning(string strExpression, WarnCodes eWarnCode)
        {
            AddWarning(strExpression, -1, eWarnCode, 0, -1);
        }

        /// <summary>
        /// With iLine -1 the current line supplies the text and number; otherwise the line with
        /// that source number is found. A non-empty expression is located by its first occurrence
        /// in that text, and otherwise the given bounds are used with -1 meaning end of line.
        /// Nothing is recorded while IgnoreErrors is set.
        /// </summary>
        public void AddWarning(string strExpression, int iLine, WarnCodes eWarnCode, int start, int end)
        {
            if (!IgnoreErrors)
            {
                string source = "";
                if (iLine == -1)
                {
                    iLine = _ScriptLines[iCurrentLine].LineNumber;
                    source = _ScriptLines[iCurrentLine].Line;
                }
                else
                {
                    source = _ScriptLines.Find(delegate(ScriptLine l) { return l.LineNumber == iLine; }).Line;
                }

                // The warning goes to WarnList, to the debugger output with a one-based line, and
                // to the log file.
                Warning w = new Warning();
                w.warnCode = eWarnCode;
                w.WarnLine = iLine;

                // Prompts contain Elements contain Properties. When we have a warning
                // to report, we name the current property and its parents, followed
                // by the line number of the warning.
                w.WarnSource = WarnPropertySource(iLine);
                w.WarnSource += source;
                w.WarnMessage = TranslateWarningMessage(eWarnCode);
                if (strExpression != "")
                {
                    w.Start = source.IndexOf(strExpression);
                    w.End = w.Start + strExpression.Length;
                }
                else
                {
                    w.Start = start;
                    w.End = end == -1 ? source.Length : end;
                }

                WarnList.Add(w);

                if (_Debugger != null)
                {
                    _Debugger.AddOutputMessage("Script Warning: " + w.WarnMessage + " " + w.WarnSource, this.Property, iLine + 1, TalnoVikDebug.OutputLogLevel.Warning);
                }
                     
                ErrorLogging.LogExceptionToFileOnly("Script Warning: " + w.WarnMessage + " " + w.WarnSource, null);
            }
        }

        /// <summary>
        /// Builds the same "Prompt.Element.Property:N -&gt; " prefix as PropertySource for warning
        /// sources, again printing the zero-based line plus 1 and returning "" when there is no
        /// property.
        /// </summary>
        private string WarnPropertySource(int iLine)
        {
            // Prompts contain Elements contain Properties, and these three
            // variables hold each level.
            string strPromptName = "";
            string strElementName = "";
            string strPropertyName = "";

            // Where are we? Dig out prompt, element, property
            string propertySource = "";
            try
            {
                if (this.Property != null)
                {
                    strPropertyName = this.Property.PropertyName;
                    if (Property.Parent != null)
                    {
                        ITElement objProperty = Property.Parent as ITElement;
                        if (objProperty != null)
                        {                            
                            strElementName = objProperty.ElementName.DesignValue;
                            ITPrompt objPrompt = objProperty.Parent;
                            if (objPrompt != null)
                            {
                                strPromptName = objPrompt.PromptName.DesignValue;
                            }                            
                        }
                    }

                    // *** PROMPT.ELEMENT.PROPERTY:LINE -> LINE OF SCRIPT ***
                    if (strPromptName.Length > 0)  // Promptname is there
                    {
                        propertySource = propertySource + strPromptName + ".";
                    }
                    if (strElementName.Length > 0)  // Elementname is there
                    {
                        propertySource = propertySource + strElementName + ".";
                    }
                    propertySource += strPropertyName;

                    if (iLine >= 0)
                    {
                        propertySource += ":" + (iLine+1);  // adjust for 0-based indexing
                    }

                    propertySource += " -> ";
                }
            }
            catch
            {
                // This should never happen.
            }

            return propertySource;
        }

        private string TranslateWarningMessage(WarnCodes eWarnCode)
        {
            // NoWarn and any unlisted code give an empty message.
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
        /// Checks each line on its own. Parentheses outside double quotes are counted; an extra ')'
        /// is warned at its position and ends that line's scan; a '(' left open is warned from the
        /// first '(' to the end of the line; an odd number of quotes is warned from the first quote
        /// to the end. Backslashes are not treated as escapes here, and only warnings are raised.
        /// </summary>
        private void ValidateParensQuotes()
        {
            foreach (ScriptLine s in _ScriptLines)
            {
                int iOpenCounts = 0;
                bool bOpenQuotes = false;
                int iOpenParenStart = -1;
                int iOpenQuoteStart = -1;
                string strSource = s.Line;

                // Example: "f((a)" ends with one '(' open, so the MismatchedParen warning covers
                // index 1 to the line length 5.
                for (int i = 0; i < strSource.Length; i++)
                {                    
                    if (strSource[i] == '(')
                    {
                        if (bOpenQuotes == false)
                        {
                            iOpenCounts++;
                            if (iOpenParenStart < 0)
                            {
                                iOpenParenStart = i;
                            }
                        }
                    }
                    else if (strSource[i] == ')')
                    {
                        if (bOpenQuotes == false)
                        {
                            if (iOpenCounts == 0)
                            {
                                // error, too many ')'
                                AddWarning("Unexpected ')':", s.LineNumber, WarnCodes.MismatchedParen, i, i + 1);
                                break;
                            }
                            else
                            {
                                iOpenCounts--;
                            }
                        }
                    }
                    else if (strSource[i] == '\"')
                    {
                        if (bOpenQuotes)
                        {
                            bOpenQuotes = false;
                        }
                        else
                        {
                            bOpenQuotes = true;
                        }
                        if (iOpenQuoteStart < 0)
                        {
                            iOpenQuoteStart = i;
                        }
                    }
                }
                if (iOpenCounts > 0)
                {
                    // error, unterminated '('
                    AddWarning("", s.LineNumber, WarnCodes.MismatchedParen, iOpenParenStart, strSource.Length);
                }
                if (bOpenQuotes)
                {
                    // error, open quotes
                    AddWarning("", s.LineNumber, WarnCodes.MismatchedDoubleQuote, iOpenQuoteStart, strSource.Length);
                }
            }
        }
        #endregion Internal / Private Methods 

        #region Public Types 

        /// <summary>
        /// Codes stored in Warning.warnCode and turned into text by TranslateWarningMessage; NoWarn
        /// (0) has no message.
        /// </summary>
        public enum WarnCodes
        {                                   
            NoWarn = 0,
            UnexpectedText,
            MismatchedParen,
            MismatchedDoubleQuote,
            EmptyParam,
            OrphanElse,
            OrphanElseif,
            OrphanEndif,
            OrphanNext,
            OrphanWend,
            BlankOperand,
            UnassignedLocal,
            PropertyNotFound
        }

        #endregion

        #region Public Delegates

        /// <summary>
        /// Signature for delBackgroundProgress: a callback that receives variables as a
        /// name-to-value dictionary.
        /// </summary>
        public delegate void BackgroundProgressEventDelegate(Dictionary<string, string> dcVariables);

        #endregion
    }
}
