/*
 * Holds the name, description, file path and a 32x32 icon bitmap for one row of the program list.
 * It can be built by loading a program file through ITProgramCore, from given strings, or from raw
 * icon bytes that are first written to a temporary file. All three constructors end in
 * CreateProgramListItem. That method fills the bitmap with the background colour and draws the
 * named image file, looked up by file name in ITBDirectory. If that image cannot be drawn, it
 * draws the embedded defaultprogramicon.png resource instead. The static fields are shared layout
 * and colour settings read by the list control, which also changes ListItemHeight and
 * ListItemWidth.
 */
using System;
using System.Drawing;

namespace VeldeZo.ucSelectProgram
{
    class ProgramListItem
    {
        public string strProgramName;
        public string strProgramDescr;
        public string strProgramFile;
        public Bitmap bmpImage;
        /// <summary>
        /// Shared by every item. ucSelectProgram raises it to 68 on high-DPI screens, and it sets
        /// the row height of the whole list.
        /// </summary>
        public static int ListItemHeight = 34;
        public static int ListItemWidth = 100;
        public static Color TextColor = Color.White;
        public static Color BackgroundColor = Color.Black;
        public static Color SelectedTextColor = Color.CornflowerBlue;
        /// <summary>
        /// Size of the stored icon bitmap. The list scales it to fit the row height when drawing.
        /// </summary>
        public static Size ImageSize = new Size(32, 32);
        /// <summary>
        /// Gap in pixels between the icon square and the text.
        /// </summary>
        public static int TextMargin = 4;
        public ProgramListItem(string ProgramFile)
        {
            strProgramFile = ProgramFile;
            EvneNex.ITProgramCore Program = new EvneNex.ITProgramCore();
            // If Load returns false, the name, description and bmpImage all stay null.
            if (Program.Load(strProgramFile,true))
            {
                strProgramName = Program.ProgramName.DesignValue;
                strProgramDescr =  Program.ProgDescription.DesignValue;

                CreateProgramListItem(strProgramFile, strProgramName, strProgramDescr, Program.ProgramImage.DesignValue);
            }
        }

        public ProgramListItem(string ProgramFile, string ProgramName, string ProgramDescr, string ProgramImage)
        {
            CreateProgramListItem(ProgramFile, ProgramName, ProgramDescr, ProgramImage);
        }
        public ProgramListItem(string ProgramFile, string ProgramName, string ProgramDescr, byte[] baProgramImage)
        {
            // An empty string makes CreateProgramListItem skip the file lookup and draw the
            // default icon.
            string strProgramIconFilename = "";
            try
            {
                if (baProgramImage != null)
                {
                    string strFileExtension = "png";
                    // Check for JPEG image type, else leave as PNG.
                    if (baProgramImage[0] == 0xFF && baProgramImage[1] == 0xD8)
                    {
                        strFileExtension = "jpg";
                    }
                    // A fixed file name, so each call overwrites the same file.
                    // CreateProgramListItem reads it straight back, so it only needs to exist
                    // until then.
                    strProgramIconFilename = System.IO.Path.Combine(NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ITBDirectory, "~TempLoadImage." + strFileExtension);
                    using (System.IO.FileStream fStream = System.IO.File.Create(strProgramIconFilename))
                    {
                        using (System.IO.BinaryWriter bwImage = new System.IO.BinaryWriter(fStream))
                        {
                            bwImage.Write(baProgramImage);
                        }
                    }
                }
            }
            catch
            {
            }
            CreateProgramListItem(ProgramFile, ProgramName, ProgramDescr, strProgramIconFilename);
        }

        void CreateProgramListItem(string ProgramFile, string strProgramName, string strProgramDescr, string strProgramImage)
        {
            strProgramFile = ProgramFile;
            this.strProgramName = strProgramName;
            this.strProgramDescr = strProgramDescr;
            // A new bitmap per call, filled with BackgroundColor first so transparent or missing
            // images show the list background.
            bmpImage = new Bitmap(ImageSize.Width, ImageSize.Height);
            try
            {
                using (Graphics g = Graphics.FromImage(bmpImage))
                {
                    using (SolidBrush sbBackground = new SolidBrush(BackgroundColor))
                    {
                        // Set true once a file image has been drawn. While it stays false, the
                        // default resource is drawn instead.
                        bool bReplaceWithDefault = false;
                        Rectangle rectDest = new Rectangle(0, 0, bmpImage.Width, bmpImage.Height);
                        { // first fill the entire rectangle with the default background
                            g.FillRectangle(sbBackground, rectDest);
                        }
                        // A null path throws here, and the outer catch leaves the bitmap with only
                        // the background fill.
                        if (strProgramImage.Trim().Length > 0)
                        {
                            // Only the file name part is used, so the image must be in
                            // ITBDirectory whatever folder strProgramImage names.
                            string ImageFilename = System.IO.Path.Combine(NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ITBDirectory, System.IO.Path.GetFileName(strProgramImage));
                            if (System.IO.File.Exists(ImageFilename))
                            {
                                try
                                {
                                    // The Bitmap is disposed right after drawing, so the file is
                                    // not held open. A load failure falls through to the default
                                    // icon.
                                    using (Image img = new Bitmap(ImageFilename))
                                    {
                                        g.DrawImage(img, rectDest);
                                        bReplaceWithDefault = true;
                                    }
                                }
                                catch { }
                            }
                        }
                        if (!bReplaceWithDefault)
                        {
                            // Handle default program image here.
                            string strDefaultImageResourceName = "";
                            // Takes the first embedded resource whose name ends in
                            // defaultprogramicon.png, ignoring case.
                            foreach (string strResourceName in System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceNames())
                            {
                                if (strResourceName.ToLower().EndsWith("defaultprogramicon.png"))
                                {
                                    strDefaultImageResourceName = strResourceName;
                                    break;
                                }
                            }
                            if (strDefaultImageResourceName != "")
                            {
                                using (Bitmap bmpDefault = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(strDefaultImageResourceName)))
                                {
                                    Rectangle rectSource = new Rectangle(0, 0, bmpDefault.Width, bmpDefault.Height);
                                    // Scales the resource from its own size down to the 32x32
                                    // destination.
                                    g.DrawImage(bmpDefault, rectDest, rectSource, GraphicsUnit.Pixel);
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
}
