/*
 * Base for the designer's MDI child editors: closing forms are recorded in the main form's
 * closed-forms list, Clone opens a new form of the same type, and SetChanged marks unsaved edits
 * with a trailing " *" on the caption.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using EvneNex;

namespace ValsaRio
{
    public class ProgramDesignerMDIForm : XtraForm
    {
        protected EvneNex.Prompts.ITPrompt _Prompt;
        public EvneNex.Prompts.ITPrompt Prompt
        {
            get
            {
                return _Prompt;
            }
        }

        protected bool _bFormLoading = false;
        protected bool _bChangesMade = false;
                
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Keeps only the newest 20: with 23 entries, RemoveRange(0, 3) drops the three oldest.
            GlobalCore.MainForm.listClosedForms.Add(this);

            //
            // Keep the closed forms list at 20 forms max.
            //
            if (GlobalCore.MainForm.listClosedForms.Count > 20)
            {
                GlobalCore.MainForm.listClosedForms.RemoveRange(0, GlobalCore.MainForm.listClosedForms.Count - 20);
            }

            base.OnFormClosing(e);
        }

        public virtual ProgramDesignerMDIForm Clone()
        {
            // Creates an instance only when CheckForFormType returns false; Activator needs a
            // public parameterless constructor.
            if (!GlobalCore.MainForm.CheckForFormType(this.GetType()))
                return (ProgramDesignerMDIForm)Activator.CreateInstance(this.GetType());
            else
                return null;
        }

        public virtual void SaveChanges( )
        {

        }

        public virtual void UpdateStatus( )
        {

        }

        public virtual void SetChanged( bool bChanged )
        {
            // Ignored while the form is loading, so filling its controls does not mark it as
            // changed.
            if (_bFormLoading)
                return;

            // Because it acts only on a change of state, repeated SetChanged(true) calls don't
            // stack asterisks.
            if ( _bChangesMade != bChanged )
            {
                _bChangesMade = bChanged;
                if ( _bChangesMade )
                {
                    this.Text = this.Text + " *";
                    if ( GlobalCore.MainForm != null )
                    {
                        GlobalCore.MainForm.SetChangeFlag();
                    }
                }
                else
                {
                    if ( this.Text.EndsWith( " *" ) )
                        this.Text = this.Text.Substring( 0, this.Text.Length - 2 );
                }
            }
        }
    }
}
