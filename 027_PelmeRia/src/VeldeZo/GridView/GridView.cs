/*
 * Shows items as fixed-size cells laid out left to right, then row by row, in a panel that scrolls
 * vertically. SetAutoscrollSize works out rows from the item count, cell size, spacing and client
 * width. It moves a zero-size label to the bottom of the content so that AutoScroll gets the full
 * scroll height. OnPaint finds the first visible row from the scroll offset and calls the virtual
 * OnDrawItem for each visible cell. A derived view supplies the real drawing that way and gets
 * told of selection changes through OnSelectedIndexChanged. Mouse handling treats a drag of more
 * than 5 px as scrolling instead of selection. On release, a timer keeps scrolling by a shrinking
 * step to give a flick.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VeldeZo.GridView
{
    class GridView : Panel
    {
        System.Collections.Generic.List<GridViewItem> _listItems = new System.Collections.Generic.List<GridViewItem>();

        /// <summary>
        /// The row pitch is the cell height plus the vertical spacing, and the column pitch is the
        /// cell width plus the horizontal spacing. Every layout and hit-test calculation divides by
        /// these sums.
        /// </summary>
        Size _CellSize = new Size(10, 10);
        Size _CellSpacing = new Size(0, 0);

        public ContextMenu ContextMenuReplacement = null;
        public bool ReverseMouse = false;

        Label _ScrollLabel;
        Label _NoItemLabel;

        /// <summary>
        /// Holds the point of the last left press, or -1,-1 after a release. HandleClick acts only
        /// when both coordinates are non-negative.
        /// </summary>
        Point _LastMouse = new Point(-1, -1);

        Point _MouseDownPos = new Point(-1, -1);
        int _MouseDownScroll = -1;

        Point _MouseMovePos = new Point(-1, -1);
        /// <summary>
        /// This becomes true once a drag passes the threshold, and it stays true until the next
        /// left press. It suppresses click and double-click handling for that gesture.
        /// </summary>
        bool _ScrollNotSelect = false;

        Timer _FlickTimer;
        /// <summary>
        /// Holds the vertical distance in pixels between the last two mouse-move events of a drag.
        /// It is the first step the flick timer scrolls.
        /// </summary>
        int _FlickSize;

        /// <summary>
        /// A value of -1 means no item is selected.
        /// </summary>
        int _SelectedIndex = -1;

        public GridView()
        {
            this.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.AutoScroll = true;
            this.DoubleBuffered = true;

            // A hidden placeholder. Its Top is moved to the end of the content so the panel's
            // AutoScroll extent covers every row.
            _ScrollLabel = new Label();
            _ScrollLabel.Text = "X";
            _ScrollLabel.Parent = this;
            _ScrollLabel.Height = 0;
            _ScrollLabel.Width = 0;
            _ScrollLabel.Left = 0;
            _ScrollLabel.Top = 0;

            _NoItemLabel = new Label();
            _NoItemLabel.Text = "";
            _NoItemLabel.Parent = this;
            _NoItemLabel.Height = 30;
            _NoItemLabel.Width = 100;
            _NoItemLabel.Left = 2;
            _NoItemLabel.Top = 0;
            _NoItemLabel.ForeColor = Color.White;
            _NoItemLabel.TextAlign = ContentAlignment.TopCenter;
            _NoItemLabel.Visible = true;

            _FlickTimer = new Timer();
            _FlickTimer.Enabled = false;
            _FlickTimer.Interval = 100;
            _FlickTimer.Tick += new EventHandler(_FlickTimer_Tick);
        }

        /// <summary>
        /// Example: client width 250 with cells 100 wide and 20 spacing gives 2 cells per row. Five
        /// items then need (5+1)/2 = 3 rows, and with cells 40 tall plus 10 spacing the label sits
        /// at 150. If a row cannot fit even one cell, the row count stays at 1 whatever the item
        /// count.
        /// </summary>
        void SetAutoscrollSize()
        {
            int iCellsWide = 1;
            int iCellsTall = 1;

            // When both width and spacing are 0, this division is skipped to avoid dividing by
            // zero. The grid then counts as one cell wide, with one row per item.
            if ( _CellSize.Width + _CellSpacing.Width > 0 )
                iCellsWide = this.ClientSize.Width / (_CellSize.Width + _CellSpacing.Width);

            if (iCellsWide == 0)
            {
                iCellsWide = 1;
            }
            else
            {
                iCellsTall = (_listItems.Count + iCellsWide - 1) / iCellsWide;
            }

            _ScrollLabel.Top = iCellsTall * (_CellSize.Height + _CellSpacing.Height);
        }

        public void SetCellSize(Size CellSize)
        {
            _CellSize = CellSize;
            SetAutoscrollSize();
        }

        public void SetCellSpacing(Size CellSpacing)
        {
            _CellSpacing = CellSpacing;
            SetAutoscrollSize();
        }

        public int SelectedIndex
        {
            get { return _SelectedIndex; }
            // The setter repaints and raises OnSelectedIndexChanged on every assignment, even when
            // the value is unchanged. It does no range check.
            set
            {
                _SelectedIndex = value;
                this.Refresh();
                OnSelectedIndexChanged();
            }
        }

        public string NoItemText
        {
            get { return _NoItemLabel.Text; }
            set { _NoItemLabel.Text = value; }
        }

        // Overridden to inforce the software configured display option
        public new bool CanFocus
        {
            // Declared with new, so this hides Control.CanFocus rather than overriding it. Only
            // callers holding a GridView-typed reference see this value.
            get
            {
                return true;
            }
        }





        //-------------------------------------------------
        //----------
        //----------          Scroll list management
        //----------
        //-------------------------------------------------
        //-------------------------------------------------

        public void AddItem(GridViewItem gvi)
        {
            _listItems.Add(gvi);
            CheckNoItemLabel();
            SetAutoscrollSize();
        }

        public void InsertItem(int iIndex, GridViewItem gvi)
        {
            // Inserting or removing items does not adjust _SelectedIndex, so the selection stays
            // on the same position, not on the same item.
            _listItems.Insert(iIndex, gvi);
            CheckNoItemLabel();
            SetAutoscrollSize();
        }

        public void RemoveAt(int iIndex)
        {
            _listItems.RemoveAt(iIndex);
            CheckNoItemLabel();
            SetAutoscrollSize();
        }

        public void RemoveAll()
        {
            _listItems.Clear();
            CheckNoItemLabel();
            SetAutoscrollSize();
            // The selection is cleared directly, without a repaint or an OnSelectedIndexChanged
            // call.
            _SelectedIndex = -1;
        }

        public int GetCount()
        {
            return _listItems.Count;
        }

        public GridViewItem ItemAt(int iIndex)
        {
            GridViewItem ret = null;
            // An index out of range returns null instead of throwing.
            if ( iIndex >= 0 && iIndex < _listItems.Count )
            {
                ret = _listItems[iIndex];
            }
            return ret;
        }

        public int FindItemByData( string strData )
        {
            int iRet = -1;

            for (int did = 0; did < _listItems.Count; did++)
            {
                GridViewItem gvItem = _listItems[did];
                // The comparison ignores case. The first matching item wins, and -1 means no
                // match.
                if ( String.Compare(gvItem.ItemData, strData, true) == 0 )
                {
                    iRet = did;
                    break;
                }
            }

            return iRet;
        }

        public int FindItemByText( string strField, int iFieldIndex )
        {
            int iRet = -1;

            for (int did = 0; did < _listItems.Count; did++)
            {
                GridViewItem gvItem = _listItems[did];
                // Items whose Fields array is too short, or whose field at that index is not a
                // string, are skipped.
                if ( iFieldIndex < gvItem.Fields.Length )
                {
                    string strFld = gvItem.Fields[iFieldIndex] as string;
                    if ( strFld != null )
                    {
                        if ( String.Compare(strFld, strField, true) == 0 )
                        {
                            iRet = did;
                            break;
                        }
                    }
                }
            }

            return iRet;
        }




        //-------------------------------------------------
        //----------
        //----------       UI logic
        //----------
        //-------------------------------------------------
        //-------------------------------------------------

        protected override void OnResize(EventArgs e)
        {
            // A width change alters the cells per row, so the scroll height is recalculated. The
            // empty-list label is also re-centred vertically.
            SetAutoscrollSize();
            _NoItemLabel.Width = this.Width - 5;
            _NoItemLabel.Top = (this.Height - _NoItemLabel.Height) / 2;
            base.OnResize(e);
        }

        /// <summary>
        /// Default background painting is suppressed. OnPaint passes background drawing to
        /// OnDrawBackground instead.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics graf = e.Graphics;

            OnDrawBackground(graf, e.ClipRectangle);

            int iStartRow;
            int iStartRowCrop;
            int iNumRows;
            int iCellsWide;

            // AutoScrollPosition.Y is zero or negative while scrolled. Example: Y = -130 with a
            // row pitch of 50 gives start row 2 and a crop of 30, so the first drawn row starts 30
            // px above the top.
            iStartRow = Math.Abs(this.AutoScrollPosition.Y) / (_CellSize.Height + _CellSpacing.Height);
            iStartRowCrop = Math.Abs(this.AutoScrollPosition.Y) % (_CellSize.Height + _CellSpacing.Height);

            // Two extra rows cover the partly visible rows at the top and bottom.
            iNumRows = (this.Height / (_CellSize.Height + _CellSpacing.Height)) + 2;
            iCellsWide = this.ClientSize.Width / (_CellSize.Width + _CellSpacing.Width);

            for (int i1y = 0; i1y < iNumRows; i1y++)
            {
                for (int i2x = 0; i2x < iCellsWide; i2x++)
                {
                    int iItemIndex = ((i1y + iStartRow) * iCellsWide) + i2x;

                    // Half the spacing goes on each side, so each cell sits centred in its
                    // pitch-sized slot.
                    Rectangle rectCell = new Rectangle(
                        (i2x * (_CellSize.Width + _CellSpacing.Width)) + (_CellSpacing.Width / 2),
                        (i1y * (_CellSize.Height + _CellSpacing.Height)) - iStartRowCrop + (_CellSpacing.Height / 2),
                        _CellSize.Width,
                        _CellSize.Height);

                    // Clipping to the cell keeps each OnDrawItem call from painting over its
                    // neighbours.
                    graf.Clip = new Region(rectCell);

                    // Only draw it if is in range of the list and the number of cells per row
                    if (iItemIndex < _listItems.Count)
                    {
                        OnDrawItem(graf, rectCell, _listItems[iItemIndex], iItemIndex);
                    }
                }
            }
        }

        virtual public void OnDrawBackground(Graphics graf, Rectangle Bounds)
        {
            // This is really here so that the derived view can trigger the variable per cell.. 
        }

        /// <summary>
        /// The default draws a plain white cell. A derived view overrides this to draw the item's
        /// content.
        /// </summary>
        virtual public void OnDrawItem(Graphics graf, Rectangle Bounds, GridViewItem Item, int iIndex)
        {
            using (Brush brushBack = new SolidBrush(Color.White))
            {
                graf.FillRectangle(brushBack, Bounds);
            }
        }

        /// <summary>
        /// A new press stops any running flick. For the left button it records the start point and
        /// current scroll offset used by the drag maths. For the right button with a replacement
        /// menu, it selects the item under the pointer without raising OnSelectedIndexChanged, then
        /// shows the menu.
        /// </summary>
        protected void HandleMouseDown(MouseEventArgs e)
        {
            _FlickTimer.Enabled = false;
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                _MouseDownPos = new Point(e.X, e.Y);
                _LastMouse = _MouseDownPos;

                _MouseDownScroll = Math.Abs(this.AutoScrollPosition.Y);
                _ScrollNotSelect = false;
            }
            else if (e.Button == System.Windows.Forms.MouseButtons.Right && ContextMenuReplacement != null)
            {
                int iMenuClickIndex = GetClickItem(new Point(e.X, e.Y));
                _SelectedIndex = iMenuClickIndex;
                this.Refresh();
                ContextMenuReplacement.Show(this, new Point(e.X, e.Y));
            }
        }

        protected void HandleMouseMove(MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                // The drag must pass 5 px on either axis before scrolling starts. After that,
                // _ScrollNotSelect keeps every later move of the same drag scrolling.
                if (Math.Abs(_MouseDownPos.Y - e.Y) > 5
                        || Math.Abs(_MouseDownPos.X - e.X) > 5
                        || _ScrollNotSelect == true)
                {
                    // Example: a press at y = 200 with a scroll offset of 100, then a move to y =
                    // 150, gives offset 150, so dragging up scrolls down. The offset is clamped at
                    // 0.
                    int iNewScroll = _MouseDownScroll + (_MouseDownPos.Y - e.Y);
                    if (iNewScroll < 0)
                        iNewScroll = 0;

                    // The setter takes a positive offset, while the getter returns it negated, as
                    // WinForms AutoScrollPosition does.
                    this.AutoScrollPosition = new Point(this.AutoScrollPosition.X, iNewScroll);

                    _ScrollNotSelect = true;
                    _FlickSize = _MouseMovePos.Y - e.Y;
                }

                _MouseMovePos = new Point(e.X, e.Y);
            }
        }

        protected void HandleMouseUp(MouseEventArgs e)
        {
            _LastMouse = new Point(-1,-1);
            // A flick starts only after a real drag, so a plain click leaves the view where it is.
            if (_ScrollNotSelect)
                _FlickTimer.Enabled = true;
        }

        protected virtual void HandleClick()
        {
            // Ignore the clicked selection when we were scrolling
            // will be called from _FlickTimer_Tick
            if (_ScrollNotSelect)
                return;

            if (_LastMouse.X >= 0 && _LastMouse.Y >= 0)
            {
                bool bChanged = false;

                // Get the item that was pressed 
                int iItem = GetClickItem(_LastMouse);
                // The selection-changed callback runs only when the index actually changes. A
                // click on empty space yields -1 and clears the selection.
                if (iItem != _SelectedIndex)
                    bChanged = true;
                _SelectedIndex = iItem;
                this.Refresh();
                if (bChanged)
                    OnSelectedIndexChanged();

                this.Invalidate();
            }
        }

        protected virtual void HandleDoubleClick()
        {
            // Ignore the clicked selection when we were scrolling
            // will be called from _FlickTimer_Tick
            if (_ScrollNotSelect)
                return;

            if (_LastMouse.X >= 0 && _LastMouse.Y >= 0)
            {
                // Get the item that was pressed 
                GetClickItem(_LastMouse);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            HandleClick();
            base.OnClick(e);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            HandleDoubleClick();
            base.OnDoubleClick(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // ReverseMouse swaps the press and release handlers, so the gesture starts on button
            // up.
            if (ReverseMouse == true)
                HandleMouseUp(e);
            else
                HandleMouseDown(e);
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            HandleMouseMove(e);
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (ReverseMouse == true)
                HandleMouseDown(e);
            else
                HandleMouseUp(e);
            base.OnMouseUp(e);
        }

        /// <summary>
        /// Maps a client point to an item index by slot, so clicks in the spacing count toward the
        /// slot they fall in. Example: row pitch 50, column pitch 120, scroll 130 (start row 2,
        /// crop 30), point (130, 40) and 2 cells per row give row (40+30)/50+2 = 3 and column 1, so
        /// index 7. The result is -1 when the column is beyond the row or the index is past the
        /// end.
        /// </summary>
        int GetClickItem(Point ptMouse)
        {
            int iRet = -1;

            int iStartRow;
            int iStartRowCrop;
            int iNumRows;
            int iCellsWide;

            iStartRow = Math.Abs(this.AutoScrollPosition.Y) / (_CellSize.Height + _CellSpacing.Height);
            iStartRowCrop = Math.Abs(this.AutoScrollPosition.Y) % (_CellSize.Height + _CellSpacing.Height);

            iNumRows = this.Height / (_CellSize.Height + _CellSpacing.Height);
            iCellsWide = this.ClientSize.Width / (_CellSize.Width + _CellSpacing.Width);

            // Scale mouse event to the list "size"
            int ix = ptMouse.Y + iStartRowCrop;
            ix /= (_CellSize.Height + _CellSpacing.Height);
            ix += iStartRow;

            int iy = ptMouse.X / (_CellSize.Width + _CellSpacing.Width);

            iRet = ix * iCellsWide;
            iRet += iy;
            if (iy >= iCellsWide || iRet >= _listItems.Count)
                iRet = -1;

            return iRet;
        }

        /// <summary>
        /// Returns the point's position relative to the top-left of the cell under it. Example: x =
        /// 130 with a column pitch of 120 and spacing 20 gives 130 % 120 - 10 = 0. A point in the
        /// spacing gives a negative value or one past the cell size.
        /// </summary>
        protected Point MouseToFirstCell(Point ptMouse)
        {
            int _x = ptMouse.X;

            int _y = ptMouse.Y + Math.Abs(this.AutoScrollPosition.Y);

            _x %= (_CellSize.Width + _CellSpacing.Width);
            _y %= (_CellSize.Height + _CellSpacing.Height);

            _x -= _CellSpacing.Width / 2;
            _y -= _CellSpacing.Height / 2;

            Point ptRet = new Point(_x, _y);
            return ptRet;
        }

        void _FlickTimer_Tick(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new _FlickTimer_Tick_Delegate(_FlickTimer_Tick), new Object[] { sender, e });
                return;
            }

            _FlickTimer.Enabled = false;
            // Each tick scrolls by _FlickSize and then halves it. Example: 40 scrolls 40, 20, 10,
            // 5, 2 and 1 px, then stops at 0. Integer division also brings negative steps to 0.
            this.AutoScrollPosition = new Point(
                this.AutoScrollPosition.X,
                Math.Abs(this.AutoScrollPosition.Y) + _FlickSize);
            _FlickSize /= 2;

            if (Math.Abs(_FlickSize) > 0)
                _FlickTimer.Enabled = true;
        }

        private delegate void _FlickTimer_Tick_Delegate(object sender, EventArgs e);

        virtual public void OnSelectedIndexChanged()
        {
        }


        /// <summary>
        /// The "no items" text is visible exactly when the list is empty.
        /// </summary>
        void CheckNoItemLabel()
        {
            if ( _NoItemLabel != null )
            {
                if ( _listItems.Count > 0 )
                    _NoItemLabel.Visible = false;
                else
                    _NoItemLabel.Visible = true;
            }
        }
    }
}
