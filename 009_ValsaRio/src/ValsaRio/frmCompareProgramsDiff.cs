/*
 * Shows two scripts side by side in read-only editors, with line-level diff highlighting. The
 * constructor or ReinitializeScripts stores both scripts and their language codes in fields. Load
 * then fills the custom-language parser's word lists, registers four line styles on each editor
 * and calls Initialize, which picks a lexer for each side and passes the stored texts to
 * BuildTextLines. BuildTextLines turns one inline diff into two editors with the same number of
 * rows, so the scroll handlers can keep them aligned by copying one editor's origin to the other.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EvneNex;
using Veldevik.Editor;
using DiffPlex;

namespace ValsaRio
{
    public partial class frmCompareProgramsDiff : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Text and language code for the left editor, read by Initialize; the language code is
        /// cast to ITGlobalEnums.ScriptLanguage.
        /// </summary>
        private string _Script1 = null;
        private int _Language1 = 0;
        /// <summary>
        /// Text and language code for the right editor, handled the same way as the left pair.
        /// </summary>
        private string _Script2 = null;
        private int _Language2 = 0;

        /// <summary>
        /// Only stores the inputs and sets the labels; lexers and diff lines are built later, when
        /// the Load event calls Initialize.
        /// </summary>
        public frmCompareProgramsDiff(string strScriptName, string strProgram1, string strProgram2, string strScript1, int iLanguage1, string strScript2, int iLanguage2)
        {
            InitializeComponent();

            _Script1 = strScript1;
            _Language1 = iLanguage1;
            _Script2 = strScript2;
            _Language2 = iLanguage2;

            this.lbScriptName.Text = strScriptName;
            this.lbProgram1.Text = strProgram1;
            this.lbProgram2.Text = strProgram2;
        }

        private void frmCompareProgramsDiff_Load(object sender, EventArgs e)
        {
            this.syntaxEditScript1.ReadOnly = true;
            this.syntaxEditScript2.ReadOnly = true;

            // Must run before Initialize, which may assign parserDRAVEVEXScript to either editor.
            // It runs only once per form, so ReinitializeScripts reuses the same word lists.
            SetupDRAVEVEXScriptLanguage();

            // BuildTextLines refers to these styles by number (0 Added, 1 Removed, 2 Modified, 3
            // Gray), so they must be added in this order. Clearing first makes the numbering start
            // from these four.
            this.syntaxEditScript1.LineStyles.Clear();
            this.syntaxEditScript1.LineStyles.AddLineStyle("Added", Color.Empty, Color.LightGreen, Color.Empty, -1, Veldevik.Editor.LineStyleOptions.BeyondEol);
            this.syntaxEditScript1.LineStyles.AddLineStyle("Removed", Color.Empty, Color.LightSalmon, Color.Empty, -1, Veldevik.Editor.LineStyleOptions.BeyondEol);
            this.syntaxEditScript1.LineStyles.AddLineStyle("Modified", Color.Empty, Color.SkyBlue, Color.Empty, -1, Veldevik.Editor.LineStyleOptions.BeyondEol);
            this.syntaxEditScript1.LineStyles.AddLineStyle("Gray", Color.Empty, Color.Silver, Color.Empty, -1, Veldevik.Editor.LineStyleOptions.BeyondEol);

            // Same four styles in the same order as the left editor, because BuildTextLines uses
            // the same numbers on both sides.
            this.syntaxEditScript2.LineStyles.Clear();
            this.syntaxEditScript2.LineStyles.AddLineStyle("Added", Color.Empty, Color.LightGreen, Color.Empty, -1, Veldevik.Editor.LineStyleOptions.BeyondEol);
            this.syntaxEditScript2.LineStyles.AddLineStyle("Removed", Color.Empty, Color.LightSalmon, Color.Empty, -1, Veldevik.Editor.LineStyleOptions.BeyondEol);
            this.syntaxEditScript2.LineStyles.AddLineStyle("Modified", Color.Empty, Color.SkyBlue, Color.Empty, -1, Veldevik.Editor.LineStyleOptions.BeyondEol);
            this.syntaxEditScript2.LineStyles.AddLineStyle("Gray", Color.Empty, Color.Silver, Color.Empty, -1, Veldevik.Editor.LineStyleOptions.BeyondEol);

            Initialize();
        }

        private void frmCompareProgramsDiff_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Example: a width of 631 gives a splitter at 315, because integer division drops the
        /// remainder.
        /// </summary>
        private void splitContainerControl1_SizeChanged(object sender, EventArgs e)
        {
            //Force the control positions to be split evenly
            this.splitContainerControl1.SplitterPosition = this.splitContainerControl1.Width / 2;
        }

        /// <summary>
        /// Reloads an open form with new scripts without recreating it. Unlike the constructor, it
        /// rebuilds the editors at once, reusing the line styles and parser word lists set up in
        /// Load.
        /// </summary>
        public void ReinitializeScripts(string strScriptName, string strProgram1, string strProgram2, string strScript1, int iLanguage1, string strScript2, int iLanguage2)
        {
            _Script1 = strScript1;
            _Language1 = iLanguage1;
            _Script2 = strScript2;
            _Language2 = iLanguage2;

            this.lbScriptName.Text = strScriptName;
            this.lbProgram1.Text = strProgram1;
            this.lbProgram2.Text = strProgram2;

            Initialize();
        }

        /// <summary>
        /// Chooses each editor's lexer on its own, so the two sides can use different languages. A
        /// language code that matches no case leaves that editor's current lexer unchanged. The
        /// custom language uses the one shared parserDRAVEVEXScript instance; every other language
        /// gets a new parser on each call.
        /// </summary>
        private void Initialize()
        {
            try
            {
                //Setup the syntax editors
                switch ((ITGlobalEnums.ScriptLanguage)_Language1)
                {
                    case ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage:
                        this.syntaxEditScript1.Lexer = parserDRAVEVEXScript;
                        break;
                    case ITGlobalEnums.ScriptLanguage.CSharp:
                        this.syntaxEditScript1.Lexer = new Veldevik.Syntax.Parsers.Advanced.CsParser();
                        break;
                    case ITGlobalEnums.ScriptLanguage.VBDotNet:
                        this.syntaxEditScript1.Lexer = new Veldevik.Syntax.Parsers.Advanced.VbParser();
                        break;
                    case ITGlobalEnums.ScriptLanguage.JavaScript:
                        this.syntaxEditScript1.Lexer = new Veldevik.Syntax.Parsers.Advanced.JavaScriptParser();
                        break;
                    case ITGlobalEnums.ScriptLanguage.VBScript:
                        this.syntaxEditScript1.Lexer = new Veldevik.Syntax.Parsers.Advanced.VbScriptParser();
                        break;
                }

                switch ((ITGlobalEnums.ScriptLanguage)_Language2)
                {
                    case ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage:
                        this.syntaxEditScript2.Lexer = parserDRAVEVEXScript;
                        break;
                    case ITGlobalEnums.ScriptLanguage.CSharp:
                        this.syntaxEditScript2.Lexer = new Veldevik.Syntax.Parsers.Advanced.CsParser();
                        break;
                    case ITGlobalEnums.ScriptLanguage.VBDotNet:
                        this.syntaxEditScript2.Lexer = new Veldevik.Syntax.Parsers.Advanced.VbParser();
                        break;
                    case ITGlobalEnums.ScriptLanguage.JavaScript:
                        this.syntaxEditScript2.Lexer = new Veldevik.Syntax.Parsers.Advanced.JavaScriptParser();
                        break;
                    case ITGlobalEnums.ScriptLanguage.VBScript:
                        this.syntaxEditScript2.Lexer = new Veldevik.Syntax.Parsers.Advanced.VbScriptParser();
                        break;
                }
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }

            // Outside the try, so the diff is still drawn even when setting a lexer threw and was
            // only logged.
            BuildTextLines(_Script1, _Script2);
        }

        /// <summary>
        /// Refills the reserved-word sets in the parser scheme's "normal" state from the TalnoVik
        /// registries. The "functions" block gets function names and keywords that take
        /// parentheses; the "idents" block gets keywords without parentheses and constant names. If
        /// any lookup throws, the error is logged and the sets not yet reached keep whatever they
        /// held before.
        /// </summary>
        private void SetupDRAVEVEXScriptLanguage()
        {
            try
            {
                ////Clear functions
                int reswordSetIndex = parserDRAVEVEXScript.Scheme.States.FindLexState("normal").SyntaxBlocks.FindSyntaxBlock("functions").FindResword("functions");
                // Each set is cleared before it is filled, so running this again replaces its
                // words rather than adding duplicates.
                parserDRAVEVEXScript.Scheme.States.FindLexState("normal").SyntaxBlocks.FindSyntaxBlock("functions").ReswordSets[reswordSetIndex].Clear();

                ////Add functions
                foreach (KeyValuePair<string, TalnoVik.FunctionBase> function in TalnoVik.DispatchFunctions.Instance.Functions)
                {
                    // Uses the function object's Name, not the dictionary key.
                    this.parserDRAVEVEXScript.Scheme.States.FindLexState("normal").SyntaxBlocks.FindSyntaxBlock("functions").ReswordSets[reswordSetIndex].AddResword(function.Value.Name);
                }

                ////Clear keywords
                reswordSetIndex = parserDRAVEVEXScript.Scheme.States.FindLexState("normal").SyntaxBlocks.FindSyntaxBlock("idents").FindResword("keywords");
                parserDRAVEVEXScript.Scheme.States.FindLexState("normal").SyntaxBlocks.FindSyntaxBlock("idents").ReswordSets[reswordSetIndex].Clear();

                // Keywords used without parentheses are put in the "idents" block.
                foreach (string keyword in TalnoVik.DispatchKeywords.Instance.KeywordsNoParen)
                {
                    this.parserDRAVEVEXScript.Scheme.States.FindLexState("normal").SyntaxBlocks.FindSyntaxBlock("idents").ReswordSets[reswordSetIndex].AddResword(keyword);
                }

                // Keywords that take parentheses are put in their own "keywords" set inside the
                // "functions" block, separate from the one in "idents".
                reswordSetIndex = parserDRAVEVEXScript.Scheme.States.FindLexState("normal").SyntaxBlocks.FindSyntaxBlock("functions").FindResword("keywords");
                parserDRAVEVEXScript.Scheme.States.FindLexState("normal").SyntaxBlocks.FindSyntaxBlock("functions").ReswordSets[reswordSetIndex].Clear();

                foreach (string keyword in TalnoVik.DispatchKeywords.Instance.KeywordsParen)
                {
                    this.parserDRAVEVEXScript.Scheme.States.FindLexState("normal").SyntaxBlocks.FindSyntaxBlock("functions").ReswordSets[reswordSetIndex].AddResword(keyword);
                }

                reswordSetIndex = parserDRAVEVEXScript.Scheme.States.FindLexState("normal").SyntaxBlocks.FindSyntaxBlock("idents").FindResword("constants");
                parserDRAVEVEXScript.Scheme.States.FindLexState("normal").SyntaxBlocks.FindSyntaxBlock("idents").ReswordSets[reswordSetIndex].Clear();

                foreach (KeyValuePair<string, TalnoVik.ConstantBase> constant in TalnoVik.DispatchConstants.Instance.Constants)
                {
                    // Constants are registered by their dictionary key.
                    this.parserDRAVEVEXScript.Scheme.States.FindLexState("normal").SyntaxBlocks.FindSyntaxBlock("idents").ReswordSets[reswordSetIndex].AddResword(constant.Key);
                }

                ////Clear Properties
                reswordSetIndex = parserDRAVEVEXScript.Scheme.States.FindLexState("normal").SyntaxBlocks.FindSyntaxBlock("idents").FindResword("property");
                // The "property" set is emptied and nothing is added to it.
                parserDRAVEVEXScript.Scheme.States.FindLexState("normal").SyntaxBlocks.FindSyntaxBlock("idents").ReswordSets[reswordSetIndex].Clear();
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Row x in both editors always comes from diff line x, so both editors end up with the
        /// same row count. Example: "a\nb" against "a\nc" gives a in both editors on row 0; on row
        /// 1, b in Removed style on the left with a Gray blank on the right; on row 2, a Gray blank
        /// on the left with c in Added style on the right.
        /// </summary>
        private void BuildTextLines(string strScript1, string strScript2)
        {
            // The editors must start empty, otherwise the style index x would no longer match the
            // row that was just added; this matters when ReinitializeScripts rebuilds the view.
            this.syntaxEditScript1.Lines.Clear();
            this.syntaxEditScript2.Lines.Clear();

            var diffBuilder = new DiffPlex.DiffBuilder.InlineDiffBuilder(new Differ());
            var diff = diffBuilder.BuildDiffModel(strScript1, strScript2);

            for (int x = 0; x < diff.Lines.Count; x++)
            {
                DiffPlex.DiffBuilder.Model.DiffPiece p = diff.Lines[x];

                if (p.Type == DiffPlex.DiffBuilder.Model.ChangeType.Inserted)
                {
                    // A one-space placeholder keeps the left editor's rows aligned with the right
                    // one; style 3 is Gray.
                    this.syntaxEditScript1.Lines.Add(" ");
                    this.syntaxEditScript1.Source.LineStyles.SetLineStyle(x, 3);

                    this.syntaxEditScript2.Lines.Add(p.Text);
                    this.syntaxEditScript2.Source.LineStyles.SetLineStyle(x, 0);
                }
                else if (p.Type == DiffPlex.DiffBuilder.Model.ChangeType.Deleted)
                {
                    // A deleted line exists only in the first script: its text goes on the left in
                    // style 1 (Removed), with a Gray placeholder on the right.
                    this.syntaxEditScript1.Lines.Add(p.Text);
                    this.syntaxEditScript1.Source.LineStyles.SetLineStyle(x, 1);

                    this.syntaxEditScript2.Lines.Add(" ");
                    this.syntaxEditScript2.Source.LineStyles.SetLineStyle(x, 3);
                }
                else if (p.Type == DiffPlex.DiffBuilder.Model.ChangeType.Modified)
                {
                    // Both editors show the same piece text, marked with style 2 (Modified).
                    this.syntaxEditScript1.Lines.Add(p.Text);
                    this.syntaxEditScript1.Source.LineStyles.SetLineStyle(x, 2);

                    this.syntaxEditScript2.Lines.Add(p.Text);
                    this.syntaxEditScript2.Source.LineStyles.SetLineStyle(x, 2);
                }
                else
                {
                    // Unchanged rows get no line style.
                    this.syntaxEditScript1.Lines.Add(p.Text);
                    this.syntaxEditScript2.Lines.Add(p.Text);
                }
            }

            // Scrolls both editors back to the top after a refill, so they start at the same
            // origin.
            this.syntaxEditScript1.Scrolling.WindowOriginY = 0;
            this.syntaxEditScript2.Scrolling.WindowOriginY = 0;
        }

        private void syntaxEditScript1_VerticalScroll(object sender, EventArgs e)
        {
            try
            {
                // Copying the vertical origin keeps the same rows in view on both sides; this
                // lines up only because BuildTextLines gives both editors matching rows.
                this.syntaxEditScript2.Scrolling.WindowOriginY = this.syntaxEditScript1.Scrolling.WindowOriginY;
            }
            catch
            { }
        }

        private void syntaxEditScript2_VerticalScroll(object sender, EventArgs e)
        {
            try
            {
                // Same vertical sync in the other direction, from the right editor to the left.
                this.syntaxEditScript1.Scrolling.WindowOriginY = this.syntaxEditScript2.Scrolling.WindowOriginY;
            }
            catch
            { }
        }

        private void syntaxEditScript1_HorizontalScroll(object sender, EventArgs e)
        {
            try
            {
                // Copies the left editor's horizontal origin to the right editor, so both show the
                // same columns.
                this.syntaxEditScript2.Scrolling.WindowOriginX = this.syntaxEditScript1.Scrolling.WindowOriginX;
            }
            catch
            { }
        }

        private void syntaxEditScript2_HorizontalScroll(object sender, EventArgs e)
        {
            try
            {
                // Copies the right editor's horizontal origin to the left editor.
                this.syntaxEditScript1.Scrolling.WindowOriginX = this.syntaxEditScript2.Scrolling.WindowOriginX;
            }
            catch
            { }
        }

        private void syntaxEditScript1_HorizontalScroll_1(object sender, EventArgs e)
        {
            try
            {
                // Handler set in the designer for the left editor's HorizontalScroll; it keeps
                // both editors on the same columns.
                this.syntaxEditScript2.Scrolling.WindowOriginX = this.syntaxEditScript1.Scrolling.WindowOriginX;
            }
            catch
            { }
        }

        private void syntaxEditScript2_HorizontalScroll_1(object sender, EventArgs e)
        {
            try
            {
                // Handler set in the designer for the right editor's HorizontalScroll; it copies
                // the right editor's column origin to the left.
                this.syntaxEditScript1.Scrolling.WindowOriginX = this.syntaxEditScript2.Scrolling.WindowOriginX;
            }
            catch
            { }
        }
    }
}
