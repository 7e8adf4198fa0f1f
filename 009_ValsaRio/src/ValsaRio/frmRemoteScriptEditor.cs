/*
 * Lets the user edit the source text and script language of one remote script in an MDI child
 * window, writing every change straight into the shared ITRemoteScript object instead of buffering
 * it. On load the language list is filled, the script's stored language is selected and its text
 * is loaded. Selecting a language drives SetupParser to pick a lexer. Each text change updates the
 * script, the window title and the main form's child status. The script type given at
 * construction, together with the current language, chooses the blank template and the help text
 * for the hints popup, while the syntax check compiles or parses the stored text with the engine
 * for that language.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Veldevik.Editor;
using Veldevik.Editor.TextSource;
using Veldevik.Syntax;
using Veldevik.Common;
using Veldevik.Syntax.Parsers.Advanced;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraBars;

using EvneNex;
using EvneNex.RemoteScripts;

using ZalnoLor;

namespace ValsaRio
{
    public partial class frmRemoteScriptEditor : ProgramDesignerMDIForm
    {
        #region Public Constructors

        /// <summary>
        /// Both values are kept for the form's lifetime. _eScriptType is never reassigned
        /// afterwards, so the template and hint choice always follow the type passed here.
        /// </summary>
        public frmRemoteScriptEditor(ITRemoteScript Script, ITRemoteScript.RemoteScriptTypes ScriptType)
        {
            _Script = Script;
            _eScriptType = ScriptType;

            InitializeComponent();
        }
        #endregion Public Constructors

        #region Public Methods

        /// <summary>
        /// When an editor for the same script is already open, that window is brought to the front
        /// and null is returned instead of a new form, so callers must handle a null result.
        /// </summary>
        public override ProgramDesignerMDIForm Clone()
        {
            frmRemoteScriptEditor form = GlobalCore.MainForm.FindRemoteScriptEditorFormForScript(this._Script);
            if (form != null)
            {
                form.Activate();
                return null;
            }
            return new frmRemoteScriptEditor(this._Script, this._eScriptType);
        }
        #endregion Public Methods

        #region Private Event Handlers

        private void frmRemoteScriptEditor_Load(object sender, EventArgs e)
        {
            _bFormLoading = true;

            try
            {
                // AddEnum adds one item per ScriptLanguage value; the loop below then removes
                // Unknown so it cannot be picked.
                cbLanguage.Properties.Items.AddEnum(typeof(ITGlobalEnums.ScriptLanguage));

                // Remove the "Unknown" option
                foreach (ImageComboBoxItem Item in cbLanguage.Properties.Items)
                {
                    if ((ITGlobalEnums.ScriptLanguage)Item.Value == ITGlobalEnums.ScriptLanguage.Unknown)
                    {
                        cbLanguage.Properties.Items.Remove(Item);
                        // Ends the enumeration as soon as the collection has been changed, so the
                        // loop never goes on over a modified list.
                        break;
                    }
                }

                // cbLanguage_SelectedIndexChanged is the only caller of SetupParser, so selecting
                // the stored language here is what sets the lexer. An exception in any step of
                // this block is logged, and loading carries on with the text setup below.
                cbLanguage.EditValue = _Script.RemoteScript.DesignValue;
            }
            catch (Exception x)
            {
                NorsaTec.ErrorLogging.LogException(x);
            }

            // Assigning the text raises syntaxEdit_TextChanged, which writes the same text back
            // into the script and sets the window title.
            syntaxEdit.Text = this._Script.RemoteScript.PropertyScript;
            syntaxEdit.Braces.BracesOptions = BracesOptions.Highlight;
            syntaxEdit.Braces.BackColor = Color.Yellow;
            syntaxEdit.Gutter.Options = GutterOptions.PaintLineNumbers | GutterOptions.PaintLinesOnGutter;
            syntaxEdit.Outlining.AllowOutlining = true;
            syntaxEdit.Outlining.OutlineOptions = OutlineOptions.DrawButtons | OutlineOptions.ShowHints | OutlineOptions.DrawOnGutter;

            UpdateStatus();
            syntaxEdit.Focus();

            _bFormLoading = false;
        }

        private void frmRemoteScriptEditor_Enter(object sender, EventArgs e)
        {
            // Entering this form clears both the active script editor and the active report editor
            // on the main form, so neither still points at another window while this one has
            // focus.
            if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetActiveScriptEditor(null);
            if (GlobalCore.MainForm != null) GlobalCore.MainForm.SetActiveReportEditor(null);
        }
        #endregion Private Event Handlers

        #region Public Methods

        public override void SaveChanges()
        {
            // No text is copied here, because syntaxEdit_TextChanged already keeps PropertyScript
            // equal to the editor text. Saving only clears the modified flags.
            syntaxEdit.Modified = false;
            SetChanged(false);
        }

        public override void UpdateStatus()
        {
            // All eight toolbar controls follow this one flag, which is false here, so each of
            // them is enabled.
            bool bReadonly = false;
            btnSyntaxCheck.Enabled = !bReadonly;
            cbLanguage.Enabled = !bReadonly;
            btnCopyTemplate.Enabled = !bReadonly;
            popupHints.Enabled = !bReadonly;
            btnOutdent.Enabled = !bReadonly;
            btnIndent.Enabled = !bReadonly;
            btnComment.Enabled = !bReadonly;
            btnUncomment.Enabled = !bReadonly;
        }

        public bool IsMatchingScript(ITRemoteScript Script)
        {
            bool bMatch = false;

            // A match is either the same wrapper or a different wrapper holding an equal
            // RemoteScript. The second test runs only when the first one fails.
            bMatch = Script.Equals(_Script);
            if (bMatch == false)
            {
                bMatch = Script.RemoteScript.Equals(_Script.RemoteScript);
            }

            return bMatch;
        }
        #endregion Public Methods

        #region Private Methods

        private void SetupParser()
        {
            // Only the four listed languages set a lexer. Any other value, such as Unknown, leaves
            // the previous lexer in place.
            switch (_Script.RemoteScript.DesignValue)
            {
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
        #endregion Private Methods

        #region Private Event Handlers

        private void cbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The choice is written into the script before SetupParser runs, because SetupParser
            // reads DesignValue rather than the combo, so this order matters.
            _Script.RemoteScript.DesignValue = (ITGlobalEnums.ScriptLanguage)cbLanguage.EditValue;
            SetupParser();
        }

        public void SetSelectedLine(int iLine)
        {
            // The method moves the caret to column 0 of line iLine, selects from there, then
            // scrolls so that line is at the top of the view. Any exception is swallowed, which
            // leaves the steps before it applied.
            try
            {
                syntaxEdit.Source.Position = new Point(0, iLine);

                syntaxEdit.Selection.SetSelection(Veldevik.Editor.SelectionType.Stream, new Rectangle(0, iLine, 0, 1));

                syntaxEdit.Scrolling.WindowOriginY = iLine;
            }
            catch { }
        }
        #endregion Public Methods

        #region Private Event Handlers

        private void syntaxEdit_TextChanged(object sender, EventArgs e)
        {
            // Every change writes the whole text into the script. SaveChanges and
            // btnSyntaxCheck_Click rely on this, since they work from PropertyScript rather than
            // from the editor.
            this._Script.RemoteScript.PropertyScript = syntaxEdit.Text;
            string sName = this._Script.GetScriptName();
            // An empty name, or one beginning with "<", gives the title "Remote Script". Any other
            // name becomes the title as it is.
            if (sName.Length == 0 || sName.StartsWith("<"))
            {
                sName = "Remote Script";
            }
            this.Text = sName;
            this._bChangesMade = false;

            // Lets the main form refresh its view of its child windows after each edit.
            if (GlobalCore.MainForm != null) GlobalCore.MainForm.UpdateChildStatus();
        }

        private void btnCopyTemplate_Click(object sender, EventArgs e)
        {
            // Confirm with the user before doing it
            if (XtraMessageBox.Show(ValsaRio.Properties.Resources.RemoteScript_CopyTemplateConfirm,
                ValsaRio.Properties.Resources.RemoteScript_CopyTemplateConfirmTitle,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Runs only when the user answers Yes. It replaces the whole text with the blank
                // template for the type given at construction, and through syntaxEdit_TextChanged
                // the template is also written into the script.
                syntaxEdit.Text = this._Script.GetBlankTemplate(_eScriptType);
            }
        }

        /// <summary>
        /// The hint text is picked first by script type, then by language, with one HTML resource
        /// for each pair. A pair not listed leaves whatever text the control held before.
        /// </summary>
        private void popupHints_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            // We're creating a popup window with lots of documentation, but it looks better if the text is actually
            // handled as rich text rather than a stream of html.

            switch (_eScriptType)
            {
                case ITRemoteScript.RemoteScriptTypes.RemoteScript:
                    switch (_Script.RemoteScript.DesignValue)
                    {
                        case ITGlobalEnums.ScriptLanguage.CSharp:
                            reDescription.HtmlText = ValsaRio.Properties.Resources.RemoteScriptHintsCSharp;
                            break;

                        case ITGlobalEnums.ScriptLanguage.VBDotNet:
                            reDescription.HtmlText = ValsaRio.Properties.Resources.RemoteScriptHintsVBDotNet;
                            break;

                        case ITGlobalEnums.ScriptLanguage.JavaScript:
                            reDescription.HtmlText = ValsaRio.Properties.Resources.RemoteScriptHintsJavaScript;
                            break;

                        case ITGlobalEnums.ScriptLanguage.VBScript:
                            reDescription.HtmlText = ValsaRio.Properties.Resources.RemoteScriptHintsVBScript;
                            break;
                    }
                    break;

                case ITRemoteScript.RemoteScriptTypes.AfterUploadScript:
                    switch (_Script.RemoteScript.DesignValue)
                    {
                        case ITGlobalEnums.ScriptLanguage.CSharp:
                            reDescription.HtmlText = ValsaRio.Properties.Resources.AfterUploadScriptHintsCSharp;
                            break;

                        case ITGlobalEnums.ScriptLanguage.VBDotNet:
                            reDescription.HtmlText = ValsaRio.Properties.Resources.AfterUploadScriptHintsVBDotNet;
                            break;

                        case ITGlobalEnums.ScriptLanguage.JavaScript:
                            reDescription.HtmlText = ValsaRio.Properties.Resources.AfterUploadScriptHintsJavaScript;
                            break;

                        case ITGlobalEnums.ScriptLanguage.VBScript:
                            reDescription.HtmlText = ValsaRio.Properties.Resources.AfterUploadScriptHintsVBScript;
                            break;
                    }
                    break;

                case ITRemoteScript.RemoteScriptTypes.BeforeDownloadScript:
                    switch (_Script.RemoteScript.DesignValue)
                    {
                        case ITGlobalEnums.ScriptLanguage.CSharp:
                            reDescription.HtmlText = ValsaRio.Properties.Resources.BeforeDownloadScriptHintsCSharp;
                            break;

                        case ITGlobalEnums.ScriptLanguage.VBDotNet:
                            reDescription.HtmlText = ValsaRio.Properties.Resources.BeforeDownloadScriptHintsVBDotNet;
                            break;

                        case ITGlobalEnums.ScriptLanguage.JavaScript:
                            reDescription.HtmlText = ValsaRio.Properties.Resources.BeforeDownloadScriptHintsJavaScript;
                            break;

                        case ITGlobalEnums.ScriptLanguage.VBScript:
                            reDescription.HtmlText = ValsaRio.Properties.Resources.BeforeDownloadScriptHintsVBScript;
                            break;
                    }
                    break;

                case ITRemoteScript.RemoteScriptTypes.BeforeUploadScript:
                    switch (_Script.RemoteScript.DesignValue)
                    {
                        case ITGlobalEnums.ScriptLanguage.CSharp:
                            reDescription.HtmlText = ValsaRio.Properties.Resources.BeforeUploadScriptHintsCSharp;
                            break;

                        case ITGlobalEnums.ScriptLanguage.VBDotNet:
                            reDescription.HtmlText = ValsaRio.Properties.Resources.BeforeUploadScriptHintsVBDotNet;
                            break;

                        case ITGlobalEnums.ScriptLanguage.JavaScript:
                            reDescription.HtmlText = ValsaRio.Properties.Resources.BeforeUploadScriptHintsJavaScript;
                            break;

                        case ITGlobalEnums.ScriptLanguage.VBScript:
                            reDescription.HtmlText = ValsaRio.Properties.Resources.BeforeUploadScriptHintsVBScript;
                            break;
                    }
                    break;

                case ITRemoteScript.RemoteScriptTypes.DataProcessingScript:
                    switch (_Script.RemoteScript.DesignValue)
                    {
                        case ITGlobalEnums.ScriptLanguage.CSharp:
                            reDescription.HtmlText = ValsaRio.Properties.Resources.DataProcessingScriptHintsCSharp;
                            break;

                        case ITGlobalEnums.ScriptLanguage.VBDotNet:
                            reDescription.HtmlText = ValsaRio.Properties.Resources.DataProcessingScriptHintsVBDotNet;
                            break;

                        case ITGlobalEnums.ScriptLanguage.JavaScript:
                            reDescription.HtmlText = ValsaRio.Properties.Resources.DataProcessingScriptHintsJavaScript;
                            break;

                        case ITGlobalEnums.ScriptLanguage.VBScript:
                            reDescription.HtmlText = ValsaRio.Properties.Resources.DataProcessingScriptHintsVBScript;
                            break;
                    }
                    break;

                case ITRemoteScript.RemoteScriptTypes.ValFileNameOverrideScript:
                    switch (_Script.RemoteScript.DesignValue)
                    {
                        case ITGlobalEnums.ScriptLanguage.CSharp:
                            reDescription.HtmlText = ValsaRio.Properties.Resources.FileNameOverrideScriptHintsCSharp;
                            break;

                        case ITGlobalEnums.ScriptLanguage.VBDotNet:
                            reDescription.HtmlText = ValsaRio.Properties.Resources.FileNameOverrideScriptHintsVBDotNet;
                            break;

                        case ITGlobalEnums.ScriptLanguage.JavaScript:
                            reDescription.HtmlText = ValsaRio.Properties.Resources.FileNameOverrideScriptHintsJavaScript;
                            break;

                        case ITGlobalEnums.ScriptLanguage.VBScript:
                            reDescription.HtmlText = ValsaRio.Properties.Resources.FileNameOverrideScriptHintsVBScript;
                            break;
                    }
                    break;
            }
        }

        private void btnSyntaxCheck_Click(object sender, EventArgs e)
        {
            // Force a syntax check on the script

            try
            {
                // C# and VB.NET go through RunScript with an empty argument list. JavaScript and
                // VBScript are parsed by an ActiveScript engine named by its string and disposed
                // by the using block. The check runs on PropertyScript, which
                // syntaxEdit_TextChanged keeps equal to the editor text.
                switch (_Script.RemoteScript.DesignValue)
                {
                    case ITGlobalEnums.ScriptLanguage.CSharp:
                        CSharpScript.RunScript(_Script.GetScriptNameFromCSharp(), _Script.RemoteScript.PropertyScript, new string[] { }, true);
                        break;

                    case ITGlobalEnums.ScriptLanguage.VBDotNet:
                        VBDotNetScript.RunScript(_Script.GetScriptNameFromVBDotNet(), _Script.RemoteScript.PropertyScript, new string[] { }, true);
                        break;

                    case ITGlobalEnums.ScriptLanguage.JavaScript:
                        using (ActiveScript script = new ActiveScript("jscript"))
                        {
                            script.Parse(_Script.RemoteScript.PropertyScript);
                        }
                        break;

                    case ITGlobalEnums.ScriptLanguage.VBScript:
                        using (ActiveScript script = new ActiveScript("vbscript"))
                        {
                            script.Parse(_Script.RemoteScript.PropertyScript);
                        }
                        break;
                }

                // Reached whenever nothing threw, including for a language with no case above,
                // where no check has run.
                XtraMessageBox.Show("Syntax OK", _Script.CachedScriptName);
            }
            catch(Exception x)
            {
                // Any failure, whether a compile error, a parse error or another exception, is
                // shown as its message with the cached script name as the caption.
                XtraMessageBox.Show(x.Message, _Script.CachedScriptName);
            }
        }

        /// <summary>
        /// Each of the four editing buttons passes straight to syntaxEdit.Selection and acts on the
        /// current selection.
        /// </summary>
        private void btnIndent_Click(object sender, EventArgs e)
        {
            // Indent selection
            syntaxEdit.Selection.Indent();
        }

        private void btnOutdent_Click(object sender, EventArgs e)
        {
            // Unindent selection
            syntaxEdit.Selection.UnIndent();
        }

        private void btnComment_Click(object sender, EventArgs e)
        {
            // Comment the selection
            syntaxEdit.Selection.CommentSelection();
        }

        private void btnUncomment_Click(object sender, EventArgs e)
        {
            // Uncomment the selection
            syntaxEdit.Selection.UncommentSelection();
        }
        #endregion Private Event Handlers

        #region Private Attributes

        /// <summary>
        /// The script being edited. The form reads and writes its RemoteScript directly, so edits
        /// reach this object without a separate save step.
        /// </summary>
        private ITRemoteScript _Script;
        /// <summary>
        /// Set once at construction. It chooses the blank template and the hint set, while the
        /// language always comes from the script itself.
        /// </summary>
        private ITRemoteScript.RemoteScriptTypes _eScriptType;
        #endregion Private Attributes
    }
}
