/*
 * Draws an optional caption and an optional timestamp directly onto a finished capture bitmap,
 * each sized from its measured text and placed at one of several edge positions. The caption uses
 * CaptionText as given, while the timestamp text is built from the current local time in a fixed
 * or custom format. Each item may sit on a solid rectangle in the opposite color of its text, and
 * the timestamp is drawn after the caption, so it lands on top where the two overlap.
 */
using System;
using System.Drawing;

using EvneNex.Elements;
using LandaTro;

namespace PelmeRia.ImageCapture
{
    class ImageCaptureCaptions
    {
        /// <summary>
        /// Modifies bmpFinal in place; every setting is read from RunningValue, and a position of
        /// None skips that item completely.
        /// </summary>
        public static void DrawImageCaptureCaptions(Bitmap bmpFinal, ITInputImageCapture imgcap)
        {
            // Shared by both blocks; the timestamp block overwrites the caption's measurement
            // before using it.
            Size sizeText;

            using (Graphics grfx = Graphics.FromImage(bmpFinal))
            {
                // Render caption text if desired

                if (imgcap.CaptionPosition.RunningValue != ITInputImageCapture.CaptionPositions.None)
                {
                    using (TextRenderCE cap_font = new TextRenderCE("Tahoma", imgcap.CaptionFontHeight.RunningValue))
                    {
                        int xPosCaption = 0;
                        int yPosCaption = 0;

                        sizeText = cap_font.GetTextSize(grfx, imgcap.CaptionText.RunningValue);
                        // Multiplying before dividing keeps precision in integer math: a 205-pixel
                        // width becomes 205*11/10 = 225, whereas dividing first would give 220.
                        sizeText.Width = sizeText.Width * 11 / 10;  // widen the text area by a tenth

                        // Any position not matched here keeps the origin at 0,0, the upper left
                        // corner. With a 640-pixel bitmap and 225-pixel text, center gives x = 207
                        // and right gives x = 415; text wider than the bitmap gives a negative x
                        // and is clipped on the left.
                        switch (imgcap.CaptionPosition.RunningValue)
                        {
                            case ITInputImageCapture.CaptionPositions.UpperCenter:
                                xPosCaption = (bmpFinal.Width - sizeText.Width) / 2;
                                break;

                            case ITInputImageCapture.CaptionPositions.UpperRight:
                                xPosCaption = bmpFinal.Width - sizeText.Width;
                                break;

                            case ITInputImageCapture.CaptionPositions.LowerLeft:
                                yPosCaption = bmpFinal.Height - sizeText.Height;
                                break;

                            case ITInputImageCapture.CaptionPositions.LowerCenter:
                                xPosCaption = (bmpFinal.Width - sizeText.Width) / 2;
                                yPosCaption = bmpFinal.Height - sizeText.Height;
                                break;

                            case ITInputImageCapture.CaptionPositions.LowerRight:
                                xPosCaption = bmpFinal.Width - sizeText.Width;
                                yPosCaption = bmpFinal.Height - sizeText.Height;
                                break;
                        }

                        // The backing box uses the opposite of the text color, so black text gets
                        // a white box and white text gets a black box.
                        if (!imgcap.CaptionFontTransparent.RunningValue)
                        {
                            using (Brush cap_back = new SolidBrush(imgcap.CaptionFontBlack.RunningValue ? Color.White : Color.Black))
                            {
                                grfx.FillRectangle(cap_back, xPosCaption, yPosCaption, sizeText.Width, sizeText.Height);
                            }
                        }

                        cap_font.DrawString(grfx, imgcap.CaptionText.RunningValue, xPosCaption, yPosCaption, imgcap.CaptionFontBlack.RunningValue ? Color.Black : Color.White);
                    }
                }

                // Render Timestamp Text if desired

                if (imgcap.TimestampPosition.RunningValue != ITInputImageCapture.CaptionPositions.None)
                {
                    using (TextRenderCE timestamp_font = new TextRenderCE("Tahoma", imgcap.TimestampFontHeight.RunningValue))
                    {
                        int xPosTimestamp = 0;
                        int yPosTimestamp = 0;
                        String timestamp = "";

                        switch (imgcap.TimestampFormat.RunningValue)
                        {
                            case ITInputImageCapture.TimestampFormats.NoDate:
                                break;

                            case ITInputImageCapture.TimestampFormats.DateTime:
                                // The "/" in these patterns is the current culture's date
                                // separator, so the output can differ between device cultures.
                                timestamp = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss");
                                break;

                            case ITInputImageCapture.TimestampFormats.Date:
                                timestamp = DateTime.Now.ToString("MM/dd/yyyy");
                                break;

                            case ITInputImageCapture.TimestampFormats.Time:
                                timestamp = DateTime.Now.ToString("HH:mm:ss");
                                break;

                            case ITInputImageCapture.TimestampFormats.Custom:
                                // An invalid custom pattern throws a FormatException, which is
                                // swallowed, leaving the timestamp empty so nothing is drawn.
                                try { timestamp = DateTime.Now.ToString(imgcap.TimestampFormatCustom.RunningValue); }
                                catch { }
                                break;
                        }

                        // Trimming also skips a custom pattern that produces only spaces, so no
                        // empty background box is painted.
                        if (timestamp.Trim().Length > 0)
                        {
                            sizeText = timestamp_font.GetTextSize(grfx, timestamp);
                            sizeText.Width = sizeText.Width * 11 / 10;  // widen the text area by a tenth

                            switch (imgcap.TimestampPosition.RunningValue)
                            {
                                case ITInputImageCapture.CaptionPositions.UpperCenter:
                                    xPosTimestamp = (bmpFinal.Width - sizeText.Width) / 2;
                                    break;

                                case ITInputImageCapture.CaptionPositions.UpperRight:
                                    xPosTimestamp = bmpFinal.Width - sizeText.Width;
                                    break;

                                case ITInputImageCapture.CaptionPositions.LowerLeft:
                                    yPosTimestamp = bmpFinal.Height - sizeText.Height;
                                    break;

                                case ITInputImageCapture.CaptionPositions.LowerCenter:
                                    xPosTimestamp = (bmpFinal.Width - sizeText.Width) / 2;
                                    yPosTimestamp = bmpFinal.Height - sizeText.Height;
                                    break;

                                case ITInputImageCapture.CaptionPositions.LowerRight:
                                    xPosTimestamp = bmpFinal.Width - sizeText.Width;
                                    yPosTimestamp = bmpFinal.Height - sizeText.Height;
                                    break;
                            }

                            if (!imgcap.TimestampFontTransparent.RunningValue)
                            {
                                using (Brush time_back = new SolidBrush(imgcap.TimestampFontBlack.RunningValue ? Color.White : Color.Black))
                                {
                                    grfx.FillRectangle(time_back, xPosTimestamp, yPosTimestamp, sizeText.Width, sizeText.Height);
                                }
                            }

                            timestamp_font.DrawString(grfx, timestamp, xPosTimestamp, yPosTimestamp, imgcap.TimestampFontBlack.RunningValue ? Color.Black : Color.White);
                        }
                    }
                }
            }
        }
    }
}
