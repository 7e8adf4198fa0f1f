/*
 * Shows a list of programs as owner-drawn grid cells, each an icon beside a bold name and a
 * smaller description, and raises an event with the chosen program's name and file when the
 * selection changes. The three load methods fill the grid from program files next to the
 * executable, from only those files with collected data waiting to be sent, or from a list
 * supplied by a caller. Each load first sets the item height for the screen DPI, clears the grid
 * and then adds one item per program, storing a ProgramListItem in the item's Tag, which the
 * drawing and selection code read back.
 */
using System;
using System.Collections.Generic;
using LandaTro.GridView;
using OpenNETCF.Windows.Forms;
using System.Reflection;
using System.IO;
using NorsaTec;
using EvneNex.CollectedData;

namespace LandaTro.ucSelectProgram
{
    class ucSelectProgram : GridView.GridView
    {
        public delegate void ItemSelected(object sender, SelectProgramEventArgs e);

        /// <summary>
        /// Raised through FireItemSelected; handlers receive the program name and file of the
        /// selected row.
        /// </summary>
        public event ItemSelected OnItemSelected;
        public ucSelectProgram()
        {
            BackColor = ProgramListItem.BackgroundColor;
        }
        /// <summary>
        /// Raises the item height to 68 on screens above 150 DPI and otherwise leaves it as it is;
        /// the height is set on ProgramListItem itself, so it applies to every list. A Graphics is
        /// created from the parent, so with no parent the exception is swallowed and the size stays
        /// unchanged.
        /// </summary>
        private void DetermineItemHeight()
        {
            try
            {
                using (System.Drawing.Graphics Graf = this.Parent.CreateGraphics())
                {
                    if (Graf.DpiX > 150)
                    {
                        ProgramListItem.ListItemHeight = 68;
                    }
                }
                // Reapplies the cell size so a changed height takes effect without waiting for a
                // real resize.
                this.OnResize(new EventArgs());
            }
            catch { }
        }
        protected override void OnResize(EventArgs e)
        {
            //Width is calculated this way in order to have no horizontal scroll bar
            //We need to use the left and right border to compute so that a single
            //program selection is not larger than the width of the GridView
            int iWidth;
            // For example, a 240-pixel client area with 1-pixel borders gives cells 238 pixels
            // wide.
            iWidth = this.ClientSize.Width - 2 * SystemInformation2.BorderSize.Width;
            ProgramListItem.ListItemWidth = iWidth;
            SetCellSize(new System.Drawing.Size(ProgramListItem.ListItemWidth, ProgramListItem.ListItemHeight));
            // Zero spacing keeps cells edge to edge so their width stays within the client area.
            SetCellSpacing(new System.Drawing.Size(0, 0));
            base.OnResize(e);
        }
        public override void OnDrawItem(System.Drawing.Graphics graf, System.Drawing.Rectangle rectItem, GridView.GridViewItem Item, int ItemIndex)
        {
            // Indexes at or past the item count draw nothing.
            if (ItemIndex < this.GetCount())
            {
                ProgramListItem pgmItem = Item.Tag as ProgramListItem;
                if (pgmItem != null)
                {
                    System.Drawing.Color TextColor = ProgramListItem.TextColor;
                    // Only the text color marks the selected row; the background is filled with
                    // the same color for every row.
                    if (ItemIndex == this.SelectedIndex)
                    {
                        TextColor = ProgramListItem.SelectedTextColor;
                    }
                    using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(ProgramListItem.BackgroundColor))
                    {
                        graf.FillRectangle(brush, rectItem);
                    }
                    using (System.Drawing.Font font = new System.Drawing.Font("Tahoma", 10, System.Drawing.FontStyle.Bold))
                    {
                        using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(TextColor))
                        {
                            System.Drawing.Rectangle rectTitle = new System.Drawing.Rectangle(
                                rectItem.Left + rectItem.Height + ProgramListItem.TextMargin,
                                rectItem.Top,
                                rectItem.Width- ProgramListItem.ImageSize.Width - ProgramListItem.TextMargin,
                                rectItem.Height/2);
                            graf.DrawString(pgmItem.strProgramName, font, brush, rectTitle);
                        }
                    }
                    using (System.Drawing.Font font = new System.Drawing.Font("Tahoma", 8, System.Drawing.FontStyle.Regular))
                    {
                        using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(TextColor))
                        {
                            System.Drawing.Rectangle rectDescription = new System.Drawing.Rectangle(
                                rectItem.Left + rectItem.Height + ProgramListItem.TextMargin,
                                rectItem.Top + rectItem.Height / 2,
                                rectItem.Width - ProgramListItem.ImageSize.Width - ProgramListItem.TextMargin,
                                rectItem.Height / 2);
                            graf.DrawString(pgmItem.strProgramDescr, font, brush, rectDescription);
                        }
                    }
                    if (pgmItem.bmpImage != null)
                    {
                        System.Drawing.Rectangle rectImage = new System.Drawing.Rectangle(0, 0, pgmItem.bmpImage.Width, pgmItem.bmpImage.Height);
                        // The whole bitmap is scaled into a square 4 pixels smaller than the row,
                        // inset 1 from the left and 2 from the top, so a 68-pixel row shows a 64
                        // by 64 icon.
                        System.Drawing.Rectangle rectDest = new System.Drawing.Rectangle(rectItem.Left + 1, rectItem.Top + 2, rectItem.Height - 4, rectItem.Height - 4);
                        graf.DrawImage(pgmItem.bmpImage, rectDest, rectImage, System.Drawing.GraphicsUnit.Pixel);
                    }
                    using (System.Drawing.Pen pen = new System.Drawing.Pen(ProgramListItem.TextColor, 1))
                    {
                        // The separator along the bottom edge uses the normal text color even on
                        // the selected row.
                        graf.DrawLine(pen, rectItem.Left, rectItem.Bottom - 1, rectItem.Right, rectItem.Bottom - 1);
                    }
                }
            }
        }
        /// <summary>
        /// The cursor is reset after the catch, so it returns to the arrow whether or not the load
        /// failed.
        /// </summary>
        public void LoadProgramListFromFileSystem()
        {
            try
            {
                DetermineItemHeight();
                //Show the hour glass cursor
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                this.SuspendLayout();
                this.RemoveAll();
                //See where the executable is located
                String strExeName = Assembly.GetExecutingAssembly().ManifestModule.FullyQualifiedName;
                //Extract the folder for the executable
                String strITBDirectory = Path.GetDirectoryName(strExeName);
                //See which ITB files exists within the folder
                string[] ITBFiles = Directory.GetFiles(strITBDirectory, "*.itb?");
                // A case-insensitive sort gives an alphabetical order that does not depend on the
                // order the file system returns.
                Array.Sort(ITBFiles, StringComparer.InvariantCultureIgnoreCase);
                foreach (string strITBFileName in ITBFiles)
                {
                    ProgramListItem itm = new ProgramListItem(strITBFileName);
                    GridViewItem LItem = new GridViewItem(strITBFileName, new string[] { strITBFileName });
                    LItem.Tag = itm;
                    this.AddItem(LItem);
                }
                this.ResumeLayout();
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
            //Show the arrow cursor
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }
        /// <summary>
        /// Same as LoadProgramListFromFileSystem, except a program is listed only when its
        /// collected-data store reports more than zero records to send.
        /// </summary>
        public void LoadProgramListFromFileSystemCollectedData()
        {
            try
            {
                DetermineItemHeight();
                //Show the hour glass cursor
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                this.SuspendLayout();
                this.RemoveAll();
                //See where the executable is located
                String strExeName = Assembly.GetExecutingAssembly().ManifestModule.FullyQualifiedName;
                //Extract the folder for the executable
                String strITBDirectory = Path.GetDirectoryName(strExeName);
                //See which ITB files exists within the folder
                string[] ITBFiles = Directory.GetFiles(strITBDirectory, "*.itb?");
                Array.Sort(ITBFiles, StringComparer.InvariantCultureIgnoreCase);
                foreach (string strITBFileName in ITBFiles)
                {
                    // A per-file try means one failing data store is logged and skipped without
                    // stopping the rest of the list.
                    try
                    {
                        // The store is looked up by the file name without extension and the folder
                        // it lives in.
                        string strProgramName = Path.GetFileNameWithoutExtension(strITBFileName);
                        string strPath = Path.GetDirectoryName(strITBFileName);
                        CollectedDataSQLite cdSQLite = new CollectedDataSQLite();
                        int iRecordCount = cdSQLite.CountCollectedDataForSend(strProgramName, strPath);
                        if (iRecordCount >0)
                        {
                            ProgramListItem itm = new ProgramListItem(strITBFileName);
                            GridViewItem LItem = new GridViewItem(strITBFileName, new string[] { strITBFileName });
                            LItem.Tag = itm;
                            this.AddItem(LItem);
                        }
                    }
                    catch (Exception ex)
                    {
                        ErrorLogging.LogException(ex);
                    }
                }
                this.ResumeLayout();
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
            //Show the arrow cursor
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }
		/// <summary>
		/// Fills the list from the caller's entries in their given order, with no sorting, no file
		/// system access and no wait cursor; the icon bytes are handed to ProgramListItem as they
		/// are.
		/// </summary>
		public void LoadProgramListFromOmniList(List<NorsaTec.ITSNOmniClient.ITSNOmniClient.GetProgramEntry>ProgramList)
		{
			try
			{
                DetermineItemHeight();
				this.SuspendLayout();
				this.RemoveAll();

				foreach (NorsaTec.ITSNOmniClient.ITSNOmniClient.GetProgramEntry Program in ProgramList)
				{
					ProgramListItem itm = new ProgramListItem(Program.strProgramFile, Program.strProgramName, Program.strProgramDescr, Program.baProgramIcon);
					GridViewItem LItem = new GridViewItem(Program.strProgramFile, new string[] { Program.strProgramFile });
					LItem.Tag = itm;
					this.AddItem(LItem);
				}
				this.ResumeLayout();
			}
			catch (Exception ex)
			{
                ErrorLogging.LogException(ex);
			}
		}
        protected virtual void FireItemSelected(SelectProgramEventArgs e)
        {
            // Nothing is raised when there are no subscribers or the args carry no file name.
            if (OnItemSelected != null)
            {
                if (e.strFileName != null)
                {
                    OnItemSelected(this, e);
                }
            }
        }
        public override void OnSelectedIndexChanged()
        {
            // A negative index means no selection, so nothing is raised.
            if (this.SelectedIndex >= 0)
            {
                GridViewItem LItem = this.ItemAt(this.SelectedIndex);
                if (LItem != null)
                {
                    ProgramListItem itm = LItem.Tag as ProgramListItem;
                    if (itm != null)
                    {
                        FireItemSelected(new SelectProgramEventArgs(itm.strProgramName, itm.strProgramFile));
                    }
                }
            }
        }
    }
}
