/*
 * Extends the syntax editor control used by an MDI designer form and changes how the mouse wheel
 * scrolls. Shift scrolls horizontally, Control scrolls vertically in larger steps, and no modifier
 * scrolls three lines per notch. Each text change marks the owning form as modified and raises
 * ResetSyntaxTimer. It also widens the horizontal scroll range when a line is longer than 256
 * characters, and the Shift-wheel path uses that range as its right-hand limit. Disposal closes
 * the completion popup before the base control is disposed.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Veldevik.Common;
using Veldevik.Editor;
using Veldevik.Editor.CodeCompletion;
namespace ValsaRio
{
    public class CustomSyntaxEdit : SyntaxEdit
    {
        #region Constructors
        /// <summary>
        /// Owning form. OnTextChanged calls SetChanged on it first, so if this is null the call
        /// throws into the empty catch, and the timer event and scroll-size update are skipped.
        /// </summary>
        public ProgramDesignerMDIForm MDIForm;

        public CustomSyntaxEdit(IContainer container, ProgramDesignerMDIForm form) : base(container)
        {
            MDIForm = form;
        }
        #endregion Constructors

        #region Events

        public event EventHandler ResetSyntaxTimer;

        public void OnResetSyntaxTimer()
        {
            ResetSyntaxTimer?.Invoke(this, EventArgs.Empty);
        }

        #endregion Events

        #region Methods（Override）

        /// <summary>
        /// ModifierKeys is compared for equality, so combined modifiers such as Shift+Control match
        /// no branch and the wheel does nothing. The base handler is not called in any branch.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (ModifierKeys == Keys.Shift)
            {
                // Integer division by -5 turns a 120 notch into -24, so wheeling up moves 24
                // columns left and wheeling down moves 24 right, with the value floored at
                // Minimum.
                Scrolling.HScrollBar.Value = Math.Max(Scrolling.HScrollBar.Minimum, Scrolling.HScrollBar.Value + e.Delta / -5);

                if (e.Delta > 0)
                {
                    if (Scrolling.HScrollBar.Value < Scrolling.HScrollBar.Minimum + e.Delta / 5)
                    {
                        Scrolling.HScrollBar.Value = Scrolling.HScrollBar.Minimum;
                    }
                }
                else
                {
                    Scrolling.HScrollBar.Maximum = Scrolling.DefaultHorzScrollSize;

                    // Caps the right edge at DefaultHorzScrollSize minus the visible width; with
                    // 256 and CharsInWidth 80, the value stops at 176.
                    if (Scrolling.HScrollBar.Value > Scrolling.DefaultHorzScrollSize - CharsInWidth)
                    {
                        Scrolling.HScrollBar.Value = Scrolling.DefaultHorzScrollSize - CharsInWidth;
                    }
                }

                Scrolling.UpdateScroll();
            }
            else if (ModifierKeys == Keys.Control)
            {
                if (e.Delta > 0)
                {
                    // Seven steps of three give 21 lines per notch, and UpdateScroll runs after
                    // every step rather than once at the end.
                    for (var i = 0; i < 7; i++)
                    {
                        Scrolling.VScrollBar.Value = Math.Max(Scrolling.VScrollBar.Minimum, Scrolling.VScrollBar.Value - 3);
                        Scrolling.UpdateScroll();
                    }
                }
                else
                {
                    for (int i = 0; i < 7; i++)
                    {
                        Scrolling.VScrollBar.Value += 3;
                        Scrolling.UpdateScroll();
                    }
                }
            }
            else if (ModifierKeys == Keys.None)
            {
                if (e.Delta > 0)
                {
                    ScrollLineUp();
                    ScrollLineUp();
                    ScrollLineUp();
                    Scrolling.UpdateScroll();
                }
                else
                {
                    ScrollLineDown();
                    ScrollLineDown();
                    ScrollLineDown();
                    Scrolling.UpdateScroll();
                }
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            try
            {
                MDIForm.SetChanged(true);
                OnResetSyntaxTimer();

                int longestLength = 0;

                // Aggregate keeps the longer of the running maximum and each line, with ties going
                // to the later line, and only the length is kept. An empty Lines collection yields
                // the empty seed, so the length is 0.
                longestLength = Source.Lines.Aggregate("", (max, cur) => max.Length > cur.Length ? max : cur).Length;

                //
                //  If the line in the editor with the most text is long, allow the horizontal scrolling to extend certain amount
                //  Otherwise, keep at 256 length
                //
                if (longestLength > 256)
                {
                    // A 300-character line gives 325, leaving 25 columns of slack past the end of
                    // the longest line. Shorter text leaves the value as it was.
                    Scrolling.DefaultHorzScrollSize = longestLength + 25;
                }
            }

            catch (Exception)
            {
                
            }
        }

        #endregion Methods（Override）
        #region Methods
        /// <summary>
        /// Closes the code-completion popup on disposal, then calls the base Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            ((ICodeCompletionWindow)CodeCompletionBox).Close(false, false);
            base.Dispose(disposing);
        }
        #endregion
    }

    
}
