/*
 * Wraps one GDI font handle on Windows CE and uses it to measure, draw and word-wrap text on a
 * Graphics surface. The constructor builds the handle from a hand-filled LOGFONT buffer, and
 * Dispose deletes it. Measuring and drawing either call coredll directly on the Graphics HDC,
 * selecting the font and restoring the previous GDI state afterwards, or go through managed Font
 * objects made from the same handle. SplitText builds on GetTextSize: it measures ever longer word
 * runs and breaks the text at spaces and at real or escaped newlines. Every method uses the shared
 * handle, so Dispose has to come last.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using OpenNETCF.Drawing;

namespace LandaTro
{
    class TextRenderCE : IDisposable
    {
        /// <summary>
        /// Takes a raw pointer rather than a managed LOGFONT, so the constructor can pass a native
        /// buffer that also holds the face name.
        /// </summary>
        [DllImport("coredll.dll", EntryPoint = "CreateFontIndirect", SetLastError = true)]
        private static extern IntPtr CreateFontIndirectCE(IntPtr pLogFont);
        [DllImport("coredll.dll")]
        private static extern bool DeleteObject(IntPtr hObject);
        [DllImport("coredll.dll", SetLastError = true)]
        public static extern int ExtTextOut(IntPtr hdc, int X, int Y, uint fuOptions, ref RECT lprc, string lpString, int cbCount, int[] lpDx);
        [DllImport("coredll.dll", SetLastError = true)]
        private static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);
        [DllImport("coredll.dll")]
        private static extern int SetBkMode(IntPtr hdc, int iBkMode);
        [DllImport("coredll.dll", SetLastError = true)] 
        public static extern int GetTextExtentExPoint(IntPtr hdc, string lpszStr, int cchString, int nMaxExtent, out int lpnFit, int[] alpDx, ref Size lpSize);
        [DllImport("coredll.dll")]
        private static extern int SetTextColor(IntPtr hdc, int crColor);
        [DllImport("coredll.dll")]
        private static extern int SelectClipRgn(IntPtr hdc, IntPtr hrgn);
        [DllImport("coredll.dll")]
        private static extern IntPtr CreateRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect);

        /// <summary>
        /// The constructor uses this to allocate the LOGFONT buffer and frees it with LocalFree.
        /// </summary>
        [DllImport("coredll.dll", SetLastError = true)]
        public static extern IntPtr LocalAlloc(int flags, int size);
        [DllImport("coredll.dll", SetLastError = true)] 
        public static extern void LocalFree(IntPtr p);

        /// <summary>
        /// Mirrors the fixed part of the Win32 LOGFONT: five 4-byte fields plus eight bytes, 28
        /// bytes in all. The face name that follows in native memory has no field here and is
        /// copied in by hand at offset 28.
        /// </summary>
        public class LOGFONT
        {
            public Int32 lfHeight;
            public Int32 lfWidth;
            public Int32 lfEscapement;
            public Int32 lfOrientation;
            public Int32 lfWeight;
            public byte lfItalic;
            public byte lfUnderline;
            public byte lfStrikeOut;
            public byte lfCharSet;
            public byte lfOutPrecision;
            public byte lfClipPrecision;
            public byte lfQuality;
            public byte lfPitchAndFamily;
        };

        /// <summary>
        /// When true, GetTextSize measures with Graphics.MeasureString and a managed Font instead
        /// of calling GetTextExtentExPoint on the HDC.
        /// </summary>
        public bool UseMeasureString = false;
        /// <summary>
        /// Created once in the constructor and deleted in Dispose; every measuring and drawing
        /// method selects it or wraps it.
        /// </summary>
        IntPtr _handleFont = IntPtr.Zero;

        /// <summary>
        /// Height and width go into the LOGFONT unchanged, so their sign and units follow GDI
        /// rules. Bold maps to weight 700, otherwise 400.
        /// </summary>
        public TextRenderCE(string FontName, int FontHeight, int FontWidth, bool Bold, bool Italic, bool Underline, bool Strikeout)
        {
            LOGFONT logfont = new LOGFONT();
            logfont.lfHeight = FontHeight;
            logfont.lfWidth = FontWidth;
            logfont.lfEscapement = 0;
            logfont.lfOrientation = 0;
            logfont.lfWeight = (Bold) ? 700 : 400;
            logfont.lfItalic = (byte)((Italic) ? 1 : 0);
            logfont.lfUnderline = (byte)((Underline) ? 1 : 0);
            logfont.lfStrikeOut = (byte)((Strikeout) ? 1 : 0);
            logfont.lfCharSet = 1;
            logfont.lfOutPrecision = 4;
            logfont.lfClipPrecision = 48;
            logfont.lfQuality = 0;
            logfont.lfPitchAndFamily = 4;
            
            // 92 bytes is the 28-byte fixed part plus 32 UTF-16 characters of face name. Flag 0x40
            // zero-fills the block, so a name shorter than 32 characters is followed by a zero
            // character.
            IntPtr plogfont = LocalAlloc(0x40, 92);
            Marshal.StructureToPtr(logfont, plogfont, false);
            string FN = FontName;
            // Names longer than 32 characters are cut to 32, the most the buffer holds after
            // offset 28.
            if (FN.Length > 32)
                FN = FN.Substring(0, 32);
            // Copies the name as UTF-16 chars directly after the fixed fields.
            Marshal.Copy(FN.ToCharArray(), 0, (System.IntPtr)((int)plogfont + 28), FN.Length);
            // The buffer is needed only for this call and is freed two lines below.
            _handleFont = CreateFontIndirectCE(plogfont);
            Marshal.PtrToStructure(plogfont, logfont);
            LocalFree(plogfont);
        }

        public void Dispose()
        {
            // Releases the GDI font; no method of this class checks for use after this.
            DeleteObject(_handleFont);
        }

        public Size GetTextSize(Graphics g, string TextLine)
        {
            // Measures the whole string.
            return GetTextSize(g, TextLine, TextLine.Length);
        }

        /// <summary>
        /// iLength counts characters from the start of TextLine and is used only on the GDI path;
        /// the MeasureString path always measures the full string.
        /// </summary>
        public Size GetTextSize(Graphics g, string TextLine, int iLength)
        {
            Size result = new Size();
            if (UseMeasureString)
            {
                using (Font ft = Font.FromHfont(this._handleFont))
                {
                    // The SizeF is truncated, not rounded, so a width of 12.9 becomes 12.
                    SizeF sizef = g.MeasureString(TextLine, ft);
                    result = new Size((int)(sizef.Width), (int)(sizef.Height));
                }
                
            }
            else
            {
                // The HDC locks the Graphics until ReleaseHdc, which runs after the catch so the
                // lock is released even when a native call throws.
                IntPtr hdc = g.GetHdc();
                try
                {
                    // SelectObject returns the font that was selected before; it is put back after
                    // measuring so the caller's HDC is left as it was.
                    IntPtr hSelected = SelectObject(hdc, this._handleFont);
                    int temp = 0;
                    // With a null alpDx, the 9999 limit and the fit count in temp play no part in
                    // the result; result receives the width and height of the first iLength
                    // characters.
                    GetTextExtentExPoint(hdc, TextLine, iLength, 9999, out temp, null, ref result);                    
                    SelectObject(hdc, hSelected);
                }
                catch (Exception ex)
                {
                    // On failure the error is only traced, and the Size returned is whatever
                    // result holds at that point.
                    System.Diagnostics.Trace.WriteLine("GetTextSize: " + ex.Message);
                }
                g.ReleaseHdc(hdc);
            }
            return result;
        }

        /// <summary>
        /// Win32 RECT: right and bottom are edge coordinates, not width and height.
        /// </summary>
        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }
        
        /// <summary>
        /// Draws one line with its top-left corner at X, Y in the given color on a transparent
        /// background. An empty rectClip draws without a clip region.
        /// </summary>
        public void DrawText(Graphics g, string TextLine, int X, int Y, Color cTextColor, Rectangle rectClip)
        {
            IntPtr hdc = g.GetHdc();
            try
            {
                IntPtr hSelected = SelectObject(hdc, this._handleFont);                
                // Mode 1 is TRANSPARENT, so only glyph pixels are painted; the old mode is
                // restored afterwards.
                int oldBg = SetBkMode(hdc, 1);                
                // GDI takes a COLORREF, so the Color is converted with OpenNETCF's translator.
                int oldText = SetTextColor(hdc, OpenNETCF.Drawing.ColorTranslator.ToWin32(cTextColor));
                IntPtr oldClip = IntPtr.Zero;
                // Right and bottom are computed as Left+Width and Top+Height, so a rectClip of
                // (10, 20, 100, 30) gives the region 10, 20, 110, 50.
                if (!rectClip.IsEmpty)
                {
                    oldClip = CreateRectRgn(rectClip.Left, rectClip.Top, rectClip.Left + rectClip.Width, rectClip.Top + rectClip.Height);
                    SelectClipRgn(hdc, oldClip);                    
                }

                RECT rectClipRgn = new RECT();
                rectClipRgn.left = rectClip.Left;
                rectClipRgn.top = rectClip.Top;
                rectClipRgn.right = rectClip.Left + rectClip.Width;
                rectClipRgn.bottom = rectClip.Top + rectClip.Height;
                // fuOptions 0 sets neither the clipping nor the opaque flag, so only the selected
                // region clips the output.
                ExtTextOut(hdc, X, Y, 0, ref rectClipRgn, TextLine, TextLine.Length, null);
                if (!rectClip.IsEmpty)
                {
                    // Selects no clip region at all, rather than an earlier one, and then deletes
                    // the region the HDC no longer uses.
                    SelectClipRgn(hdc, IntPtr.Zero);
                    DeleteObject(oldClip);
                }
                // Restores color, background mode and font in reverse order of setting them.
                SetTextColor(hdc, oldText);
                SetBkMode(hdc, oldBg);
                SelectObject(hdc, hSelected);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("GetTextSize: " + ex.Message);
            }
            // Outside the try, so a failed native call still unlocks the Graphics.
            g.ReleaseHdc(hdc);
         }
        

        /// <summary>
        /// Managed counterpart of DrawText: it wraps the handle in a temporary Font, draws with a
        /// temporary brush, disposes both and applies no clipping.
        /// </summary>
        public void DrawString(Graphics g, string TextLine, int X, int Y, Color cTextColor)
        {
            using (Font ft = Font.FromHfont(this._handleFont))
            {
                using (SolidBrush sb = new SolidBrush(cTextColor))
                {
                    g.DrawString(TextLine, ft, sb, X, Y);
                }
            }
        }

        /// <summary>
        /// One output line of SplitText, holding its text and its measured pixel size.
        /// </summary>
        public class TextLine
        {
            public String Text = "";
            public Size TextSize;
        }

        /// <summary>
        /// Returns false only if an exception is thrown. listLines then holds the lines built so
        /// far, and szResult is still zero because the size is summed only at the end.
        /// </summary>
        public bool SplitText(Graphics graf, int iWidth, int iHeight, string strSourceText, out Size szResult, out List<TextLine> listLines)
        {
            bool boolResult = false;            
            listLines = new List<TextLine>();
            szResult = new Size();
            try
            {
                Size sz = GetTextSize(graf, strSourceText);
                // && binds tighter than ||. The text stays one line if it fits and has no
                // newline or backslash-n sequence, or if iHeight is below 1.5 line heights,
                // whatever its width.
                if (sz.Width < iWidth && strSourceText.IndexOf(@"\n") < 0 && strSourceText.IndexOf("\n") < 0 || iHeight < (sz.Height * 1.5))
                {   // Quick Fit
                    TextLine txtline = new TextLine();
                    txtline.TextSize = sz;
                    txtline.Text = strSourceText;
                    listLines.Add(txtline);
                }
                else
                {   // Lange interne Texte aufteilen und 1x exakt vermessen
                    // ibeg is where the current line starts and iend is the break being tried.
                    // iLastPos, szTemp and strTemp hold the end, size and text of the longest run
                    // that still fit.
                    int ibeg = 0;
                    int iend = 0;
                    int iLastPos = 0;
                    Size szTemp = new Size();
                    String strTemp = "";
                    bool boolLB = false;
                    while (true)
                    {
                        boolLB = false;
                        if (iend >= strSourceText.Length)
                            break;
                        // A real newline is taken when it comes before the next space or no space
                        // is left. Otherwise a backslash-n pair is taken on the same test.
                        int iBlank = strSourceText.IndexOf(" ", iend);
                        int iLB1 = strSourceText.IndexOf("\n", iend);
                        int iLB2 = strSourceText.IndexOf(@"\n", iend);
                        iend = iBlank;
                        if (((iLB1 < iend) || (iend < 0)) && (iLB1 >= 0))
                        {
                            iend = iLB1; boolLB = true;
                        }
                        else
                            if ((iLB2 < iend) || (iend < 0))
                            {
                                if (iLB2 >= 0) { iend = iLB2; boolLB = true; }                                
                            }
                        // With no break left, the run extends to the end of the text.
                        if (iend < 0)
                            iend = strSourceText.Length;
                        String str1 = strSourceText.Substring(ibeg, iend-ibeg);
                        sz = GetTextSize(graf, str1);
                        // A run ending at a line break always becomes its own line, even when it
                        // is wider than iWidth. The break is then skipped: two characters for a
                        // backslash-n pair, one for a newline.
                        if (boolLB)
                        {
                            TextLine txtline = new TextLine();
                            txtline.TextSize = sz;
                            txtline.Text = str1;
                            listLines.Add(txtline);
                            szTemp = sz;
                            strTemp = str1;
                            if (strSourceText[iend] == '\\')
                                iend++;
                            iend++;
                            iLastPos = iend;
                            ibeg = iend;
                        }
                        else
                            if (sz.Width > iWidth)
                            {
                                // No shorter run has fitted since this line began, so the overlong
                                // word is kept as a line of its own.
                                if (iLastPos == ibeg)
                                {   // Alles das gleiche? Keine Wortumbrüche
                                    TextLine txtline = new TextLine();
                                    txtline.TextSize = sz;
                                    txtline.Text = str1;
                                    listLines.Add(txtline);
                                    szTemp = sz;
                                    strTemp = str1;
                                }
                                else
                                {
                                    // Emits the last run that fit and restarts after its space.
                                    // For "aa bb cc" where only "aa bb" fits, "aa bb" becomes a
                                    // line and scanning resumes at "cc".
                                    TextLine txtline = new TextLine();
                                    txtline.TextSize = szTemp;
                                    txtline.Text = strTemp;
                                    listLines.Add(txtline);
                                    iend = iLastPos;
                                }
                                // Steps past the space at the break so the next line does not
                                // start with it.
                                iend++;
                                iLastPos = iend;
                                ibeg = iend;
                            }
                            else
                            {   // Weiter scannen
                                // The run reaches the end of the text and fits, so it is the last
                                // line.
                                if (iend >= strSourceText.Length)
                                {   // Rest, aber kein Ende
                                    TextLine txtline = new TextLine();
                                    txtline.TextSize = sz;
                                    txtline.Text = str1;
                                    listLines.Add(txtline);
                                    break;
                                }
                                else
                                {
                                    // Remembers this fitting run and steps past its space to try a
                                    // longer one.
                                    iLastPos = iend;
                                    szTemp = sz;
                                    strTemp = str1;
                                    iend++;
                                }
                            }
                    }
                }

                // Lines of 80x15 and 60x15 give an szResult of 80x30: the widest line by the sum
                // of the heights.
                foreach (TextLine txt in listLines)
                {
                    szResult.Height += txt.TextSize.Height;
                    if (txt.TextSize.Width > szResult.Width)
                        szResult.Width = txt.TextSize.Width;
                }                    
                boolResult = true;
               }
            catch
            {
            }
            return boolResult;
        }

        /// <summary>
        /// Returns a new managed Font for the handle on each call; the class's own methods dispose
        /// theirs with using.
        /// </summary>
        public Font FromHandle()
        {
            return Font.FromHfont(this._handleFont);
        }

    }

}
