/*
 * Displays items as a scrolling grid of equal cells on a panel, and lets the user pick one by
 * tapping, scroll by dragging, and flick so the scroll coasts after release. Every item change
 * recomputes the scroll height by moving a hidden label. Painting and hit testing both derive the
 * first visible row and its pixel offset from AutoScrollPosition the same way, so they stay in
 * step. Mouse down records the press, a move beyond five pixels turns it into a scroll, and mouse
 * up starts a halving timer when a drag took place. Subclasses draw through OnDrawBackground and
 * OnDrawItem and react through OnSelectedIndexChanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace LandaTro.GridView
{
    class GridView : Panel
    {
        /// <summary>
        /// Result code from SHRecognizeGesture for a context menu gesture; OnMouseDown compares
        /// against it.
        /// </summary>
        protected const uint GN_CONTEXTMENU = 1000;
        /// <summary>
        /// Flag asking SHRecognizeGesture to return its result instead of notifying the window.
        /// </summary>
        protected const uint SHRG_RETURNCMD = 0x00000001;

        [DllImport("coredll", EntryPoint = "GetCapture")]
        static extern IntPtr GetCapture();

        [DllImport("aygshell", EntryPoint = "SHRecognizeGesture")]
        static extern uint SHRecognizeGesture(SHRGINFO shrgInfo);

        /// <summary>
        /// Field order and sequential layout must match the native structure passed to
        /// SHRecognizeGesture; cbSize is filled with its marshalled size before the call.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        protected class SHRGINFO
        {
            public UInt32 cbSize;
            public IntPtr hwndClient;
            public int x;
            public int y;
            public UInt32 dwFlags;
        }

        List<GridViewItem> _listItems = new List<GridViewItem>();
        Size _CellSize = new Size(10, 10);
        Size _CellSpacing = new Size(0, 0);
        /// <summary>
        /// Press position read by HandleClick; (-1, -1) means no press is pending.
        /// </summary>
        Point _LastMouse = new Point(-1, -1);

        Point _MouseDownPos = new Point(-1, -1);
        /// <summary>
        /// Absolute scroll offset at press time, or -1 when no left press is active, which stops
        /// HandleMouseMove from scrolling.
        /// </summary>
        int _MouseDownScroll = -1;

        /// <summary>
        /// Position of the previous move, used to measure the last move's vertical step for the
        /// flick.
        /// </summary>
        Point _MouseMovePos = new Point(-1, -1);

        Label _ScrollLabel;
        Label _NoItemLabel;

        /// <summary>
        /// Set once a press became a drag or ScrollToIndex scrolled; while set, clicks and double
        /// clicks select nothing, until HandleMouseDown clears it on the next left press.
        /// </summary>
        bool _ScrollNotSelect;

        Timer _FlickTimer;
        /// <summary>
        /// Pixels scrolled per flick tick, positive for scrolling down; halved on each tick.
        /// </summary>
        int _FlickSize;

        int _SelectedIndex = -1;
        /// <summary>
        /// When set, mouse down runs the release logic and mouse up runs the press logic.
        /// </summary>
        protected bool ReverseMouseUpAndDown;
        public ContextMenu ContextMenuReplacement;
        public int SelectedIndex
        {
            get { return _SelectedIndex; }
            // Stores any value without a range check and always refreshes and raises
            // OnSelectedIndexChanged, even when the value is unchanged.
            set
            {
                _SelectedIndex = value;
                Refresh();
                OnSelectedIndexChanged();
            }
        }
        public string NoItemText
        {
            get { return _NoItemLabel.Text; }
            set { _NoItemLabel.Text = value; }
        }

        public GridView()
        {
            // AutoScroll sizes the scroll range from child controls, which is why the zero-size
            // _ScrollLabel is moved down to set the content height.
            AutoScroll = true;

            // Invisible zero-size marker whose Top marks the bottom of the content;
            // SetAutoscrollSize positions it.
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


            // Drives the flick coast-down; HandleMouseUp starts it and any new press stops it.
            _FlickTimer = new Timer();
            _FlickTimer.Enabled = false;
            _FlickTimer.Interval = 100;
            _FlickTimer.Tick += new EventHandler(_FlickTimer_Tick);
        }

        void SetAutoscrollSize()
        {
            // Uses at least one column, so that narrow panels still lay out. The rows are Count ÷
            // columns rounded up, so a partly filled last row adds a row of scroll height. For
            // example, 7 items in 3 columns give a scroll height of 3 rows.
            int columns = this.ClientSize.Width / (_CellSize.Width + _CellSpacing.Width);
            if (columns < 1)
                columns = 1;
            int Rows = 0;
            if (columns > 0)
            {
                Rows = (_listItems.Count + columns - 1) / columns;
            }
            _ScrollLabel.Top = Rows * (_CellSize.Height + _CellSpacing.Height);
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
        public void AddItem(GridViewItem gvi)
        {
            _listItems.Add(gvi);
            CheckNoItemLabel();
            SetAutoscrollSize();
        }
        public void InsertItem(int iIndex, GridViewItem gvi)
        {
            _listItems.Insert(iIndex, gvi);
            CheckNoItemLabel();
            SetAutoscrollSize();
        }
        /// <summary>
        /// The selection is left as it is, so _SelectedIndex keeps its number after later items
        /// shift.
        /// </summary>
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
            // Cleared directly, so OnSelectedIndexChanged is not raised here.
            _SelectedIndex = -1;
        }
        public int GetCount()
        {
            return _listItems.Count;
        }

        /// <summary>
        /// Returns null for any index outside the list instead of throwing.
        /// </summary>
        public GridViewItem ItemAt(int iIndex)
        {
            GridViewItem Item = null;
            if (iIndex >= 0 && iIndex < _listItems.Count)
            {
                Item = _listItems[iIndex] as GridViewItem;
            }
            return Item;
        }
        /// <summary>
        /// Case-insensitive match on ItemData; returns the first matching index or -1.
        /// </summary>
        public int FindItemByData(string strData)
        {
            int iIndex = -1;
            for (int i = 0; i < _listItems.Count; i++)
            {
                GridViewItem item = _listItems[i];
                if (string.Compare(item.ItemData, strData, true) == 0)
                {
                    iIndex = i;
                    break;
                }
            }
            return iIndex;
        }
        public int FindItemByText(string strField, int iFieldIndex)
        {
            int iIndex = -1;
            for (int i = 0; i < _listItems.Count; i++)
            {
                GridViewItem item = _listItems[i];
                // Items with fewer fields than iFieldIndex + 1 are skipped rather than indexed;
                // the comparison ignores case.
                if (iFieldIndex < item.Fields.Length
                    && string.Compare(NorsaTec.GlobalHelpers.SafeString(item.Fields[iFieldIndex]), strField, true) == 0)
                {
                    iIndex = i;
                    break;
                }
            }
            return iIndex;
        }


        /// <summary>
        /// The column count depends on width, so the scroll height is recomputed; the empty-list
        /// label is kept centred vertically.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            SetAutoscrollSize();
            _NoItemLabel.Width = this.Width - 5;
            _NoItemLabel.Top = (this.Height - _NoItemLabel.Height) / 2;
            base.OnResize(e);
        }

        /// <summary>
        /// Left empty so the background is not erased before OnPaint copies its full bitmap over
        /// the control.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Bitmap bBitmap;

            Size sizeControl = this.ClientSize;
            // Everything is drawn into an off-screen bitmap first and copied to the screen in one
            // step at the end.
            bBitmap = new Bitmap(sizeControl.Width, this.Height, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
            try
            {
                using (Graphics grafBitmap = Graphics.FromImage(bBitmap))
                {
                    OnDrawBackground(grafBitmap, e.ClipRectangle);

                    int Rows;
                    Point ptScroll = this.AutoScrollPosition;
                    // Rows is the first row at least partly visible, and RowOffset is how many of
                    // its pixels are scrolled off the top. With a 40-pixel row pitch and
                    // AutoScrollPosition.Y of -100, Rows is 2 and RowOffset is 20, so row i is
                    // drawn at i × 40 − 20.
                    Rows = Math.Abs(ptScroll.Y) / (_CellSize.Height + _CellSpacing.Height);
                    int RowOffset = Math.Abs(this.AutoScrollPosition.Y) % (_CellSize.Height + _CellSpacing.Height);
                    // Two extra rows cover the partly visible rows at the top and bottom.
                    int LongestColLength = this.Height / (_CellSize.Height + _CellSpacing.Height) + 2;
                    int ColCount = this.ClientSize.Width / (_CellSize.Width + _CellSpacing.Width);
                    if (ColCount < 1)
                        ColCount = 1;
                    for (int i = 0; i < LongestColLength; i++)
                    {
                        for (int j = 0; j < ColCount; j++)
                        {
                            // Item shown in cell (i, j): with 3 columns and Rows 2, the top-left
                            // visible cell shows item 6.
                            int CurItem = (i + Rows) * ColCount + j;
                            Rectangle rectItem = new Rectangle(j * (_CellSize.Width + _CellSpacing.Width) + _CellSpacing.Width / 2,
                                i * (_CellSize.Height + _CellSpacing.Height) - RowOffset + _CellSpacing.Height / 2,
                                _CellSize.Width, _CellSize.Height);
                            // Clipping to the cell keeps OnDrawItem from painting into
                            // neighbouring cells; cells past the last item keep the background.
                            grafBitmap.Clip = new Region(rectItem);
                            if (CurItem < _listItems.Count)
                            {
                                OnDrawItem(grafBitmap, rectItem, _listItems[CurItem], CurItem);
                            }
                        }
                    }
                    e.Graphics.DrawImage(bBitmap, 0, 0);
                }
            }
            finally
            {
                bBitmap.Dispose();
            }
        }

        /// <summary>
        /// Hook for painting behind the cells; the base draws nothing.
        /// </summary>
        public virtual void OnDrawBackground(Graphics graf, Rectangle Bounds)
        {
        }
        /// <summary>
        /// Default cell drawing fills the cell white; subclasses override it to draw the item.
        /// </summary>
        public virtual void OnDrawItem(Graphics graf, Rectangle Bounds, GridViewItem Item, int iIndex)
        {
            using (Brush brush = new SolidBrush(Color.White))
            {
                graf.FillRectangle(brush, Bounds);
            }
        }

        protected void HandleMouseDown(MouseEventArgs e)
        {
            try
            {
                // A new press stops any flick still coasting.
                _FlickTimer.Enabled = false;

                if (e.Button == MouseButtons.Left)
                {
                    _MouseDownPos = new Point(e.X, e.Y);
                    _LastMouse = _MouseDownPos;

                    // AutoScrollPosition reads back as negative offsets, so the absolute value is
                    // stored as the scroll offset in pixels.
                    _MouseDownScroll = Math.Abs(this.AutoScrollPosition.Y);
                    _ScrollNotSelect = false;
                }
            }
            catch
            { }
        }
        protected void HandleMouseMove(MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Left)
                {
                    // Movement beyond 5 pixels in either direction, or a drag already under way,
                    // turns the press into scrolling.
                    if (Math.Abs(_MouseDownPos.Y - e.Y) > 5
                        || Math.Abs(_MouseDownPos.X - e.X) > 5
                        || _ScrollNotSelect == true)
                    {
                        if (_MouseDownScroll >= 0)
                        {
                            // The new offset follows the finger: from a press at scroll 100,
                            // dragging up 30 pixels gives 130. Values below zero are clamped,
                            // because AutoScrollPosition is set with positive values.
                            int newScroll = _MouseDownScroll + (_MouseDownPos.Y - e.Y);
                            if (newScroll < 0)
                                newScroll = 0;
                            this.AutoScrollPosition = new Point(this.AutoScrollPosition.X, newScroll);
                            _ScrollNotSelect = true;

                            // Only the last move's step is kept, so the flick speed reflects the
                            // final motion before release.
                            _FlickSize = _MouseMovePos.Y - e.Y;
                        }
                    }
                    _MouseMovePos = new Point(e.X, e.Y);
                }
            }
            catch
            { }
        }
        protected void HandleMouseUp(MouseEventArgs e)
        {
            _LastMouse = new Point(-1, -1);
            _MouseDownScroll = -1;

            // Only a drag starts the flick, so a plain tap does not scroll.
            if (_ScrollNotSelect == true)
            {
                _FlickTimer.Enabled = true;
            }
        }
        /// <summary>
        /// Depends on Click arriving while _LastMouse still holds the press position, because
        /// HandleMouseUp resets it to (-1, -1).
        /// </summary>
        protected virtual void HandleClick()
        {
            if (_ScrollNotSelect == true)
            { return; }

            if (_LastMouse.X >= 0 && _LastMouse.Y >= 0)
            {
                int iIndex = GetClickItem(_LastMouse);
                // A tap below the last item sets -1, nothing selected.
                _SelectedIndex = iIndex;
                Refresh();
                OnSelectedIndexChanged();
            }
        }
        protected virtual void HandleDoubleClick()
        {
            if (_ScrollNotSelect == true)
            { return; }

            if (_LastMouse.X >= 0 && _LastMouse.Y >= 0)
            {
                int iIndex = GetClickItem(_LastMouse);
            }
        }

        protected override void OnClick(EventArgs e)
        {
            HandleClick();

            base.OnClick(e);

            this.Invalidate();
        }
        protected override void OnDoubleClick(EventArgs e)
        {
            HandleDoubleClick();

            base.OnDoubleClick(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Gesture recognition is only attempted when a replacement menu is set.
            if (ContextMenuReplacement != null)
            {
                // Capturing briefly lets GetCapture return this control's native window handle for
                // the gesture call.
                Capture = true;
                IntPtr hwndClient = GetCapture();
                Capture = false;

                SHRGINFO shrgi = new SHRGINFO();
                shrgi.cbSize = (UInt32)Marshal.SizeOf(shrgi);
                shrgi.hwndClient = hwndClient;
                shrgi.x = e.X;
                shrgi.y = e.Y;
                shrgi.dwFlags = SHRG_RETURNCMD;
                uint res = SHRecognizeGesture(shrgi);

                // On a recognized context menu gesture, the item under the press becomes selected
                // without raising OnSelectedIndexChanged, and the menu opens at that point.
                if (res == GN_CONTEXTMENU)
                {
                    int iIndex = GetClickItem(new Point(e.X, e.Y));
                    _SelectedIndex = iIndex;
                    Refresh();
                    ContextMenuReplacement.Show(this, new Point(e.X, e.Y));
                }
            }

            Invalidate();

            // Press handling runs after any gesture check too, with ReverseMouseUpAndDown swapping
            // in the release logic.
            if (ReverseMouseUpAndDown)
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
            if (ReverseMouseUpAndDown)
                HandleMouseDown(e);
            else
                HandleMouseUp(e);

            base.OnMouseUp(e);
        }

        private int GetClickItem(Point ptMouse)
        {
            int CurItem = -1;
            // Any exception, such as a zero cell pitch, leaves the result at -1.
            try
            {
                int Rows;
                int Cols;
                Point ptScroll = this.AutoScrollPosition;
                Rows = Math.Abs(ptScroll.Y) / (_CellSize.Height + _CellSpacing.Height);
                int RowOffset = Math.Abs(this.AutoScrollPosition.Y) % (_CellSize.Height + _CellSpacing.Height);
                int ColCount = this.ClientSize.Width / (_CellSize.Width + _CellSpacing.Width);
                if (ColCount < 1)
                    ColCount = 1;
                // Rows are converted back to item indices using the same scroll offset as
                // painting. A tap to the right of the last column or past the last item gives -1.
                Rows = (ptMouse.Y + RowOffset) / (_CellSize.Height + _CellSpacing.Height) + Rows;
                Cols = ptMouse.X / (_CellSize.Width + _CellSpacing.Width);
                // Example: 50 × 40 cells in a 160-pixel panel give 3 columns; with scroll Y −100,
                // a tap at (110, 30) lands in row (30 + 20) / 40 + 2 = 3 and column 2, which is
                // item 11.
                CurItem = Rows * ColCount + Cols;
                if (Cols >= ColCount || CurItem >= _listItems.Count)
                    CurItem = -1;
            }
            catch { }

            return CurItem;
        }
        /// <summary>
        /// Converts a point to its position inside the cell under it, measured from the cell's
        /// drawn corner after half the spacing. With a 60-pixel column pitch and 10-pixel spacing,
        /// x 130 becomes 130 % 60 − 5 = 5; y first adds the scroll offset.
        /// </summary>
        protected Point MouseToFirstCell(Point ptMouse)
        {
            int x = ptMouse.X;
            int y = ptMouse.Y;

            try
            {
                y += Math.Abs(this.AutoScrollPosition.Y);
                x %= _CellSize.Width + _CellSpacing.Width;
                y %= _CellSize.Height + _CellSpacing.Height;
                x -= _CellSpacing.Width / 2;
                y -= _CellSpacing.Height / 2;
            }
            catch
            { }

            Point ptResult = new Point(x, y);
            return ptResult;
        }

        delegate void _FlickTimer_Tick_Delegate(object sender, EventArgs e);
        /// <summary>
        /// Each tick scrolls by _FlickSize and halves it, stopping at zero: a flick of 20 scrolls
        /// 20, 10, 5, 2 and 1, which is 38 pixels over five ticks. Integer division also brings
        /// negative steps to zero.
        /// </summary>
        void _FlickTimer_Tick(object sender, EventArgs e)
        {
            // Calls from another thread are re-run on the control's thread before the timer and
            // scroll position are touched.
            if (this.InvokeRequired)
            {
                this.Invoke((_FlickTimer_Tick_Delegate)_FlickTimer_Tick, new object[] { sender, e });
                return;
            }

            _FlickTimer.Enabled = false;

            // A tick after disposal does nothing and leaves the timer stopped.
            if (this.IsDisposed == false)
            {

                this.AutoScrollPosition = new Point(this.AutoScrollPosition.X,
                    Math.Abs(this.AutoScrollPosition.Y) + _FlickSize);


                _FlickSize = _FlickSize / 2;

                if (Math.Abs(_FlickSize) > 0)
                    _FlickTimer.Enabled = true;
            }
        }
        public virtual void OnSelectedIndexChanged()
        {

        }

        /// <summary>
        /// Shows the empty-list text only when there are no items.
        /// </summary>
        void CheckNoItemLabel()
        {
            if (_NoItemLabel != null)
            {
                if (_listItems.Count > 0)
                {
                    _NoItemLabel.Visible = false;
                }
                else
                {
                    _NoItemLabel.Visible = true;
                }
            }
        }

        /// <summary>
        /// Steps the index back one and scrolls to one row pitch per index: index 5 with a 40-pixel
        /// pitch gives 160. Marks the state as scrolling, as a drag does.
        /// </summary>
        public void ScrollToIndex(int iIndex)
        {
            if (iIndex > 0)
                iIndex--;
            int iHeightPerItem = _CellSize.Height + _CellSpacing.Height;
            int iNewPosition = iIndex * iHeightPerItem;
            this.AutoScrollPosition = new Point(this.AutoScrollPosition.X, iNewPosition);
            _ScrollNotSelect = true;
        }
    }
}
