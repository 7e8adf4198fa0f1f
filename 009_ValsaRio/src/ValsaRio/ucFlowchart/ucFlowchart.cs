/*
 * Draws the program's prompts as a vertical column of rounded boxes and lets the user select,
 * reorder and edit them with the mouse and a context menu. Each paint walks
 * GlobalCore.Program.listPrompts from the top, offset by the scroll bar, and records every box's
 * rectangle in listPrompts. Mouse handling and HitTest then work from those recorded rectangles,
 * so they reflect the last paint. Edits are not made here; selection changes, moves, inserts,
 * removals and clipboard actions are passed on to GlobalCore.MainForm when it exists, and the
 * control is redrawn through Invalidate.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;

using EvneNex;
using EvneNex.Prompts;
using NorsaTec;

namespace ValsaRio.ucFlowchart
{
    public partial class ucFlowchart : XtraUserControl
    {
        ///////////////////////////////////////////////////////////////////////
        //
        // Private static constants
        //
        ///////////////////////////////////////////////////////////////////////
        const int _iItemHeight = 30;
        /// <summary>
        /// Row pitch is item height plus spacing, 30 + 15 = 45; Paint, RefreshFlowchart and HitTest
        /// use the literal 45 for it, so changing either constant needs those updated too.
        /// </summary>
        const int _iItemWidth = 125;
        const int _iItemSpacing = 15;
        const int _iCornerRadius = 5;
        const int _iMargin = 10;

        /// <summary>
        /// Half-width and depth of the filled arrowheads; a down arrow spans 10 pixels across and 5
        /// pixels high.
        /// </summary>
        const int _iArrowX = 5;
        const int _iArrowY = 5;

        /// <summary>
        /// Distance the next-prompt loop line drops below the last box and runs right of it before
        /// turning.
        /// </summary>
        const int _iNextArrowMargin = 7;
        const int _iExitArrowMargin = 7;
        /// <summary>
        /// Extra horizontal step per prompt index, so each prompt's exit line gets its own vertical
        /// lane instead of overlapping the others.
        /// </summary>
        const int _iExitArrowOffset = 3;      


        ///////////////////////////////////////////////////////////////////////
        //
        // Private instance data
        //
        ///////////////////////////////////////////////////////////////////////
        private List<FlowchartPrompt> listPrompts = new List<FlowchartPrompt>();
        /// <summary>
        /// Set on a left press over a prompt and cleared on mouse up; while set, mouse moves
        /// reorder prompts and the selected box is painted with an inverted gradient.
        /// </summary>
        private bool _bMouseCaptured = false;
        /// <summary>
        /// Row index under the cursor during a drag, compared with each new HitTest result to
        /// decide which way to move.
        /// </summary>
        private int _iMouseCurrentDragPrompt = -1;

        
        ///////////////////////////////////////////////////////////////////////
        //
        // Constructors
        //
        ///////////////////////////////////////////////////////////////////////
        public ucFlowchart()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A size change alters how many rows fit, so the scroll range is recomputed as well as
        /// repainting.
        /// </summary>
        private void ucFlowchart_Resize(object sender, EventArgs e)
        {
            RefreshFlowchart();           
        }

        public void RefreshFlowchart()
        {
            // Rows that fit at 45 pixels each; e.g. Height 150 gives 3, and with 5 prompts the
            // range becomes 0..5, but with 3 or fewer prompts it is 0 and no scrolling happens.
            int iValue = (Height / 45);
            if (iValue < GlobalCore.Program.listPrompts.Count)
                iValue = GlobalCore.Program.listPrompts.Count;
            else
                iValue = 0;

            vScrollBar.Minimum = 0;
            vScrollBar.Maximum = iValue;
            // With nothing selected the view returns to the top; otherwise the current scroll
            // position is kept.
            if (GlobalCore.SelectedPrompt == null)
                vScrollBar.Value = 0;
            
            Invalidate();
        }

        
        /// <summary>
        /// Rebuilds listPrompts while drawing, so the hit rectangles always match what was last
        /// painted; all connectors are drawn after the boxes because they look up target rectangles
        /// in that rebuilt list.
        /// </summary>
        private void ucFlowchart_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Color cColor = Color.LightBlue;
                int iTop = _iMargin;

                listPrompts.Clear();

                // Scrolling by one unit shifts everything up one 45-pixel row; at Value 2 the
                // first box starts at 10 - 90 = -80, above the visible area.
                iTop -= (vScrollBar.Value * 45);

                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                SolidBrush brushText = new SolidBrush(ForeColor);
                StringFormat strf = new StringFormat(StringFormatFlags.NoWrap);

                strf.Alignment = StringAlignment.Center;
                strf.LineAlignment = StringAlignment.Center;

                Font fontDefault = new Font("Arial", 10f);

                // Boxes take the main form's skin color for their lower gradient when it exists,
                // otherwise light blue.
                if (GlobalCore.MainForm != null)
                    cColor = GlobalCore.MainForm.GetSkinBaseColor();

                foreach (ITPrompt pr in GlobalCore.Program.listPrompts)
                {
                    bool bSelected = pr.Equals(GlobalCore.SelectedPrompt);
                    // The last prompt gets no straight down arrow; its link is drawn instead by
                    // DrawLastPromptLine after the loop.
                    bool bLast = pr.Equals(GlobalCore.Program.listPrompts[GlobalCore.Program.listPrompts.Count -1]);

                    Rectangle rPrompt = new Rectangle(_iMargin, iTop, _iItemWidth, _iItemHeight);

                    DrawRectangle(e.Graphics, rPrompt, Color.White, cColor, bSelected);

                    e.Graphics.DrawString(pr.PromptName.DesignValue, fontDefault, brushText, rPrompt, strf);


                    listPrompts.Add(new FlowchartPrompt(pr, rPrompt));

                    // Moving down by 45 here places the next box exactly where the straight
                    // connector below ends.
                    iTop += (_iItemHeight + _iItemSpacing);

                    if (!bLast)
                    {
                        // Draw the next prompt link...
                        Point ptStart, ptEnd;

                        // The straight link runs from the bottom centre of this box down the
                        // 15-pixel gap to the top of the next; with the box at x 10 and width 125
                        // it runs at x 72.
                        ptStart = new Point(rPrompt.Width / 2 + rPrompt.Left, rPrompt.Bottom);
                        ptEnd = new Point(rPrompt.Width / 2 + rPrompt.Left, rPrompt.Bottom + _iItemSpacing);
                        
                        DrawNextPromptLine(e.Graphics, ptStart, ptEnd, Color.Green, bSelected);

                    }
                }

                // Must follow the loop, which fills listPrompts and so gives the last prompt and
                // its target rectangle.
                DrawLastPromptLine(e.Graphics, Color.Green);

                // The index becomes the lane offset of each exit line, so the first prompt's line
                // sits closest to the boxes.
                int iCount = 0;
                foreach (FlowchartPrompt prompt in listPrompts)
                {
                    DrawExitPromptLine(e.Graphics, Color.Red, prompt, iCount);
                    iCount++;
                }
                
            }
            catch (Exception ex)
            {
                // Exceptions during painting are logged and swallowed, so a bad prompt leaves a
                // partial drawing instead of failing the paint.
                ErrorLogging.LogException(ex);
            }
        }

        
        #region Flowchart Drawing Methods
        /// <summary>
        /// Builds a closed rounded-rectangle path and fills it with a vertical gradient; selected
        /// boxes get a 2-pixel black outline, others a 1-pixel dark gray one.
        /// </summary>
        private void DrawRectangle(Graphics graf, Rectangle rBounds, Color cColorUpper, Color cColorLower, bool bSelected)
        {
            // Each corner arc is drawn inside a 10-pixel square, giving a 5-pixel radius; setting
            // one of these to 0 gives a square corner because its AddArc is skipped.
            int iArc = _iMargin;
            int iTL = iArc;
            int iTR = iArc;
            int iBL = iArc;
            int iBR = iArc;

            using (GraphicsPath pth = new GraphicsPath())
            {
                pth.AddLine(rBounds.Left + iTL, rBounds.Top, rBounds.Right - iTR, rBounds.Top);
                // Arc angles follow GDI+ degrees measured clockwise from the positive x axis: -90
                // to 0 is the top-right corner, 0 to 90 bottom-right, 90 to 180 bottom-left, 180
                // to 270 top-left.
                if (iTR > 0) pth.AddArc(Rectangle.FromLTRB(rBounds.Right - iTR, rBounds.Top, rBounds.Right, rBounds.Top + iTR), -90, 90);
                pth.AddLine(rBounds.Right, rBounds.Top + iTR, rBounds.Right, rBounds.Bottom - iBR);
                if (iBR > 0) pth.AddArc(Rectangle.FromLTRB(rBounds.Right - iBR, rBounds.Bottom - iBR, rBounds.Right, rBounds.Bottom), 0, 90);
                pth.AddLine(rBounds.Right - iBR, rBounds.Bottom, rBounds.Left + iBL, rBounds.Bottom);
                if (iBL > 0) pth.AddArc(Rectangle.FromLTRB(rBounds.Left, rBounds.Bottom - iBL, rBounds.Left + iBL, rBounds.Bottom), 90, 90);
                pth.AddLine(rBounds.Left, rBounds.Bottom - iBL, rBounds.Left, rBounds.Top + iTL);
                if (iTL > 0) pth.AddArc(Rectangle.FromLTRB(rBounds.Left, rBounds.Top, rBounds.Left + iTL, rBounds.Top + iTL), 180, 90);

                pth.CloseFigure();

                Color cL = cColorLower;
                Color cU = cColorUpper;

                // While the selected box is being dragged, the gradient is flipped and darkened so
                // it looks pressed.
                if (_bMouseCaptured && bSelected)
                {
                    cL = cColorUpper;
                    cU = ControlPaint.Dark(cColorLower);
                }

                
                // A 90-degree gradient runs top to bottom, so cU is the colour at the top edge and
                // cL at the bottom.
                using(LinearGradientBrush br = new LinearGradientBrush(rBounds, cU, cL, 90f))
                {
                    graf.FillPath(br, pth);
                }

                if (bSelected)
                {
                    using (Pen p = new Pen(Color.Black, 2.0f))
                    {
                        graf.DrawPath(p, pth);
                    }
                }
                else
                {
                    using (Pen p = new Pen(Color.DarkGray, 1.0f))
                    {
                        graf.DrawPath(p, pth);
                    }
                }
            }
        }


        /// <summary>
        /// Draws the straight link between consecutive boxes, thicker when the upper box is
        /// selected, then a filled arrowhead whose tip sits at ptEnd.
        /// </summary>
        private void DrawNextPromptLine(Graphics graf, Point ptStart, Point ptEnd, Color cColor, bool bSelected)
        {
            // Draw the line...
            using (GraphicsPath pth = new GraphicsPath())
            {
                pth.AddLine(ptStart, ptEnd);

                if (bSelected)
                {
                    using (Pen p = new Pen(cColor, 2.0f))
                    {
                        graf.DrawPath(p, pth);
                    }
                }
                else
                {
                    using (Pen p = new Pen(cColor, 1.0f))
                    {
                        graf.DrawPath(p, pth);
                    }
                }
            }

            // Draw the arrow...
            using (GraphicsPath pth = new GraphicsPath())
            {
                // Triangle with tip at ptEnd and base 5 pixels above it, from X-5 to X+5, so it
                // points down into the next box.
                pth.AddLine(ptEnd.X, ptEnd.Y, ptEnd.X - _iArrowX, ptEnd.Y - _iArrowY);
                pth.AddLine(ptEnd.X - _iArrowX, ptEnd.Y - _iArrowY, ptEnd.X + _iArrowX, ptEnd.Y - _iArrowY);
                pth.AddLine(ptEnd.X + _iArrowX, ptEnd.Y - _iArrowY, ptEnd.X, ptEnd.Y);
                pth.CloseFigure();

                using (SolidBrush br = new SolidBrush(cColor))
                {
                    graf.FillPath(br, pth);
                }
            }
        }

        /// <summary>
        /// Draws the green loop from the last prompt to the prompt named by its NextPrompt, found
        /// by a case-insensitive name match; if no name matches, the loop returns to the last box
        /// itself.
        /// </summary>
        private void DrawLastPromptLine(Graphics graf, Color cColor)
        {
            if (listPrompts.Count > 0)
            {
                Rectangle rFirst;
                Rectangle rSecond;
                Point ptStart;
                Point ptEnd;

                // Thicker line when the last prompt is the selected one.
                bool bSelected = listPrompts[listPrompts.Count - 1].Prompt.Equals(GlobalCore.SelectedPrompt);

                rFirst = listPrompts[listPrompts.Count - 1].Rect;

                rSecond = rFirst;

                string strEndMark = listPrompts[listPrompts.Count - 1].Prompt.NextPrompt.DesignValue;

                foreach (FlowchartPrompt prompt in listPrompts)
                {
                    if (String.Compare(prompt.Prompt.PromptName.DesignValue, strEndMark, true) == 0)
                    {
                        rSecond = prompt.Rect;
                        break;
                    }
                }

                using (GraphicsPath pth = new GraphicsPath())
                {
                    ptStart = new Point(rFirst.Width / 2 + rFirst.Left, rFirst.Bottom);
                    ptEnd = ptStart;
                    // Route: down 7 from the bottom centre, right to 7 past the box's right edge,
                    // then vertically to 7 above the target's bottom, then left to the target's
                    // right edge. E.g. with 5 prompts at scroll 0 the last box spans y 190..220,
                    // so the line goes to (72,227), (142,227), then to y 33 if the target is the
                    // first box (bottom 40), ending at x 135.
                    ptEnd.Y += _iNextArrowMargin;
                    pth.AddLine(ptStart, ptEnd);

                    ptStart = ptEnd;
                    ptEnd.X = rFirst.Right + _iNextArrowMargin;
                    pth.AddLine(ptStart, ptEnd);

                    ptStart = ptEnd;
                    ptEnd.Y = rSecond.Bottom - _iNextArrowMargin;
                    pth.AddLine(ptStart, ptEnd);

                    ptStart = ptEnd;
                    ptEnd.X = rSecond.Right;
                    pth.AddLine(ptStart, ptEnd);

                    if (bSelected)
                    {
                        using (Pen p = new Pen(cColor, 2.0f))
                        {
                            graf.DrawPath(p, pth);
                        }
                    }
                    else
                    {
                        using (Pen p = new Pen(cColor, 1.0f))
                        {
                            graf.DrawPath(p, pth);
                        }
                   }
                }

                using (GraphicsPath pth = new GraphicsPath())
                {
                    // Triangle with its tip on the target's right edge and base 5 pixels to the
                    // right, so it points left into the box.
                    pth.AddLine(ptEnd.X, ptEnd.Y, ptEnd.X + _iArrowX, ptEnd.Y - _iArrowY);
                    pth.AddLine(ptEnd.X + _iArrowX, ptEnd.Y - _iArrowY, ptEnd.X + _iArrowX, ptEnd.Y + _iArrowY);
                    pth.AddLine(ptEnd.X + _iArrowX, ptEnd.Y + _iArrowY, ptEnd.X, ptEnd.Y);
                    pth.CloseFigure();

                    using (SolidBrush br = new SolidBrush(cColor))
                    {
                        graf.FillPath(br, pth);
                    }
                }

            }
        }

        /// <summary>
        /// Draws a red line from one prompt's right-middle to the prompt named by its ExitPrompt,
        /// matched case-insensitively; with no match the line returns to the same box.
        /// </summary>
        private void DrawExitPromptLine(Graphics graf, Color cColor, FlowchartPrompt prompt, int iCount)
        {
            if (listPrompts.Count > 0)
            {
                Rectangle rFirst;
                Rectangle rSecond;
                Point ptStart;
                Point ptEnd;

                bool bSelected = prompt.Prompt.Equals(GlobalCore.SelectedPrompt);

                rFirst = prompt.Rect;

                rSecond = rFirst;

                string strEndMark = prompt.Prompt.ExitPrompt.DesignValue;

                foreach (FlowchartPrompt p in listPrompts)
                {
                    if (String.Compare(p.Prompt.PromptName.DesignValue, strEndMark, true) == 0)
                    {
                        rSecond = p.Rect;
                        break;
                    }
                }

                using (GraphicsPath pth = new GraphicsPath())
                {
                    ptStart = new Point(rFirst.Right, rFirst.Bottom - (rFirst.Height / 2));
                    ptEnd = ptStart;
                    // Horizontal run grows with the index: prompt 0 goes out 7 pixels, prompt 2
                    // goes out 7 + 2*3 = 13, keeping the vertical parts of different exit lines
                    // apart.
                    ptEnd.X += _iExitArrowMargin + (iCount * _iExitArrowOffset);
                    pth.AddLine(ptStart, ptEnd);

                    ptStart = ptEnd;
                    // The vertical part ends 7 pixels below the target's top, so it enters the
                    // box's upper half while the green loop enters near the bottom.
                    ptEnd.Y = rSecond.Top + _iExitArrowMargin;
                    pth.AddLine(ptStart, ptEnd);

                    ptStart = ptEnd;
                    ptEnd.X = rSecond.Right;
                    pth.AddLine(ptStart, ptEnd);

                    if (bSelected)
                    {
                        using (Pen p = new Pen(cColor, 2.0f))
                        {
                            graf.DrawPath(p, pth);
                        }
                    }
                    else
                    {
                        using (Pen p = new Pen(cColor, 1.0f))
                        {
                            graf.DrawPath(p, pth);
                        }
                    }
                }

                using (GraphicsPath pth = new GraphicsPath())
                {
                    // Same left-pointing arrowhead as the loop line, tip on the target's right
                    // edge.
                    pth.AddLine(ptEnd.X, ptEnd.Y, ptEnd.X + _iArrowX, ptEnd.Y - _iArrowY);
                    pth.AddLine(ptEnd.X + _iArrowX, ptEnd.Y - _iArrowY, ptEnd.X + _iArrowX, ptEnd.Y + _iArrowY);
                    pth.AddLine(ptEnd.X + _iArrowX, ptEnd.Y + _iArrowY, ptEnd.X, ptEnd.Y);
                    pth.CloseFigure();

                    using (SolidBrush br = new SolidBrush(cColor))
                    {
                        graf.FillPath(br, pth);
                    }
                }
            }
        }
        #endregion


        #region Control Event handlers
        /// <summary>
        /// Only the first recorded box under the cursor is handled; clicks in gaps or below the
        /// last box do nothing.
        /// </summary>
        private void ucFlowchart_MouseDown(object sender, MouseEventArgs e)
        {
            foreach (FlowchartPrompt pr in listPrompts)
            {
                if (pr.Rect.Contains(e.Location))
                {
                    if (e.Button == MouseButtons.Left || e.Button == MouseButtons.Right)
                    {
                        // The main form is told of a selection change only when the clicked prompt
                        // differs from the current one, but the layout form and tree node are
                        // updated on every click.
                        if (!pr.Prompt.Equals(GlobalCore.SelectedPrompt))
                        {
                            GlobalCore.SelectedPrompt = pr.Prompt;
                            if (GlobalCore.MainForm != null)
                                GlobalCore.MainForm.SelectedPromptChanged();
                        }
                       
                        if (GlobalCore.MainForm != null)
                            GlobalCore.MainForm.AddPromptLayoutForm(GlobalCore.SelectedPrompt);
                        
                        if (GlobalCore.MainForm != null)
                            GlobalCore.MainForm.SelectNodeInScriptTree(GlobalCore.SelectedPrompt);
                   
                        this.Focus();
                    }

                    if (e.Button == MouseButtons.Left)
                    {
                        // Starting row for the drag comes from HitTest, which works by vertical
                        // position alone.
                        _iMouseCurrentDragPrompt = HitTest(e.Location);

                        _bMouseCaptured = true;
                        // Capturing the mouse keeps MouseMove and MouseUp coming even when the
                        // cursor leaves the control during a drag.
                        Capture = true;

                        Cursor.Current = Cursors.SizeAll;

                        // Repaints so the selected box shows the pressed gradient at once.
                        Invalidate();
                    }
                    else if (e.Button == MouseButtons.Right)
                    {
                        // Ignore this if we're running the simulator!
                        if (GlobalCore.MainForm != null && GlobalCore.MainForm.IsSimulatorActive())
                            break;

                        // The popup's Popup and BeforePopup handlers set which items are enabled
                        // before it appears.
                        popupMenu.ShowPopup(PointToScreen(e.Location));
                    }

                    break;
                }
            }
        }

        /// <summary>
        /// Each mouse-move event that reaches a different row calls the main form to move the
        /// selected prompt once in that direction, then records the new row; positions in gaps
        /// return -1 and are ignored.
        /// </summary>
        private void ucFlowchart_MouseMove(object sender, MouseEventArgs e)
        {
            if (_bMouseCaptured)
            {
                Cursor.Current = Cursors.SizeAll;

                int iResult = HitTest(e.Location);

                if (iResult >= 0 && iResult != _iMouseCurrentDragPrompt)
                {
                    if (iResult > _iMouseCurrentDragPrompt)
                    {
                        if (GlobalCore.MainForm != null)
                            GlobalCore.MainForm.MovePromptDown();

                        _iMouseCurrentDragPrompt = iResult;
                    }
                    else if (iResult < _iMouseCurrentDragPrompt)
                    {
                        // The selected prompt is saved before the upward move and restored after
                        // it, and the tree node is selected again; the downward branch does none
                        // of this.
                        ITPrompt prompt = GlobalCore.SelectedPrompt;

                        if (GlobalCore.MainForm != null)
                            GlobalCore.MainForm.MovePromptUp();

                        GlobalCore.SelectedPrompt = prompt;

                        if (GlobalCore.MainForm != null)
                            GlobalCore.MainForm.SelectNodeInScriptTree(GlobalCore.SelectedPrompt);

                        _iMouseCurrentDragPrompt = iResult;
                    }

                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Ends any drag on every button release and repaints, restoring the normal gradient.
        /// </summary>
        private void ucFlowchart_MouseUp(object sender, MouseEventArgs e)
        {
            _bMouseCaptured = false;

            Capture = false;

            Invalidate();
        }
        #endregion


        /// <summary>
        /// Only a repaint is needed, since Paint reads the scroll value to place the boxes.
        /// </summary>
        private void vScrollBar_Scroll(object sender, ScrollEventArgs e)
        {
            Invalidate();
        }

        
        ///////////////////////////////////////////////////////////////////////
        //
        // Private helper methods
        //
        ///////////////////////////////////////////////////////////////////////
        int HitTest(Point pt)
        {
            // Returns the index of the row whose box spans pt.Y, with both edges included, or -1;
            // X is not checked. E.g. at scroll 0, y 60 falls in row 1 (55..85), while y 45 is in
            // the gap and gives -1.
            int iReturn = -1;

            int iTop = _iMargin;

            iTop -= (vScrollBar.Value * 45);

            // Rows are counted up to listPrompts.Count, so the result is an index into the boxes
            // of the last paint.
            for (int i = 0; i < listPrompts.Count; i++)
            {
                if ((pt.Y >= (iTop + (i * 45))) && (pt.Y <= (iTop + ((i * 45) + _iItemHeight))))
                {
                    iReturn = i;
                    break;
                }
            }

            return (iReturn);
        }


        ///////////////////////////////////////////////////////////////////////
        //
        // Private classes
        //
        ///////////////////////////////////////////////////////////////////////
        private class FlowchartPrompt
        {
            /// <summary>
            /// Screen rectangle where this prompt's box was drawn on the last paint, used for mouse
            /// hit tests and for routing connectors to it.
            /// </summary>
            public Rectangle Rect;
            public ITPrompt Prompt;

            public FlowchartPrompt(ITPrompt pr, Rectangle r)
            {
                Prompt = pr;
                Rect = r;
            }
        }


        #region Control Event handlers
        /// <summary>
        /// The menu handlers all act on the selected prompt through the main form and do nothing
        /// when there is no main form.
        /// </summary>
        private void barbtnPromptInsertBefore_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.InsertPromptBefore();
        }

        private void barbtnPromptInsertAfter_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.InsertPromptAfter();
        }

        private void barbtnPromptRemove_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.RemovePrompt(true);           
        }

        private void barbtnPromptMoveUp_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.MovePromptUp();                 
        }

        private void barbtnPromptMoveDown_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.MovePromptDown();
        }

        /// <summary>
        /// Runs as the menu opens to set which items apply to the selected prompt.
        /// </summary>
        private void popupMenu_Popup(object sender, EventArgs e)
        {
            bool bFirst = false;
            bool bLast = false;

            // If the selected prompt is not in the list, IndexOf gives -1, so both move items stay
            // enabled unless the list is empty, where -1 equals Count - 1 and Move Down is
            // disabled.
            int iIndex = GlobalCore.Program.listPrompts.IndexOf(GlobalCore.SelectedPrompt);

            if (iIndex == 0)
                bFirst = true;

            if (iIndex == GlobalCore.Program.listPrompts.Count - 1)
                bLast = true;

            barbtnPromptMoveDown.Enabled = !bLast;
            barbtnPromptMoveUp.Enabled = !bFirst;

            // Remove is offered only while more than one prompt exists, so the program cannot lose
            // its last prompt through this menu.
            barbtnPromptRemove.Enabled = (GlobalCore.Program.listPrompts.Count > 1);
            barbtnPromptRenamePrompt.Enabled = (GlobalCore.Program.listPrompts.Count > 0);
        }

        private void barbtnPromptRenamePrompt_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Passes the current selection, which can be null if nothing was selected before the
            // menu opened.
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.RenamePrompt(GlobalCore.SelectedPrompt);
        }

        private void barbtnPromptCut_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.ClipboardCut();
        }

        private void barbtnPromptCopy_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.ClipboardCopy();
        }

        private void barbtnPromptPasteAfter_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.ClipboardPaste();
        }

        private void popupMenu_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Paste is enabled only when the clipboard holds data in the format named by
            // frmMain.strClipboardPromptList, so text or other clipboard content leaves it
            // disabled.
            barbtnPromptPasteAfter.Enabled = Clipboard.ContainsData(frmMain.strClipboardPromptList);
        }
        #endregion
    }
}
