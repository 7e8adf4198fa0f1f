/*
 * Edits one property's script in an MDI form. Each text change goes into the property's script, or
 * into the active debugger when it is stopped in that property, and refreshes the main form's
 * script tree. In DRAVEVEX script mode, each ResetSyntaxTimer event restarts a timer whose tick
 * runs CheckSyntax. CheckSyntax records the error line and calls UpdateStatus, which colours
 * breakpoint, error and current-execution lines, with later ones overriding earlier ones. Load
 * must add the three line styles in the order of the LineStyle constants and fill the word lists
 * before choosing the lexer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Veldevik.Editor;
using Veldevik.Syntax;
using Veldevik.Syntax.Parsers.Advanced;

using DevExpress.XtraEditors;

using NorsaTec;
using EvneNex;
using EvneNex.Elements;
using EvneNex.GlobalScripts;
using EvneNex.Prompts;
using EvneNex.PromptScripts;

using TalnoVik;

namespace ValsaRio
{
    /// <summary>
    /// Edits the script of one property. Every change is written straight into the property (or into
    /// the debugger stopped on it), breakpoints are toggled on the current line, and the script is
    /// checked by the script engine a moment after typing stops.
    /// </summary>
    public partial class frmScriptEditor : ProgramDesignerMDIForm
    {
        #region Line styles

        // Indexes of the line styles added in Load, in this order.
        private const int LineStyleBreakpoint = 0;
        /// <summary>
        /// Index 1: the line a stopped debugger is on. UpdateStatus applies it last, so it
        /// overrides the other two styles.
        /// </summary>
        private const int LineStyleCurrentLine = 1;
        /// <summary>
        /// Index 2: the line of the first syntax error that CheckSyntax found.
        /// </summary>
        private const int LineStyleError = 2;
        #endregion

        #region Public Constructors

        /// <summary>
        /// The constructor only reads Property and never writes through the ref. Nothing touches
        /// the controls until InitializeComponent runs.
        /// </summary>
        public frmScriptEditor(ref ITProperty Property, ITGlobalEnums.ScriptLanguage Language)
        {
            _Property = Property;
            _eLanguage = Language;

            InitializeComponent();
        }
        #endregion Public Constructors

        #region Public Properties

        public ITProperty Property
        {
            get { return _Property; }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Returns null when an editor for this property is already open, so callers must expect
        /// null and open nothing new.
        /// </summary>
        public override ProgramDesignerMDIForm Clone()
        {
            // One editor per property: an open one is brought forward and null returned.
            frmScriptEditor form = GlobalCore.MainForm.FindScriptEditorFormForProperty(this._Property);
            if (form != null)
            {
                form.Activate();
                return null;
            }
            // The constructor does not assign the ref argument, so the field is left unchanged
            // either way.
            ITProperty prop = this._Property;
            return new frmScriptEditor(ref prop, this._eLanguage);
        }

        /// <summary>
        /// A null prop gives false rather than being passed to Equals.
        /// </summary>
        public bool IsMatchingProperty(ITProperty prop)
        {
            return prop != null && prop.Equals(_Property);
        }

        /// <summary>
        /// Edits reach the property as they are typed, so saving only clears the editor's Modified
        /// flag and the form's changed state.
        /// </summary>
        public override void SaveChanges()
        {
            // The script is already on the property from TextChanged; only the dirty flags clear.
            syntaxEdit.Modified = false;
            SetChanged(false);
        }

        /// <summary>
        /// Shows the breakpoints of this property and the line a stopped debugger is on.
        /// </summary>
        public override void UpdateStatus()
        {
            int iCurrentLine = -1;
            // Without a main form no execution line is known, so only breakpoints and the error
            // line are coloured.
            if (GlobalCore.MainForm != null)
            {
                iCurrentLine = GlobalCore.MainForm.GetCurrentExecutionLineForProperty(_Property);
            }

            // Line styles wanted: breakpoints, then the syntax error, then the current line on top.
            int iLineCount = syntaxEdit.Lines.Count;
            // Every entry starts at -1, meaning no style. Later assignments win: for example, a
            // line with both a breakpoint and an error gets LineStyleError, unless the debugger is
            // also stopped on it.
            int[] aStyles = new int[iLineCount];
            for (int i = 0; i < iLineCount; i++)
                aStyles[i] = -1;
            foreach (int iLine in GlobalCore.Program.listBreakpoints.GetBreakpointList(_Property))
            {
                // Stored breakpoints can point past the end after lines are deleted. Such lines
                // are skipped rather than indexing outside the array.
                if (iLine >= 0 && iLine < iLineCount)
                    aStyles[iLine] = LineStyleBreakpoint;
            }
            if (_iErrorLine >= 0 && _iErrorLine < iLineCount)
                aStyles[_iErrorLine] = LineStyleError;
            if (iCurrentLine >= 0 && iCurrentLine < iLineCount)
                aStyles[iCurrentLine] = LineStyleCurrentLine;

            // Only lines that change are touched, as this runs on every status update.
            syntaxEdit.Source.BeginUpdate(Veldevik.Editor.TextSource.UpdateReason.Other);
            try
            {
                for (int i = 0; i < iLineCount; i++)
                {
                    // Comparing against the current style avoids rewriting every line. An unstyled
                    // line is assumed to report a value that differs from a wanted style.
                    if (syntaxEdit.Source.LineStyles.GetLineStyle(i) != aStyles[i])
                    {
                        if (aStyles[i] < 0)
                            syntaxEdit.Source.LineStyles.RemoveLineStyle(i);
                        else
                            syntaxEdit.Source.LineStyles.SetLineStyle(i, aStyles[i]);
                    }
                }
            }
            finally
            {
                // EndUpdate sits in finally, so the source leaves update mode even if a style call
                // throws.
                syntaxEdit.Source.EndUpdate();
            }

            // The editor follows the debugger to a new line once.
            if (iCurrentLine >= 0 && iCurrentLine != _iShownExecutionLine)
            {
                syntaxEdit.MakeVisible(new Point(0, iCurrentLine), true);
                syntaxEdit.Position = new Point(0, iCurrentLine);
            }
            _iShownExecutionLine = iCurrentLine;

            // The button is enabled only while the editor has at least one line.
            btnToggleBreakpoint.Enabled = syntaxEdit.Lines.Count > 0;
        }

        /// <summary>
        /// Refills the word lists of the script language from the script engine and the program's
        /// global and prompt scripts.
        /// </summary>
        public void UpdateScriptParser()
        {
            try
            {
                // Both blocks come from the "normal" state of the scheme loaded in the designer.
                // If a block or resword set is missing, an exception is thrown, logged below, and
                // the sets filled so far keep their new contents.
                LexSyntaxBlock blockFunctions = parserDRAVEVEXScript.Scheme.States.FindLexState("normal").SyntaxBlocks.FindSyntaxBlock("functions");
                LexSyntaxBlock blockIdents = parserDRAVEVEXScript.Scheme.States.FindLexState("normal").SyntaxBlocks.FindSyntaxBlock("idents");

                LexReswordSet setFunctions = blockFunctions.ReswordSets[blockFunctions.FindResword("functions")];
                // Each set is cleared before refilling, so repeated calls replace names instead of
                // piling up removed ones.
                setFunctions.Clear();
                foreach (KeyValuePair<string, FunctionBase> function in DispatchFunctions.Instance.Functions)
                {
                    // Functions are added by their Name property, not by the dictionary key.
                    // Constants below use the key.
                    setFunctions.AddResword(function.Value.Name);
                }

                // The functions block also carries the keywords that take parentheses. Keywords
                // without them live in the idents block.
                LexReswordSet setKeywordsParen = blockFunctions.ReswordSets[blockFunctions.FindResword("keywords")];
                setKeywordsParen.Clear();
                foreach (string keyword in DispatchKeywords.Instance.KeywordsParen)
                {
                    setKeywordsParen.AddResword(keyword);
                }

                LexReswordSet setKeywords = blockIdents.ReswordSets[blockIdents.FindResword("keywords")];
                setKeywords.Clear();
                foreach (string keyword in DispatchKeywords.Instance.KeywordsNoParen)
                {
                    setKeywords.AddResword(keyword);
                }

                LexReswordSet setConstants = blockIdents.ReswordSets[blockIdents.FindResword("constants")];
                setConstants.Clear();
                foreach (KeyValuePair<string, ConstantBase> constant in DispatchConstants.Instance.Constants)
                {
                    setConstants.AddResword(constant.Key);
                }

                // Global scripts, and the scripts of this property's prompt.
                LexReswordSet setScripts = blockIdents.ReswordSets[blockIdents.FindResword("scripts")];
                setScripts.Clear();
                foreach (ITGlobalScript script in GlobalCore.Program.listGlobalScripts)
                {
                    setScripts.AddResword(script.Property.PropertyName);
                }
                ITPrompt prompt = GetPrompt();
                // Properties with no prompt get only the global script names.
                if (prompt != null)
                {
                    foreach (ITPromptScript script in prompt.listPromptScripts)
                    {
                        setScripts.AddResword(script.Property.PropertyName);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        public void InsertScriptText(string strText)
        {
            // A read-only editor keeps its text unchanged, but still takes focus.
            if (!syntaxEdit.ReadOnly)
            {
                syntaxEdit.Selection.SelectedText = strText;
            }
            syntaxEdit.Focus();
        }

        public string GetSelectedText()
        {
            return syntaxEdit.Selection.SelectedText;
        }

        /// <summary>
        /// iLine is zero-based; an out-of-range line leaves the position as it was.
        /// </summary>
        public void SetSelectedLine(int iLine)
        {
            try
            {
                // An out-of-range line makes one of these calls throw, and the empty catch drops
                // it.
                syntaxEdit.Source.Position = new Point(0, iLine);

                syntaxEdit.Selection.SetSelection(Veldevik.Editor.SelectionType.Stream, new Rectangle(0, iLine, 0, 1));

                syntaxEdit.Scrolling.WindowOriginY = iLine;
            }
            catch { }
        }

        /// <summary>
        /// Checks the script with the script engine without running it. The first error is shown
        /// below the script and its line marked; warnings are listed when there is no error.
        /// Returns false on an error.
        /// </summary>
        public bool CheckSyntax(bool bShowResult)
        {
            // Stopping here makes the timer one-shot: every check, however started, cancels a
            // pending tick.
            timerSyntax.Stop();

            bool bOK = true;
            string strMessage = "";
            int iErrorLine = -1;
            try
            {
                TalnoVik.TalnoVik engine = new TalnoVik.TalnoVik();
                // A null prompt is passed through as is for properties that have none.
                bOK = engine.SyntaxCheck(syntaxEdit.Text, GlobalCore.Program, GetPrompt(), _Property);
                if (!bOK)
                {
                    iErrorLine = engine.ErrorLine;
                    strMessage = string.Format("Line {0}: {1}", engine.ErrorLine + 1, engine.ErrorMessage);
                }
                else if (engine.WarnList.Count > 0)
                {
                    // Only the first warning in sort order is shown. With three warnings, the
                    // message is the first one followed by " (+2 more)".
                    engine.WarnList.Sort();
                    TalnoVik.TalnoVik.Warning warning = engine.WarnList[0];
                    strMessage = string.Format("Line {0}: {1}", warning.WarnLine + 1, warning.WarnMessage);
                    if (engine.WarnList.Count > 1)
                    {
                        strMessage += string.Format(" (+{0} more)", engine.WarnList.Count - 1);
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception, bOK and the message keep whatever values were set before it.
                ErrorLogging.LogException(ex);
            }

            lbSyntaxStatus.Text = strMessage;
            // UpdateStatus is called only when the error line moves. An unchanged error does not
            // repaint every line.
            if (_iErrorLine != iErrorLine)
            {
                _iErrorLine = iErrorLine;
                UpdateStatus();
            }

            if (bShowResult)
            {
                // An empty message means no error and no warnings.
                XtraMessageBox.Show(strMessage.Length == 0 ? "Syntax OK" : strMessage, this.Text);
            }
            return bOK;
        }
        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// The prompt the property belongs to: its own prompt, or its element's.
        /// </summary>
        private ITPrompt GetPrompt()
        {
            // The parent is either the prompt itself or an element, whose Parent is the prompt.
            // Any other parent gives null.
            ITPrompt prompt = _Property.Parent as ITPrompt;
            if (prompt == null)
            {
                ITElement element = _Property.Parent as ITElement;
                if (element != null)
                {
                    prompt = element.Parent;
                }
            }
            return prompt;
        }

        private void SetupParser()
        {
            // Languages not listed here leave the editor's lexer as it was. Only the DRAVEVEX
            // parser uses the word lists filled by UpdateScriptParser.
            switch (_eLanguage)
            {
                case ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage:
                    syntaxEdit.Lexer = parserDRAVEVEXScript;
                    break;

                case ITGlobalEnums.ScriptLanguage.CSharp:
                    syntaxEdit.Lexer = new CsParser();
                    break;

                case ITGlobalEnums.ScriptLanguage.VBDotNet:
                    syntaxEdit.Lexer = new VbParser();
                    break;

                case ITGlobalEnums.ScriptLanguage.JavaScript:
                    syntaxEdit.Lexer = new JavaScriptParser();
                    break;

                case ITGlobalEnums.ScriptLanguage.VBScript:
                    syntaxEdit.Lexer = new VbScriptParser();
                    break;
            }
        }

        private void UpdateTitle()
        {
            string strTitle = clsPropertyScriptHelpers.GetScriptTitle(_Property);
            // " *" marks unsaved changes, following _bChangesMade.
            this.Text = _bChangesMade ? strTitle + " *" : strTitle;
        }

        private void ToggleBreakpoint(int iLine)
        {
            // This covers both the gutter click and the caret line.
            if (iLine < 0 || iLine >= syntaxEdit.Lines.Count)
                return;

            GlobalCore.Program.listBreakpoints.ToggleBreakpoint(_Property, iLine);
            if (GlobalCore.MainForm != null)
            {
                // The main form refreshes its child forms' status. Only without it does this
                // editor refresh itself directly.
                GlobalCore.MainForm.UpdateChildStatus();
            }
            else
            {
                UpdateStatus();
            }
        }

        /// <summary>
        /// The word around the caret, made of letters, digits, '_' and '.'.
        /// </summary>
        private string GetWordAtCaret()
        {
            Point pos = syntaxEdit.Position;
            if (pos.Y < 0 || pos.Y >= syntaxEdit.Lines.Count)
                return "";

            string strLine = syntaxEdit.Lines[pos.Y];
            // A caret past the end of the line is clamped to its length. In "x = Math.Abs(y)" with
            // the caret at column 7, the scan runs back to 4 and forward to 12, giving "Math.Abs".
            int iStart = Math.Min(pos.X, strLine.Length);
            int iEnd = iStart;
            while (iStart > 0 && IsWordChar(strLine[iStart - 1]))
                iStart--;
            while (iEnd < strLine.Length && IsWordChar(strLine[iEnd]))
                iEnd++;
            return strLine.Substring(iStart, iEnd - iStart);
        }

        private static bool IsWordChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_' || c == '.';
        }
        #endregion Private Methods

        #region Private Event Handlers

        private void frmScriptEditor_Load(object sender, EventArgs e)
        {
            // While this is set, TextChanged stores the script but skips the main-form updates.
            _bFormLoading = true;

            // Added in the order of the LineStyle constants.
            syntaxEdit.LineStyles.Clear();
            // Clear first so each style's index matches its constant: Breakpoint 0, CurrentLine 1,
            // Error 2. Each style colours the background past the end of the line.
            syntaxEdit.LineStyles.AddLineStyle("Breakpoint", Color.Empty, Color.FromArgb(0xF0, 0x9C, 0x9C), Color.Empty, -1, LineStyleOptions.BeyondEol);
            syntaxEdit.LineStyles.AddLineStyle("CurrentLine", Color.Empty, Color.Yellow, Color.Empty, -1, LineStyleOptions.BeyondEol);
            syntaxEdit.LineStyles.AddLineStyle("Error", Color.Empty, Color.FromArgb(0xFF, 0xD0, 0xD0), Color.Empty, -1, LineStyleOptions.BeyondEol);

            // The word lists must be filled before SetupParser hands the DRAVEVEX parser to the
            // editor.
            UpdateScriptParser();
            SetupParser();

            // Assigning Text raises TextChanged, which writes the same text back.
            syntaxEdit.Text = _Property.PropertyScript ?? "";
            // Loading the text raises the Modified flag, so it is reset to show the form as
            // unchanged.
            syntaxEdit.Modified = false;
            syntaxEdit.Gutter.Options = GutterOptions.PaintLineNumbers | GutterOptions.PaintLinesOnGutter;
            syntaxEdit.Outlining.AllowOutlining = true;
            syntaxEdit.Outlining.OutlineOptions = OutlineOptions.DrawButtons | OutlineOptions.ShowHints | OutlineOptions.DrawOnGutter;

            string strHint = clsPropertyScriptHelpers.GetScriptHint(_Property);
            lbHint.Text = strHint ?? "";

            UpdateTitle();
            UpdateStatus();
            syntaxEdit.Focus();

            _bFormLoading = false;

            if (_eLanguage == ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage)
            {
                // This runs after _bFormLoading is cleared, so an existing error is marked as soon
                // as the form opens.
                CheckSyntax(false);
            }
        }

        private void frmScriptEditor_Enter(object sender, EventArgs e)
        {
            if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetActiveScriptEditor(this);
            // Entering this form makes it the active script editor and clears any active report
            // editor.
            if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetActiveReportEditor(null);
        }

        private void frmScriptEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timer is stopped so no syntax check ticks against a closing form.
            timerSyntax.Stop();
            if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetActiveScriptEditor(null);
        }

        private void syntaxEdit_TextChanged(object sender, EventArgs e)
        {
            string strScript = syntaxEdit.Text;
            // The state is captured before the write, so the test below can see whether a script
            // appeared or vanished.
            bool bHadScript = !string.IsNullOrEmpty(_Property.PropertyScript);

            // A debugger stopped in this property runs the edited script from here on.
            TalnoVikDebug debug = GlobalCore.MainForm != null ? GlobalCore.MainForm.GetActiveDebugger() : null;
            if (debug != null && _Property.Equals(debug.CurrentProperty))
            {
                debug.UpdatePropertyScript(strScript);
            }
            else
            {
                _Property.PropertyScript = strScript;
            }

            if (!_bFormLoading && GlobalCore.MainForm != null)
            {
                GlobalCore.MainForm.UpdateScriptTreePropertyScript(_Property);
                // Function buttons show whether a property has a script, so they change only when
                // the script appears or goes away.
                if (bHadScript != (strScript.Length > 0))
                {
                    GlobalCore.MainForm.UpdateChildStatus();
                }
            }
        }

        private void syntaxEdit_ResetSyntaxTimer(object sender, EventArgs e)
        {
            // Other languages are not checked in the background, so the timer is never started for
            // them.
            if (_eLanguage == ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage)
            {
                timerSyntax.Stop();
                timerSyntax.Start();
            }
        }

        private void timerSyntax_Tick(object sender, EventArgs e)
        {
            // A running program may hold this property's engine; the check waits until it stops.
            if (GlobalCore.MainForm != null && GlobalCore.MainForm.IsSimulatorActive())
            {
                // The timer is stopped rather than retried. The next ResetSyntaxTimer event starts
                // it again.
                timerSyntax.Stop();
                return;
            }
            CheckSyntax(false);
        }

        private void syntaxEdit_GutterClick(object sender, GutterClickEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Only a left click toggles a breakpoint. Other buttons fall through to the
                // editor.
                ToggleBreakpoint(e.Line);
            }
        }

        private void syntaxEdit_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F9:
                    // F9 toggles the caret's line, matching the button tooltip.
                    ToggleBreakpoint(syntaxEdit.Position.Y);
                    e.Handled = true;
                    break;

                case Keys.F1:
                    // Shows the function reference for the word at the caret.
                    if (GlobalCore.MainForm != null)
                    {
                        string strWord = GetWordAtCaret();
                        if (strWord.Length > 0)
                        {
                            GlobalCore.MainForm.SelectIdentifier(strWord);
                        }
                    }
                    // F1 is consumed even when there is no word at the caret or no main form.
                    e.Handled = true;
                    break;
            }
        }

        private void syntaxEdit_DoubleClick(object sender, EventArgs e)
        {
            if (GlobalCore.MainForm != null)
            {
                string strWord = GetWordAtCaret();
                if (strWord.Length > 0)
                {
                    GlobalCore.MainForm.SelectIdentifier(strWord);
                }
            }
        }

        private void btnSyntaxCheck_Click(object sender, EventArgs e)
        {
            CheckSyntax(true);
        }

        private void btnToggleBreakpoint_Click(object sender, EventArgs e)
        {
            ToggleBreakpoint(syntaxEdit.Position.Y);
        }

        private void btnIndent_Click(object sender, EventArgs e)
        {
            syntaxEdit.Selection.Indent();
        }

        private void btnOutdent_Click(object sender, EventArgs e)
        {
            syntaxEdit.Selection.UnIndent();
        }

        private void btnComment_Click(object sender, EventArgs e)
        {
            syntaxEdit.Selection.CommentSelection();
        }

        private void btnUncomment_Click(object sender, EventArgs e)
        {
            syntaxEdit.Selection.UncommentSelection();
        }
        #endregion Private Event Handlers

        #region Private Attributes

        private ITProperty _Property;
        private ITGlobalEnums.ScriptLanguage _eLanguage;
        /// <summary>
        /// -1 means no error line. CheckSyntax sets it from the engine's zero-based ErrorLine.
        /// </summary>
        private int _iErrorLine = -1;
        /// <summary>
        /// The execution line UpdateStatus last scrolled to, or -1 while no debugger is stopped in
        /// this property.
        /// </summary>
        private int _iShownExecutionLine = -1;
        #endregion Private Attributes
    }
}
