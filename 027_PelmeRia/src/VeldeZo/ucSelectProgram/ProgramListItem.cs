/*
 * Prepares the display data for one program in a selection list: name, description, file path and
 * a 32x32 thumbnail. One constructor loads the program file itself through ITProgramCore, and
 * another takes the values directly. A third takes the image as raw bytes and first writes them to
 * a temporary file in the ITB directory. Each of these ends in CreateProgramListItem, except when
 * the program file fails to load. That method fills the thumbnail with the background colour and
 * draws the program image, looked up by file name next to the program file. Failing that, it draws
 * the first embedded resource whose name ends in defaultprogramicon.png. SelectProgramEventArgs
 * carries a chosen program's name and file name.
 */
using System;
using System.Drawing;
using System.IO;

using NorsaTec.ITHardwareBase;

namespace VeldeZo.ucSelectProgram
{
    class ProgramListItem
    {
        /// <summary>
        /// These layout and colour values are static, so they are shared by every item, and
        /// changing one affects all lists.
        /// </summary>
        public static int ListItemHeight = 34;
        public static int ListItemWidth = 100;

        public static Color TextColor = Color.White;
        public static Color BackgroundColor = Color.Black;
        public static Color SelectedTextColor = Color.CornflowerBlue;
        public static Size ImageSize = new Size(32, 32);
        public static int TextMargin = 4;

        public string strProgramName;
        public string strProgramDescr;
        public string strProgramFile;
        public Bitmap bmpImage;

        public ProgramListItem(string ProgramFile)
        {
            strProgramFile = ProgramFile;

            EvneNex.ITProgramCore tempProgram = new EvneNex.ITProgramCore();
            // If loading fails, only strProgramFile is set. The name, description and bmpImage
            // stay null.
            bool bLoaded = tempProgram.Load(strProgramFile, true);
            if ( bLoaded == true )
            {
                strProgramName = tempProgram.ProgramName.DesignValue;
                strProgramDescr = tempProgram.ProgDescription.DesignValue;
                CreateProgramListItem(strProgramFile, strProgramName, strProgramDescr, tempProgram.ProgramImage.DesignValue);
            }
        }

        public ProgramListItem(string ProgramFile, string ProgramName, string ProgramDescr, string ProgramImage)
        {
            CreateProgramListItem(ProgramFile, ProgramName, ProgramDescr, ProgramImage);
        }

        public ProgramListItem(string ProgramFile, string ProgramName, string ProgramDescr, byte[] baProgramImage)
        {
            string sTempImageFileName = "";
            try
            {
                if (baProgramImage != null)
                {
                    string ImageExt = "png";
                    // Data starting with the JPEG start marker is saved as .jpg, and everything
                    // else as .png. The file name is reused for each item, but the content is
                    // copied into bmpImage during construction, so a later item overwriting the
                    // file leaves earlier thumbnails as they are.
                    if (baProgramImage[0] == 0xff && baProgramImage[1] == 0xd8) // must be image/jpeg header by format definition
                        ImageExt = "jpg";
                    sTempImageFileName = System.IO.Path.Combine(ITHardwareBase.GlobalHardware.ITBDirectory, "~TempLoadImage." + ImageExt);

                    using (FileStream fsTemplateImage = File.Create(sTempImageFileName))
                    using (BinaryWriter bwTemplateImage = new BinaryWriter(fsTemplateImage))
                    {
                        bwTemplateImage.Write(baProgramImage);
                    }
                }
            }
            catch
            {
            }

            // When no bytes were given, the image name is empty, and CreateProgramListItem goes
            // straight to the default icon.
            CreateProgramListItem(ProgramFile, ProgramName, ProgramDescr, sTempImageFileName);
        }

        void CreateProgramListItem(string ProgramFile, string ProgramName, string ProgramDescr, string ProgramImage)
        {
            strProgramFile = ProgramFile;
            strProgramName = ProgramName;
            strProgramDescr = ProgramDescr;

            bmpImage = new Bitmap(ImageSize.Width, ImageSize.Height);

            try
            {
                using (Graphics grafOff = Graphics.FromImage(bmpImage))
                using (SolidBrush brushBack = new SolidBrush(BackgroundColor))
                {
                    bool bImageLoaded = false;
                    Rectangle rectImageBounds = new Rectangle(0, 0, bmpImage.Width, bmpImage.Height);

                    grafOff.FillRectangle(brushBack, rectImageBounds);

                    // A null image name makes Trim throw, and the outer catch then leaves a
                    // thumbnail with only the background colour.
                    if (ProgramImage.Trim().Length > 0)
                    {
                        // we need to normalise from absolute path to the directory that is used
                        string sImageFileName = System.IO.Path.GetDirectoryName(ProgramFile);
                        // Only the image's file name is kept and joined to the program file's
                        // folder. Example: program C:\p\a.itp with image D:\x\logo.png looks for
                        // C:\p\logo.png.
                        sImageFileName = sImageFileName + @"\" + System.IO.Path.GetFileName(ProgramImage);

                        if (System.IO.File.Exists(sImageFileName))
                        {
                            try
                            {
                                // The image is stretched to fill the full 32x32 thumbnail,
                                // whatever its aspect ratio.
                                using (Image imageProgramImage = new Bitmap(sImageFileName))
                                {
                                    grafOff.DrawImage(imageProgramImage, rectImageBounds);
                                    bImageLoaded = true;
                                }
                            }
                            catch
                            {
                            }
                        }
                    }

                    if (bImageLoaded == false)
                    {
                        string sResourceDefaultImage = "";
                        string[] asResourceNames = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceNames();
                        foreach (string _s in asResourceNames)
                        {
                            // Manifest resource names carry a namespace prefix, so the match is on
                            // the ending, ignoring case, and the first hit is used.
                            if (_s.ToLower().EndsWith("defaultprogramicon.png") == true)
                            {
                                sResourceDefaultImage = _s;
                                break;
                            }
                        }

                        if (sResourceDefaultImage != "")
                        {
                            using (Bitmap bitmapScanImage = new Bitmap(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(sResourceDefaultImage)))
                            {
                                Rectangle rectImage = new Rectangle(0, 0, bitmapScanImage.Width, bitmapScanImage.Height);
                                // The whole resource image is scaled into the thumbnail bounds.
                                grafOff.DrawImage(bitmapScanImage, rectImageBounds, rectImage, GraphicsUnit.Pixel);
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

    public class SelectProgramEventArgs : EventArgs
    {
        public string strProgramName;
        public string strFileName;

        public SelectProgramEventArgs(string ProgramName, string FileName)
        {
            strProgramName = ProgramName;
            strFileName = FileName;
        }
    }
}
