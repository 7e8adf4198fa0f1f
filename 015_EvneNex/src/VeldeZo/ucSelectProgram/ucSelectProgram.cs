/*
 * A single-column list of programs built on GridView. Each cell is as wide as the client area and
 * ListItemHeight tall. Each GridViewItem is keyed by file path and carries a ProgramListItem in
 * Tag, which OnDrawItem paints as an icon, a bold name and a smaller description. Three loaders
 * fill it, each clearing the grid first: from the *.itb? files in a folder, from those same files
 * narrowed to ones where CountCollectedDataForSend is above zero, or from a list of received
 * program entries. When the selection changes to a row, OnItemSelected is raised with that row's
 * program name and file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using VeldeZo.GridView;
using EvneNex;
using System.IO;
using System.Reflection;
using EvneNex.CollectedData;

namespace VeldeZo.ucSelectProgram
{
    class ucSelectProgram : GridView.GridView
    {
        public delegate void ItemSelected(object sender, SelectProgramEventArgs e);
        /// <summary>
        /// Raised through FireItemSelected only when a handler is attached and the file name is not
        /// null.
        /// </summary>
        public event ItemSelected OnItemSelected;

        public ucSelectProgram()
        {
            // Matches the row background, so space below the last row looks the same as the rows.
            this.BackColor = ProgramListItem.BackgroundColor;
        }
        /// <summary>
        /// Reads the DPI from the parent. Above 150 it sets the shared row height to 68, and it
        /// never sets it back. OnResize then applies the height as the cell size. With no parent
        /// the exception is swallowed, and both the height and the layout stay as they were.
        /// </summary>
        private void DetermineItemHeight()
        {
            try
            {
                using (Graphics graphics = this.Parent.CreateGraphics())
                {
                    float dpiX = graphics.DpiX;
                    if (dpiX > 150)
                    {
                        // scale the size of the row
                        ProgramListItem.ListItemHeight = 68;
                    }
                }
                OnResize(new EventArgs());
            }
            catch
            {
                ;
            }
        }
        protected override void OnResize(EventArgs e)
        {
            // Example: client width 240 and a 1-pixel border give cells 238 wide, so 240/238
            // yields one column.
            ProgramListItem.ListItemWidth = this.ClientSize.Width - 2 * SystemInformation.BorderSize.Width;
            SetCellSize(new Size(ProgramListItem.ListItemWidth, ProgramListItem.ListItemHeight));
            SetCellSpacing(new Size(0, 0));
            base.OnResize(e);
        }

        public override void OnDrawItem(Graphics graf, Rectangle rectItem, GridViewItem Item, int ItemIndex)
        {

            if (ItemIndex < this.GetCount())
            {
                ProgramListItem PLV = Item.Tag as ProgramListItem;
                if (PLV != null)
                {
                    Color TextColor = ProgramListItem.TextColor;
                    // Only the text colour marks the selection; the background stays the same.
                    if (ItemIndex == this.SelectedIndex)
                        TextColor = ProgramListItem.SelectedTextColor;

                    // draw the background
                    using (Brush BGBrush = new SolidBrush(ProgramListItem.BackgroundColor))
                    {
                        graf.FillRectangle(BGBrush, rectItem);
                    }

                    using (Font font2 = new Font("Tahoma", 10, FontStyle.Bold))
                    {
                        using (Brush br = new SolidBrush(TextColor))
                        {
                            // Text starts after a square the height of the row, where the icon
                            // goes. With height 34 and margin 4, x is Left + 38.
                            graf.DrawString(PLV.strProgramName, font2, br,
                                rectItem.Left + rectItem.Height + ProgramListItem.TextMargin,
                                 rectItem.Top);
                        }
                    }
                    using (Font font = new Font("Tahoma", 8, FontStyle.Regular))
                    {
                        using (Brush br = new SolidBrush(TextColor))
                        {
                            // The description starts halfway down the row, for example 17 pixels
                            // for a 34-pixel row.
                            graf.DrawString(PLV.strProgramDescr, font, br,
                                rectItem.Left + rectItem.Height + ProgramListItem.TextMargin,
                                rectItem.Top + rectItem.Height / 2);
                        }
                    }
                    if (PLV.bmpImage != null)
                    {
                        Rectangle rectImage = new Rectangle(0, 0, PLV.bmpImage.Width, PLV.bmpImage.Height);
                        // The icon is drawn as a square 4 pixels smaller than the row, for example
                        // 30x30 at (1,2), scaled from the 32x32 bitmap.
                        Rectangle rectDisplay = new Rectangle(rectItem.Left + 1, rectItem.Top + 2, rectItem.Height - 4, rectItem.Height - 4);
                        graf.DrawImage(PLV.bmpImage, rectDisplay, rectImage, GraphicsUnit.Pixel);
                    }
                    // Draw end of line
                    using (Pen pen = new Pen(ProgramListItem.TextColor, 1))
                    {
                        // A separator along the bottom pixel row, always in the normal text colour
                        // even when the row is selected.
                        graf.DrawLine(pen, rectItem.Left, rectItem.Bottom - 1, rectItem.Right, rectItem.Bottom - 1);
                    }
                }
            }
        }
        /// <summary>
        /// Lists program files from strSearchPath, or from the executable's folder when the path is
        /// empty. Each file is loaded through ProgramListItem. An exception stops the loop and is
        /// logged, and items added so far remain.
        /// </summary>
        public void LoadProgramListFromFileSystem(string strSearchPath)
        {
            try
            {
                DetermineItemHeight();
                Cursor.Current = Cursors.WaitCursor;
                this.SuspendLayout();
                RemoveAll();

                string SearchDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().ManifestModule.FullyQualifiedName);
                if (strSearchPath.Length > 0)
                    SearchDir = strSearchPath;
                string[] Files = Directory.GetFiles(SearchDir, "*.itb?");
                // Sorting full paths without regard to case puts rows in alphabetical order of
                // file name within the folder.
                Array.Sort<string>(Files, StringComparer.InvariantCultureIgnoreCase);
                foreach (string Filename in Files)
                {
                    ProgramListItem PLV = new ProgramListItem(Filename);
                    // ItemData and the only field both hold the full path, so FindItemByData and
                    // FindItemByText can locate a row by path.
                    GridViewItem gvi = new GridViewItem(Filename, new string[] { Filename });
                    gvi.Tag = PLV;
                    AddItem(gvi);
                }
                this.ResumeLayout();


            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
            // Runs whether or not loading threw, so the wait cursor is always cleared.
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Like LoadProgramListFromFileSystem, but it keeps only files whose collected-data count
        /// is above zero. A failure on one file is logged and that file is skipped, so the rest
        /// still load.
        /// </summary>
        public void LoadProgramListFromFileSystemCollectedData(string strSearchPath)
        {
            try
            {
                DetermineItemHeight();
                Cursor.Current = Cursors.WaitCursor;
                this.SuspendLayout();
                RemoveAll();

                string SearchDir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().ManifestModule.FullyQualifiedName);
                if (strSearchPath.Length > 0)
                    SearchDir = strSearchPath;
                string[] Files = Directory.GetFiles(SearchDir, "*.itb?");
                Array.Sort<string>(Files, StringComparer.InvariantCultureIgnoreCase);
                foreach (string Filename in Files)
                {
                    try
                    {
                        // The file name without its extension is the processing ID, and the
                        // directory part of the path is passed as the user name argument.
                        string sProcessingID = Path.GetFileNameWithoutExtension(Filename);
                        string sUsername = Path.GetDirectoryName(Filename);

                        CollectedDataSQLite objCollectedData = new CollectedDataSQLite();
                        int iCount = objCollectedData.CountCollectedDataForSend(sProcessingID, sUsername);
                        if (iCount > 0)
                        {
                            ProgramListItem PLV = new ProgramListItem(Filename);
                            GridViewItem gvi = new GridViewItem(Filename, new string[] { Filename });
                            gvi.Tag = PLV;
                            AddItem(gvi);
                        }
                    }
                    catch (Exception ex)
                    {
                        NorsaTec.ErrorLogging.LogException(ex);
                    }
                }
                this.ResumeLayout();


            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Builds rows from the received entries without touching the file system for the list.
        /// Each entry's icon bytes go through the byte-array constructor, which writes and reads
        /// the temporary image file. No wait cursor is shown here.
        /// </summary>
        public void LoadProgramListFromOmniList(List<NorsaTec.DRAVEVEXOmniClient.DRAVEVEXOmniClient.GetProgramEntry> ProgramList)
        {
            try
            {
                DetermineItemHeight();
                this.SuspendLayout();
                RemoveAll();

                foreach (NorsaTec.DRAVEVEXOmniClient.DRAVEVEXOmniClient.GetProgramEntry ProgramEntry in ProgramList)
                {

                    ProgramListItem PLV = new ProgramListItem(ProgramEntry.strProgramFile, ProgramEntry.strProgramName, ProgramEntry.strProgramDescr, ProgramEntry.baProgramIcon);
                    GridViewItem gvi = new GridViewItem(ProgramEntry.strProgramFile, new string[] { ProgramEntry.strProgramFile });
                    gvi.Tag = PLV;
                    AddItem(gvi);
                }
                this.ResumeLayout();


            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }

        protected virtual void FireItemSelected(SelectProgramEventArgs e)
        {
            if (OnItemSelected != null)
            {
                // A null file name suppresses the event.
                if (e.strFileName != null)
                    OnItemSelected(this, e);
            }
        }
        /// <summary>
        /// Called after a click changes the selection or whenever SelectedIndex is set. For -1, for
        /// an index past the end (ItemAt gives null), or for a Tag that is not a ProgramListItem,
        /// nothing is raised.
        /// </summary>
        public override void OnSelectedIndexChanged()
        {
            if (this.SelectedIndex >= 0)
            {
                GridViewItem GVI = this.ItemAt(this.SelectedIndex);
                if (GVI != null)
                {
                    ProgramListItem PLV = GVI.Tag as ProgramListItem;
                    if (PLV != null)
                    {
                        FireItemSelected(new SelectProgramEventArgs(PLV.strProgramName, PLV.strProgramFile));
                    }
                }
            }
        }
    }
}
