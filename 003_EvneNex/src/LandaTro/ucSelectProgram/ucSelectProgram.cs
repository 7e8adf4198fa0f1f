/*
 * Shows the programs the user can pick from as a scrolling grid list and reports which program was
 * chosen. ProgramListItem holds each entry's name, description, file and a 32x32 icon. Its fields
 * come from loading the program file, from strings given by the caller, or from a server entry
 * whose icon bytes are written to a temporary file first. Static fields on ProgramListItem act as
 * style settings shared by the list and every item. ucSelectProgram fills itself from the
 * executable's folder, from the programs that have collected data to send, or from a server list.
 * It draws each row itself and raises OnItemSelected when the selection changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using OpenNETCF.Windows.Forms;
using System.Windows.Forms;

namespace LandaTro.ucSelectProgram
{
    class ProgramListItem
    {
        public string strProgramName;
        public string strProgramDescr;
        public string strProgramFile;
        public Bitmap bmpImage;

        /// <summary>
        /// Shared by all items and by the list. DetermineItemHeight may raise the height to 68, and
        /// OnResize sets the width.
        /// </summary>
        public static int ListItemHeight= 34;
        public static int ListItemWidth= 100;
        public static Color TextColor= Color.White;
        public static Color BackgroundColor= Color.Black;
        public static Color SelectedTextColor= Color.CornflowerBlue;
        public static Size ImageSize = new Size(32, 32);
        public static int TextMargin = 4;

        /// <summary>
        /// Reads the name, description and image with ITProgramCore.Load(file, true). If the load
        /// fails, only strProgramFile is set and bmpImage stays null, so the row draws no icon.
        /// </summary>
        public ProgramListItem(string ProgramFile)
        {
            strProgramFile= ProgramFile;

            EvneNex.ITProgramCore Program = new EvneNex.ITProgramCore();
            bool bLoadedProgram= Program.Load(strProgramFile, true);
            if (bLoadedProgram == true)
            {
                strProgramName = Program.ProgramName.DesignValue;
                strProgramDescr = Program.ProgDescription.DesignValue;
                CreateProgramListItem(strProgramFile, strProgramName, strProgramDescr, Program.ProgramImage.DesignValue);
            }
        }

        public ProgramListItem(string ProgramFile, string ProgramName, string ProgramDescr, string ProgramImage)
        {
            CreateProgramListItem(ProgramFile, ProgramName, ProgramDescr, ProgramImage);
        }

        /// <summary>
        /// Icon bytes that begin 0xFF 0xD8 are written as .jpg, and any other bytes as .png, to one
        /// fixed temporary name in the hardware's ITB directory. A write failure leaves the path
        /// empty, which gives the default icon.
        /// </summary>
        public ProgramListItem(string ProgramFile, string ProgramName, string ProgramDescr, byte[] baProgramImage)
        {
            string strFile = "";
            try
            {
                if (baProgramImage != null)
                {
                    string strFileType = "png";
                    if (baProgramImage[0] == 0xFF && baProgramImage[1] == 0xD8)
                    {
                        strFileType = "jpg";
                    }
                    strFile = System.IO.Path.Combine(NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ITBDirectory, "~TempLoadImage." + strFileType);
                    using (System.IO.FileStream fs = System.IO.File.Create(strFile))
                    {
                        using (System.IO.BinaryWriter bw = new System.IO.BinaryWriter(fs))
                        {
                            bw.Write(baProgramImage);
                        }
                    }
                }
            }
            catch { }
            CreateProgramListItem(ProgramFile, ProgramName, ProgramDescr, strFile);
        }

        /// <summary>
        /// Builds the icon on a background-filled ImageSize bitmap. Exceptions are swallowed, which
        /// can leave a plain or partly drawn icon.
        /// </summary>
        private void CreateProgramListItem(string ProgramFile, string ProgramName, string ProgramDescr, string ProgramImage)
        {
            strProgramFile = ProgramFile;
            strProgramName = ProgramName;
            strProgramDescr = ProgramDescr;

            bmpImage = new Bitmap(ImageSize.Width, ImageSize.Height);

            try
            {
                using (Graphics graf = Graphics.FromImage(bmpImage))
                {
                    using (SolidBrush brushBG = new SolidBrush((BackgroundColor)))
                    {
                        bool bDoneDrawingIcon= false;
                        Rectangle rectBitmap = new Rectangle(0, 0, bmpImage.Width, bmpImage.Height);
                        graf.FillRectangle(brushBG, rectBitmap);

                        // Only the file name part of ProgramImage is kept, and that file is looked
                        // for in the executable's folder.
                        if (ProgramImage.Trim().Length > 0)
                        {
                            string executableFilePath = System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.FullyQualifiedName;
                            string appPath = System.IO.Path.GetDirectoryName(executableFilePath);
                            appPath = appPath + @"\" + System.IO.Path.GetFileName(ProgramImage);
                            if (System.IO.File.Exists(appPath) == true)
                            {
                                bDoneDrawingIcon = DrawTransparentImage.DrawImage(graf, rectBitmap, appPath, 0, false);
                            }
                        }

                        // Falls back to the first embedded resource whose name ends, in any case,
                        // with defaultprogramicon.png, scaled into the icon square. If none
                        // exists, the icon is just the background.
                        if (bDoneDrawingIcon == false)
                        {
                            string strResourceFile = "";
                            string[] aResources = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceNames();
                            foreach(string strResource in aResources)
                            {
                                if (strResource.ToLower().EndsWith("defaultprogramicon.png"))
                                {
                                    strResourceFile= strResource;
                                    break;
                                }
                            }

                            if (strResourceFile != "")
                            {
                                using (Bitmap bmpInternal = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(strResourceFile)))
                                {
                                    Rectangle rectDestItem = new Rectangle();
                                    rectDestItem.X = 0;
                                    rectDestItem.Y = 0;
                                    rectDestItem.Height = bmpInternal.Height;
                                    rectDestItem.Width = bmpInternal.Width;
                                    graf.DrawImage(bmpInternal, rectBitmap, rectDestItem, GraphicsUnit.Pixel);
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
    }

    public class SelectProgramEventArgs : System.EventArgs
    {
        public string strProgramName;
        public string strFileName;

        public SelectProgramEventArgs(string ProgramName, string FileName)
		{
            strProgramName= ProgramName;
            strFileName= FileName;
        }
}

    /// <summary>
    /// A GridView subclass that shows one program per full-width cell and reports the chosen
    /// program through OnItemSelected.
    /// </summary>
    class ucSelectProgram : VeldeZo.GridView.GridView
    {
        #region Events
        public delegate void ItemSelected(object sender, SelectProgramEventArgs e);
        public event ItemSelected OnItemSelected;
        #endregion

        public ucSelectProgram()
        {
            this.BackColor = ProgramListItem.BackgroundColor;
        }

        /// <summary>
        /// On screens above 150 DPI the shared row height becomes 68. Cell sizes are then
        /// recomputed through OnResize. Exceptions are ignored, for example when there is no parent
        /// yet.
        /// </summary>
        private void DetermineItemHeight()
        {
            // 34 is default good for QVGA
            // 68 is default good for VGA

            try
            {
                using (Graphics graf = this.Parent.CreateGraphics())
                {
                    if (graf.DpiX > 150)
                    {
                        ProgramListItem.ListItemHeight = 68;
                    }
                }

                OnResize(new EventArgs());
            }
            catch
            {
            }
        }

        protected override void OnResize(EventArgs e)
        {
            // Each cell is as wide as the client area minus two border widths, with no spacing
            // between cells.
            ProgramListItem.ListItemWidth = this.ClientSize.Width - (2 * SystemInformation2.BorderSize.Width);
            SetCellSize(new Size(ProgramListItem.ListItemWidth, ProgramListItem.ListItemHeight));
            SetCellSpacing(new Size(0, 0));

            base.OnResize(e);
        }

        #region OnDraw

        // The GridView leaves the background to its owner: rows of programs gone since the last paint are cleared.
        public override void OnDrawBackground(Graphics graf, Rectangle Bounds)
        {
            using (SolidBrush brushBG = new SolidBrush(ProgramListItem.BackgroundColor))
            {
                graf.FillRectangle(brushBG, Bounds);
            }
        }

        /// <summary>
        /// The left square of each row, as wide as the row is high, holds the icon, and the text
        /// starts TextMargin to the right of it. With a row height of 34, the name is drawn at
        /// Left+38, the description at Top+17, and the icon in a 30x30 box at (Left+1, Top+2).
        /// </summary>
        public override void OnDrawItem(Graphics graf, Rectangle rectItem, VeldeZo.GridView.GridViewItem Item, int ItemIndex)
        {
            if (ItemIndex<GetCount())
            {
                ProgramListItem Itm = (Item.Tag as ProgramListItem);

                if (Itm != null)
                {
                    Color TextColor= ProgramListItem.TextColor;
                    if (ItemIndex == SelectedIndex)
                    {
                        TextColor= ProgramListItem.SelectedTextColor;
                    }

                    using (SolidBrush brushBG = new SolidBrush(ProgramListItem.BackgroundColor))
                    {
                        graf.FillRectangle(brushBG, rectItem);
                    }

                    using (Font fontName = new Font("Tahoma", 10, FontStyle.Bold))
                    {
                        using (SolidBrush b = new SolidBrush(TextColor))
                        {
                            graf.DrawString(Itm.strProgramName, fontName, b, rectItem.Left + rectItem.Height + ProgramListItem.TextMargin, rectItem.Top);
                        }
                    }

                    using (Font fontDescr = new Font("Tahoma", 8, FontStyle.Regular))
                    {
                        using (SolidBrush b = new SolidBrush(TextColor))
                        {
                            graf.DrawString(Itm.strProgramDescr, fontDescr, b, rectItem.Left + rectItem.Height + ProgramListItem.TextMargin, rectItem.Top + (rectItem.Height / 2));
                        }
                    }

                    if (Itm.bmpImage != null)
                    {
                        Rectangle rectBitmap = new Rectangle(0, 0, Itm.bmpImage.Width, Itm.bmpImage.Height);
                        Rectangle rectDestItem = new Rectangle(rectItem.Left+1, rectItem.Top+2, rectItem.Height-4, rectItem.Height-4);
                        graf.DrawImage(Itm.bmpImage, rectDestItem, rectBitmap, GraphicsUnit.Pixel);
                    }

                    using (Pen penBorder = new Pen(ProgramListItem.TextColor, 1.0f))
                    {
                        // A one-pixel separator across the bottom of each row.
                        graf.DrawLine(penBorder, rectItem.Left, rectItem.Bottom - 1, rectItem.Right, rectItem.Bottom - 1);
                    }
                }
            }
        }

        #endregion

        #region Method

        /// <summary>
        /// Replaces the list with the program files from strSearchPath, or from the executable's
        /// folder when it is empty. The files are sorted without regard to case, and each one is
        /// loaded to get its details. The wait cursor is reset after the try block, so it is reset
        /// on failure as well.
        /// </summary>
        public void LoadProgramListFromFileSystem(string strSearchPath = "")
        {
            try
            {
                DetermineItemHeight();

                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                this.SuspendLayout();

                RemoveAll();

                string executableFilePath= System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.FullyQualifiedName;
                // The PC client names its program folder (an empty path keeps the executable's)
                string appPath= strSearchPath.Length > 0 ? strSearchPath : System.IO.Path.GetDirectoryName(executableFilePath);
                // Process the list of files found in the directory.
                string[] fileEntries = System.IO.Directory.GetFiles(appPath, "*.itb?");

                Array.Sort(fileEntries, StringComparer.InvariantCultureIgnoreCase);

                foreach (string strProgram in fileEntries)
                {
                    ProgramListItem NewItem = new ProgramListItem(strProgram);
                    VeldeZo.GridView.GridViewItem Itm = new VeldeZo.GridView.GridViewItem(strProgram, new string[] { strProgram });
                    Itm.Tag = NewItem;
                    AddItem(Itm);
                }

                this.ResumeLayout ();
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Like LoadProgramListFromFileSystem, but only lists programs whose file name, without the
        /// extension, has at least one collected-data record waiting to be sent. An error on one
        /// file is logged and that file is skipped.
        /// </summary>
        public void LoadProgramListFromFileSystemCollectedData()
        {
            try
            {
                DetermineItemHeight();

                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                this.SuspendLayout();

                RemoveAll();

                string executableFilePath = System.Reflection.Assembly.GetExecutingAssembly().ManifestModule.FullyQualifiedName;
                string appPath = System.IO.Path.GetDirectoryName(executableFilePath);
                // Process the list of files found in the directory.
                string[] fileEntries = System.IO.Directory.GetFiles(appPath, "*.itb?");

                Array.Sort(fileEntries, StringComparer.InvariantCultureIgnoreCase);

                foreach (string strProgram in fileEntries)
                {
                    try
                    {
                        string strConfig = System.IO.Path.GetFileNameWithoutExtension(strProgram);
                        string strTopDir = System.IO.Path.GetDirectoryName(strProgram);// always same as appPath

                        EvneNex.CollectedData.CollectedDataSQLite collecteddata= new EvneNex.CollectedData.CollectedDataSQLite();
                        int iCount= collecteddata.CountCollectedDataForSend(strConfig, strTopDir);

                        if (iCount > 0)
                        {
                            ProgramListItem NewItem = new ProgramListItem(strProgram);
                            VeldeZo.GridView.GridViewItem Itm = new VeldeZo.GridView.GridViewItem(strProgram, new string[] { strProgram });
                            Itm.Tag = NewItem;
                            AddItem(Itm);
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

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Builds rows from server entries without opening any program files. The icon comes from
        /// the entry's bytes, or the default icon is used when there are none.
        /// </summary>
        public void LoadProgramListFromOmniList(List<NorsaTec.DRAVEVEXOmniClient.DRAVEVEXOmniClient.GetProgramEntry> ProgramList)
        {
            try
            {
                DetermineItemHeight();
                this.SuspendLayout();

                RemoveAll();

                foreach (NorsaTec.DRAVEVEXOmniClient.DRAVEVEXOmniClient.GetProgramEntry GetProg in ProgramList)
                {
                    ProgramListItem NewItem = new ProgramListItem(GetProg.strProgramFile, GetProg.strProgramName, GetProg.strProgramDescr, GetProg.baProgramIcon);
                    VeldeZo.GridView.GridViewItem Itm = new VeldeZo.GridView.GridViewItem(GetProg.strProgramFile, new string[] { GetProg.strProgramFile });
                    Itm.Tag = NewItem;
                    AddItem(Itm);
                }

                this.ResumeLayout();
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }

        #endregion

        #region Selection proc

        /// <summary>
        /// Nothing is raised when there is no subscriber or the entry has no file name.
        /// </summary>
        protected virtual void FireItemSelected(SelectProgramEventArgs e)
        {
            //if OnItemSelected is not null then call delegate
            if (OnItemSelected != null && e.strFileName != null)
                OnItemSelected(this, e);
        }

        /// <summary>
        /// A negative index (no selection) raises nothing, and so does an item whose Tag is not a
        /// ProgramListItem.
        /// </summary>
        public override void OnSelectedIndexChanged()
        {
            if (SelectedIndex >= 0)
            {
                VeldeZo.GridView.GridViewItem Itm = ItemAt(SelectedIndex);

                if (Itm != null)
                {
                    ProgramListItem Itm2 = (Itm.Tag as ProgramListItem);
                    if (Itm2 != null)
                    {
                        FireItemSelected(new SelectProgramEventArgs(Itm2.strProgramName, Itm2.strProgramFile));
                    }
                }
            }
        }

        #endregion
    }
}
