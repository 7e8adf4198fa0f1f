using System;
using System.IO;
using System.Drawing.Text;

namespace NorsaTec.TrueTypeFont
{
    /// <summary>
    /// Finds the TrueType fonts that a program ships in its folder, for the device layer to load as
    /// private fonts.
    /// </summary>
    public static class TrueTypeFontHelper
    {
        /// <summary>
        /// Fills the hardware layer's TTFFontDictionary with family name to font file for each
        /// *.ttf file in the ITB directory. A file that is no readable font is skipped.
        /// </summary>
        public static void EnumerateTTF()
        {
            ITHardwareBase.ITHardwareBase hardware = ITHardwareBase.ITHardwareBase.GlobalHardware;
            hardware.TTFFontDictionary.Clear();
            if (!Directory.Exists(hardware.ITBDirectory))
                return;

            foreach (string strFile in Directory.GetFiles(hardware.ITBDirectory, "*.ttf"))
            {
                try
                {
                    using (PrivateFontCollection fonts = new PrivateFontCollection())
                    {
                        fonts.AddFontFile(strFile);
                        hardware.TTFFontDictionary[fonts.Families[0].Name] = strFile;
                    }
                }
                catch (Exception ex)
                {
                    ErrorLogging.LogExceptionToFileOnly(ex);
                }
            }
        }
    }
}
