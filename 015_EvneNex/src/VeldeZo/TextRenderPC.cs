using System;
using System.Drawing;
using System.Collections.Generic;

namespace VeldeZo
{
    /// <summary>
    /// PC twin of LandaTro.TextRenderCE: owns one GDI+ font created in the constructor, measures and
    /// draws single lines with it and wraps text to a width. Dispose releases the font.
    /// </summary>
    class TextRenderPC : IDisposable
    {
        /// <summary>
        /// When true, sizes come from Graphics.MeasureString with its default padding, as the CE
        /// class's managed path does; otherwise the tight extent of the glyphs is measured.
        /// </summary>
        public bool UseMeasureString = false;
        Font _Font;
        StringFormat _Format;

        /// <summary>
        /// FontHeight is the cell height in pixels, as in a LOGFONT; a negative value is the
        /// character height. FontWidth has no GDI+ equivalent and the font keeps its own widths.
        /// </summary>
        public TextRenderPC(string FontName, int FontHeight, int FontWidth, bool Bold, bool Italic, bool Underline, bool Strikeout)
        {
            FontStyle style = FontStyle.Regular;
            if (Bold) style |= FontStyle.Bold;
            if (Italic) style |= FontStyle.Italic;
            if (Underline) style |= FontStyle.Underline;
            if (Strikeout) style |= FontStyle.Strikeout;

            _Font = new Font(FontName, Math.Max(1, Math.Abs(FontHeight)), style, GraphicsUnit.Pixel);
            // A positive height is ascent plus descent, so the em size is scaled down to match.
            int iCell = _Font.FontFamily.GetCellAscent(style) + _Font.FontFamily.GetCellDescent(style);
            if (FontHeight > 0 && iCell > 0)
            {
                Font fontCell = _Font;
                _Font = new Font(FontName, FontHeight * (float)fontCell.FontFamily.GetEmHeight(style) / iCell, style, GraphicsUnit.Pixel);
                fontCell.Dispose();
            }
            _Format = (StringFormat)StringFormat.GenericTypographic.Clone();
            _Format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap;
        }

        public void Dispose()
        {
            _Font.Dispose();
            _Format.Dispose();
        }

        public Size GetTextSize(Graphics g, string TextLine)
        {
            if (UseMeasureString)
            {
                SizeF sizef = g.MeasureString(TextLine, _Font);
                return new Size((int)(sizef.Width), (int)(sizef.Height));
            }
            SizeF size = g.MeasureString(TextLine, _Font, new PointF(0, 0), _Format);
            return new Size((int)Math.Ceiling(size.Width), (int)Math.Ceiling(Math.Max(size.Height, _Font.GetHeight(g))));
        }

        /// <summary>
        /// Draws at X, Y with a transparent background. A non-empty rectClip limits the drawing to
        /// that rectangle; the caller's clip is put back afterwards.
        /// </summary>
        public void DrawText(Graphics g, string TextLine, int X, int Y, Color cTextColor, Rectangle rectClip = new Rectangle())
        {
            Region regionOld = null;
            if (!rectClip.IsEmpty)
            {
                regionOld = g.Clip;
                g.SetClip(rectClip, System.Drawing.Drawing2D.CombineMode.Intersect);
            }
            using (SolidBrush sb = new SolidBrush(cTextColor))
            {
                g.DrawString(TextLine, _Font, sb, X, Y, _Format);
            }
            if (regionOld != null)
            {
                g.Clip = regionOld;
                regionOld.Dispose();
            }
        }

        public void DrawString(Graphics g, string TextLine, int X, int Y, Color cTextColor)
        {
            using (SolidBrush sb = new SolidBrush(cTextColor))
            {
                g.DrawString(TextLine, _Font, sb, X, Y);
            }
        }

        public class TextLine
        {
            public String Text = "";
            public Size TextSize;
        }

        /// <summary>
        /// Wraps text to iWidth as the CE class does: breaks at spaces, newline characters and the
        /// two-character sequence backslash-n; a word wider than iWidth stays one over-long line,
        /// and text stays one line when iHeight is below 1.5 line heights. Returns false only after
        /// an exception, in which case listLines may be partial.
        /// </summary>
        public bool SplitText(Graphics graf, int iWidth, int iHeight, string strSourceText, out Size szResult, out List<TextLine> listLines)
        {
            bool boolResult = false;
            listLines = new List<TextLine>();
            szResult = new Size();
            try
            {
                Size sz = GetTextSize(graf, strSourceText);
                if (sz.Width < iWidth && strSourceText.IndexOf(@"\n") < 0 && strSourceText.IndexOf("\n") < 0 || iHeight < (sz.Height * 1.5))
                {
                    listLines.Add(new TextLine { Text = strSourceText, TextSize = sz });
                }
                else
                {
                    int ibeg = 0;
                    int iend = 0;
                    int iLastPos = 0;
                    Size szTemp = new Size();
                    String strTemp = "";
                    while (iend < strSourceText.Length)
                    {
                        bool boolLB = false;
                        int iBlank = strSourceText.IndexOf(" ", iend);
                        int iLB1 = strSourceText.IndexOf("\n", iend);
                        int iLB2 = strSourceText.IndexOf(@"\n", iend);
                        iend = iBlank;
                        if (((iLB1 < iend) || (iend < 0)) && (iLB1 >= 0))
                        {
                            iend = iLB1; boolLB = true;
                        }
                        else if (((iLB2 < iend) || (iend < 0)) && (iLB2 >= 0))
                        {
                            iend = iLB2; boolLB = true;
                        }
                        if (iend < 0)
                            iend = strSourceText.Length;
                        // Each candidate runs from the line start, so the whole line is measured.
                        String strLine = strSourceText.Substring(ibeg, iend - ibeg);
                        sz = GetTextSize(graf, strLine);
                        if (boolLB)
                        {
                            listLines.Add(new TextLine { Text = strLine, TextSize = sz });
                            szTemp = sz;
                            strTemp = strLine;
                            if (strSourceText[iend] == '\\')
                                iend++;
                            iend++;
                            iLastPos = iend;
                            ibeg = iend;
                        }
                        else if (sz.Width > iWidth)
                        {
                            if (iLastPos == ibeg)
                            {
                                listLines.Add(new TextLine { Text = strLine, TextSize = sz });
                                szTemp = sz;
                                strTemp = strLine;
                            }
                            else
                            {
                                // Back to the last blank that fitted; the increment steps past it.
                                listLines.Add(new TextLine { Text = strTemp, TextSize = szTemp });
                                iend = iLastPos;
                            }
                            iend++;
                            iLastPos = iend;
                            ibeg = iend;
                        }
                        else if (iend >= strSourceText.Length)
                        {
                            listLines.Add(new TextLine { Text = strLine, TextSize = sz });
                        }
                        else
                        {
                            iLastPos = iend;
                            szTemp = sz;
                            strTemp = strLine;
                            iend++;
                        }
                    }
                }

                // Total size is the widest line by the sum of line heights.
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
        /// Returns a new Font on every call; callers dispose it.
        /// </summary>
        public Font FromHandle()
        {
            return (Font)_Font.Clone();
        }
    }
}
