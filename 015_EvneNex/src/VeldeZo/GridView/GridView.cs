/*
 * An owner-drawn, scrollable panel that lays out a list of items in fixed-size cells, filling each
 * row left to right and then moving down. Items are selected by click, and the panel can be
 * dragged to scroll, touch style, with a flick that slows down after release. The scrollable
 * height comes from a zero-size label that SetAutoscrollSize moves to the bottom of the last row;
 * adding, inserting or removing items, changing cell size or spacing, and resizing all call it.
 * OnPaint works out which rows the scroll position shows and passes each visible cell to the
 * virtual OnDrawItem. Mouse down records the start point and the scroll offset. A move past five
 * pixels turns into scrolling and blocks selection, mouse up then starts the flick timer, and a
 * click with no scrolling selects the item under the recorded point.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace VeldeZo.GridView
{
    class GridView : System.Windows.Forms.Panel
    {
        #region Private Data Members
        /// <summary>
        /// A zero-size child label. With AutoScroll on, the panel sizes its scroll range from its
        /// child controls, so this label's Top sets the scrollable height.
        /// </summary>
        private System.Windows.Forms.Label _ScrollLabel;
        /// <summary>
        /// Items in display order. A position in this list is the index used by SelectedIndex,
        /// ItemAt, the Find methods and OnDrawItem.
        /// </summary>
        private List<GridViewItem> _listItems = new List<GridViewItem>();
        /// <summary>
        /// -1 means nothing selected, also after a click on no item.
        /// </summary>
        private int _SelectedIndex = -1;
        /// <summary>
        /// Set once a drag passes the five-pixel threshold or ScrollToIndex runs. While it is set,
        /// click and double-click are ignored. Only a left mouse down clears it.
        /// </summary>
        private bool _ScrollNotSelect;
        private Size _CellSize = new Size(10, 10);
        private Size _CellSpacing = new Size(0, 0);
        /// <summary>
        /// The point of the last left mouse down. Mouse up resets it to (-1,-1), and HandleClick
        /// does nothing while it holds that value.
        /// </summary>
        private Point _LastMouse = new Point(-1, -1);
        private Point _MouseDownPos = new Point(-1, -1);
        /// <summary>
        /// The positive scroll offset at mouse down. A drag sets the scroll to this value plus the
        /// vertical distance moved.
        /// </summary>
        private int _MouseDownScroll = -1;
        /// <summary>
        /// The point of the previous left-button move, used to measure the last step of a drag for
        /// the flick.
        /// </summary>
        private Point _MouseMovePos = new Point(-1, -1);
        private Label _NoItemLabel;
        private System.Windows.Forms.Timer _FlickTimer;
        /// <summary>
        /// Pixels added to the scroll on the next flick tick. The tick halves it each time until it
        /// reaches zero.
        /// </summary>
        private int _FlickSize;
        /// <summary>
        /// If set, a right press selects the item under the pointer and shows this menu there.
        /// </summary>
        public ContextMenu ContextMenuReplacement;
        /// <summary>
        /// When true, the handlers for press and release are swapped, so a press runs HandleMouseUp
        /// and a release runs HandleMouseDown.
        /// </summary>
        public bool ReverseMouse;
        /// <summary>
        /// Lets a flick tick raised off the UI thread call itself again through Invoke.
        /// </summary>
        private delegate void _FlickTimer_Tick_Delegate(object sender, EventArgs e);
        #endregion Private Data Members

        #region Public Constructors
        /// <summary>
        /// Builds the sizing label, the empty-list label and a flick timer that ticks every 100 ms
        /// once it is enabled.
        /// </summary>
        public GridView()
        {
            //Set the border thickness
            this.BorderStyle = BorderStyle.None;
            this.AutoScroll = true;
            this.DoubleBuffered = true;
            //Create the label which will control the sizing of the panel
            _ScrollLabel = new Label();
            _ScrollLabel.Text = "X";
            _ScrollLabel.Parent = this;
            _ScrollLabel.Height = 0;
            _ScrollLabel.Width = 0;
            _ScrollLabel.Left = 0;
            _ScrollLabel.Top = 0;
            //Create NoItems Label
            _NoItemLabel = new System.Windows.Forms.Label();
            _NoItemLabel.Text = "No Items to Display";
            _NoItemLabel.Parent = this;
            _NoItemLabel.Height = 30;
            _NoItemLabel.Width = 100;
            _NoItemLabel.Left = 2;
            _NoItemLabel.Top = 0;
            _NoItemLabel.ForeColor = Color.White;
            _NoItemLabel.TextAlign = ContentAlignment.TopCenter;
            _NoItemLabel.Visible = true;
            //add events
            _FlickTimer = new Timer();
            // Stays off until a drag scroll ends in HandleMouseUp.
            _FlickTimer.Enabled = false;
            _FlickTimer.Interval = 100;
            _FlickTimer.Tick += new EventHandler(_FlickTimer_Tick);
        }
        /// <summary>
        /// Setting this always repaints and calls OnSelectedIndexChanged, even if the value is the
        /// same or out of range. A click, by contrast, raises the change only when the index
        /// differs.
        /// </summary>
        public int SelectedIndex
        {
            get { return _SelectedIndex; }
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
        /// <summary>
        /// Declared with new, so it hides the base member rather than overriding it. Only callers
        /// holding a GridView reference see the constant true.
        /// </summary>
        public new bool CanFocus
        {
            get { return true; }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Moves the sizing label so the scrollable height matches the item rows. A partial last
        /// row counts as a full row, e.g. 5 items in 2 columns gives 3 rows.
        /// </summary>
        private void SetAutoscrollSize()
        {
            int columns = 1;
            int rows = 1;
            // Skips the division when cell width plus spacing is zero, which leaves one column.
            if (_CellSize.Width + _CellSpacing.Width > 0)
                columns = this.ClientSize.Width / (_CellSize.Width + _CellSpacing.Width);
            // When the panel is narrower than one cell, columns becomes 1 but rows is left at 1,
            // so only one row of height is reserved.
            if (columns == 0)
                columns = 1;
            else
                rows = (_listItems.Count + columns - 1) / columns;
            // Example: cells 100x34, no spacing, client width 200 gives 2 columns. Five items give
            // (5+1)/2 = 3 rows, so the label moves to Top 102.
            _ScrollLabel.Top = rows * (_CellSize.Height + _CellSpacing.Height);
        }
        #endregion Private Methods

        #region Public Methods
        /// <summary>
        /// Updates only the scroll height. A repaint happens only when something else triggers one.
        /// </summary>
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
        public void AddItem(GridViewItem gvi)
        {
            _listItems.Add(gvi);
            CheckNoItemLabel();
            SetAutoscrollSize();
        }
        /// <summary>
        /// _SelectedIndex is not shifted, so after an insert or removal the same number may point
        /// at a different item or past the end.
        /// </summary>
        public void InsertItem(int iIndex, GridViewItem gvi)
        {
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
            // Assigned directly rather than through SelectedIndex, so no repaint and no
            // OnSelectedIndexChanged call follow.
            _SelectedIndex = -1;	//this needs to be last!!!
        }
        public int GetCount()
        {
            return _listItems.Count;
        }
        /// <summary>
        /// Returns null for any index outside the list, including -1.
        /// </summary>
        public GridViewItem ItemAt(int iIndex)
        {
            GridViewItem gvi = null;
            if (iIndex >= 0 && iIndex < _listItems.Count)
                gvi = _listItems[iIndex];
            return gvi;
        }
        /// <summary>
        /// Compares with ignoreCase true and returns the first match, or -1 if none matches.
        /// </summary>
        public int FindItemByData(string strData)
        {
            int idx = -1;
            for (int i = 0; i < _listItems.Count; i++)
            {
                if (string.Compare(_listItems[i].ItemData, strData, true) == 0)
                {
                    idx = i;
                    break;
                }
            }
            return idx;
        }
        /// <summary>
        /// Only compares fields that are strings; items with too few fields are skipped. Returns
        /// the first case-insensitive match or -1.
        /// </summary>
        public int FindItemByText(string strField, int iFieldIndex)
        {
            int idx = -1;
            for (int i = 0; i < _listItems.Count; i++)
            {
                GridViewItem gvi = _listItems[i];
                if (iFieldIndex < gvi.Fields.Length)
                {
                    string strItem = gvi.Fields[iFieldIndex] as string;
                    if (strItem != null)
                    {
                        if (string.Compare(strItem, strField, true) == 0)
                        {
                            idx = i;
                            break;
                        }
                    }
                }
            }
            return idx;
        }
        #endregion Public Methods

        #region Overrides
        protected override void OnResize(EventArgs e)
        {
            SetAutoscrollSize();
            //recentre the no items label
            _NoItemLabel.Width = this.Width - 5;
            // Centres the label vertically. For example, a panel height of 200 and a label height
            // of 30 gives Top 85.
            _NoItemLabel.Top = (this.Height - _NoItemLabel.Height) / 2;
            base.OnResize(e);
        }
        /// <summary>
        /// Left empty so the default background erase is skipped. All drawing happens in OnPaint,
        /// starting with OnDrawBackground.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            //NOP
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics graf = e.Graphics;
            OnDrawBackground(graf, e.ClipRectangle);

            // Stops the divisions below from dividing by zero by storing a spacing height of 1.
            // This changes the spacing used by every later layout.
            if ((_CellSize.Height + _CellSpacing.Height) == 0)
                _CellSpacing.Height = 1;
            // Example: scroll Y -150 and row height 34 give FirstRow 4 and FirstRowOffset 14, so
            // drawn row r starts at r*34-14 and the top row is partly hidden.
            int FirstRow = System.Math.Abs(this.AutoScrollPosition.Y) / (_CellSize.Height + _CellSpacing.Height);
            int FirstRowOffset = System.Math.Abs(this.AutoScrollPosition.Y) % (_CellSize.Height + _CellSpacing.Height);
            // The 2 extra rows cover the partly visible rows at the top and bottom.
            int RowsShown = this.Height / (_CellSize.Height + _CellSpacing.Height) + 2;
            int Cols = this.ClientSize.Width / (_CellSize.Width + _CellSpacing.Width);
            for (int r = 0; r < RowsShown; r++)
            {
                for (int c = 0; c < Cols; c++)
                {
                    // Index in row-major order: row times column count plus column.
                    int idx = (r + FirstRow) * Cols + c;
                    // Half the spacing is added on each axis, so a spacing of 4 insets each cell
                    // by 2 pixels.
                    Rectangle OutsideRect = new Rectangle(
                        c * (_CellSize.Width + _CellSpacing.Width) + _CellSpacing.Width / 2,
                        r * (_CellSize.Height + _CellSpacing.Height) - FirstRowOffset + _CellSpacing.Height / 2,
                        _CellSize.Width,
                        _CellSize.Height);
                    // Clips to the cell so OnDrawItem cannot paint into a neighbouring cell. Cells
                    // beyond the last item are left undrawn.
                    graf.Clip = new Region(OutsideRect);
                    if (idx < _listItems.Count)
                        OnDrawItem(graf, OutsideRect, _listItems[idx], idx);
                }
            }
        }
        /// <summary>
        /// A hook for subclasses; it gets the clip rectangle of the paint. It does nothing by
        /// default, and because OnPaintBackground is empty, nothing else clears the background.
        /// </summary>
        public virtual void OnDrawBackground(Graphics graf, Rectangle Bounds)
        {
        }
        /// <summary>
        /// Default cell drawing is a plain white rectangle. Subclasses replace this to draw their
        /// content.
        /// </summary>
        public virtual void OnDrawItem(Graphics graf, Rectangle Bounds, GridViewItem Item, int iIndex)
        {
            using (Brush br = new SolidBrush(Color.White))
            {
                graf.FillRectangle(br, Bounds);
            }
        }
        /// <summary>
        /// Disabling the timer first makes any new press stop a running flick.
        /// </summary>
        protected void HandleMouseDown(MouseEventArgs e)
        {
            _FlickTimer.Enabled = false;
            if (e.Button == MouseButtons.Left)
            {
                //store this info so scroll works
                _MouseDownPos = new Point(e.X, e.Y);
                _LastMouse = _MouseDownPos; //required for stationary mouse
                // Stored as a positive value because AutoScrollPosition reads back negative but is
                // assigned with positive offsets.
                _MouseDownScroll = System.Math.Abs(this.AutoScrollPosition.Y);	//always a negative number
                // Re-enables selection for this new press.
                _ScrollNotSelect = false;
            }
            else if (e.Button == MouseButtons.Right)
            {
                if (ContextMenuReplacement != null)
                {
                    int iIdx = GetClickItem(new Point(e.X, e.Y));
                    // Assigned directly, so the context menu path does not raise
                    // OnSelectedIndexChanged. Clicking on no item gives -1.
                    _SelectedIndex = iIdx;
                    this.Refresh();
                    ContextMenuReplacement.Show(this, new Point(e.X, e.Y));
                }
            }
        }
        protected void HandleMouseMove(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Once the pointer has moved more than 5 pixels on either axis, _ScrollNotSelect
                // keeps scrolling going even if it comes back inside that range.
                if (System.Math.Abs(_MouseDownPos.Y - e.Y) > 5 || System.Math.Abs(_MouseDownPos.X - e.X) > 5 || _ScrollNotSelect)
                {
                    // Example: press at Y 200 with scroll 100, now at Y 150, gives 150. Dragging
                    // up scrolls the content down.
                    int NewScroll = _MouseDownScroll + (_MouseDownPos.Y - e.Y);
                    if (NewScroll < 0)
                        NewScroll = 0;
                    //set the scroll
                    this.AutoScrollPosition = new Point(this.AutoScrollPosition.X, NewScroll);
                    //stop selection
                    _ScrollNotSelect = true;
                    //save current flick value
                    _FlickSize = (_MouseMovePos.Y - e.Y);
                }
                // Updated on every left-button move, including moves below the threshold.
                _MouseMovePos = new Point(e.X, e.Y);	//for calculating velocity 
            }
        }
        protected void HandleMouseUp(MouseEventArgs e)
        {
            //clean everything up
            _LastMouse = new Point(-1, -1);	//clear last mouse down event
            // A flick runs only if this gesture scrolled. A plain tap leaves the timer off.
            if (_ScrollNotSelect)
                _FlickTimer.Enabled = true;
        }
        /// <summary>
        /// Acts only while _LastMouse still holds the press point, so it depends on the click
        /// arriving before HandleMouseUp clears it.
        /// </summary>
        protected virtual void HandleClick()
        {
            if (_ScrollNotSelect)
                return;	//user was scrolling
            if (_LastMouse.X >= 0 && _LastMouse.Y >= 0)
            {
                bool bFireEvent = false;	//so that stored index is updated before event is fired
                int iIdx = GetClickItem(_LastMouse);
                // The event fires only on a real change, and only after the field is updated and
                // the panel repainted.
                if (iIdx != _SelectedIndex)
                    bFireEvent = true;
                _SelectedIndex = iIdx;
                this.Refresh();
                if (bFireEvent)
                    OnSelectedIndexChanged();
                this.Invalidate();
            }
        }
        /// <summary>
        /// Applies the same scroll and point guards as HandleClick. It is virtual so subclasses can
        /// supply their own handling.
        /// </summary>
        protected virtual void HandleDoubleClick()
        {
            if (_ScrollNotSelect)
                return;	//user was scrolling
            if (_LastMouse.X >= 0 && _LastMouse.Y >= 0)
            {
                int iIdx = GetClickItem(_LastMouse);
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
            // Each override runs the handler before passing the event to the base class.
            if (ReverseMouse)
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
            if (ReverseMouse)
                HandleMouseDown(e);
            else
                HandleMouseUp(e);
            base.OnMouseUp(e);
        }
        /// <summary>
        /// Converts a client point to a list index using the scroll offset; a point on no item
        /// gives -1.
        /// </summary>
        private int GetClickItem(Point ptMouse)
        {
            //normalize to the ScrollPosition
            int FirstRow = System.Math.Abs(this.AutoScrollPosition.Y) / (_CellSize.Height + _CellSpacing.Height);
            int FirstRowOffset = System.Math.Abs(this.AutoScrollPosition.Y) % (_CellSize.Height + _CellSpacing.Height);
            int RowsShown = this.Height / (_CellSize.Height + _CellSpacing.Height);
            int Cols = this.ClientSize.Width / (_CellSize.Width + _CellSpacing.Width);
            // Example: scroll Y -150, row height 34, mouse Y 30 gives FirstRow 4, offset 14, and
            // Row = 44/34 + 4 = 5.
            int Row = (ptMouse.Y + FirstRowOffset) / (_CellSize.Height + _CellSpacing.Height) + FirstRow;
            // A point in the spacing counts as part of the cell to its left, since each column
            // spans cell width plus spacing.
            int Col = ptMouse.X / (_CellSize.Width + _CellSpacing.Width);
            // A point to the right of the last full column, or past the last item, gives -1.
            if (Col >= Cols || Row * Cols + Col >= _listItems.Count)
                return -1;
            return Row * Cols + Col;
        }
        /// <summary>
        /// Returns the point's position inside its own cell, measured from the cell's inset
        /// top-left corner. Example: cells 100x34, spacing 4x4, no scroll, point (150,60) gives
        /// (150%104-2, 60%38-2) = (44,20).
        /// </summary>
        protected Point MouseToFirstCell(Point ptMouse)
        {
            int x = ptMouse.X;
            int y = ptMouse.Y + System.Math.Abs(this.AutoScrollPosition.Y);
            x %= _CellSize.Width + _CellSpacing.Width;
            y %= _CellSize.Height + _CellSpacing.Height;
            x -= _CellSpacing.Width / 2;
            y -= _CellSpacing.Height / 2;
            return new Point(x, y);
        }
        private void _FlickTimer_Tick(object sender, EventArgs e)
        {
            // Runs the tick again on the control's thread before it touches AutoScrollPosition.
            if (this.InvokeRequired)
            {
                this.Invoke(new _FlickTimer_Tick_Delegate(_FlickTimer_Tick), new object[] { sender, e });
                return;
            }
            // Turned off first and re-enabled only while there is still movement, so the flick
            // stops by itself.
            _FlickTimer.Enabled = false;
            this.AutoScrollPosition = new Point(this.AutoScrollPosition.X, System.Math.Abs(this.AutoScrollPosition.Y) + _FlickSize);
            // Integer halving. A flick of 40 moves 40, 20, 10, 5, 2, 1 (78 pixels over six ticks)
            // and then stops. Negative values truncate toward zero the same way.
            _FlickSize /= 2;
            if (System.Math.Abs(_FlickSize) > 0)
                _FlickTimer.Enabled = true;
        }
        /// <summary>
        /// A hook called from the SelectedIndex setter and from HandleClick when the index changes.
        /// It does nothing by default.
        /// </summary>
        public virtual void OnSelectedIndexChanged()
        {
        }
        #endregion Overrides

        /// <summary>
        /// Shows the "no items" label only when the list is empty.
        /// </summary>
        private void CheckNoItemLabel()
        {
            if (_NoItemLabel != null)
            {
                if (_listItems.Count > 0)
                    _NoItemLabel.Visible = false;
                else
                    _NoItemLabel.Visible = true;
            }
        }

        /// <summary>
        /// Scrolls so one row shows above the target. Setting _ScrollNotSelect makes the next
        /// click be ignored until a mouse down resets it.
        /// </summary>
        public void ScrollToIndex(int iIndex)
        {
            int Cols = 1;
            if (_CellSize.Width + _CellSpacing.Width > 0)
                Cols = this.ClientSize.Width / (_CellSize.Width + _CellSpacing.Width);
            if (Cols == 0)
                Cols = 1;
            // Example: 2 columns and index 7 becomes 5, so row 2 is scrolled to the top and the
            // target sits in the next row. Indexes in the first row stay at row 0.
            if (iIndex >= Cols)
                iIndex -= Cols;
            int CellHeight = _CellSize.Height + _CellSpacing.Height;
            int YOffset = (iIndex / Cols) * CellHeight;
            // Assigned as a positive offset, the same convention used by drag scrolling.
            this.AutoScrollPosition = new Point(this.AutoScrollPosition.X, YOffset);
            _ScrollNotSelect = true;
        }
    }
}
