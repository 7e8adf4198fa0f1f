/*
 * Stamps an optional caption and an optional timestamp onto an existing bitmap, changing it in
 * place. Each text goes through the same steps: skip it if its position is Off, measure it, pad
 * the width, pick a corner or centered spot, optionally fill a solid box behind it, then draw it.
 * The caption is drawn first, so a timestamp placed at the same spot lands on top of it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VeldeZo;
using EvneNex.Elements;

namespace PelmeRia.ImageCapture
{
	/// <summary>
	/// Draws captions and timestamps on bitmaps
	/// </summary>
	internal class ImageCaptureCaptions
	{
		/// <summary>
		/// Add caption and timestamp to image
		/// </summary>
		/// <param name="bmpFinal">Bitmap</param>
		/// <param name="imgcap">Image capture element</param>
		public static void DrawImageCaptureCaptions(Bitmap bmpFinal, ITInputImageCapture imgcap)
		{
			using (Graphics g = Graphics.FromImage(bmpFinal))
			{
				if (imgcap.CaptionPosition.RunningValue != ITInputImageCapture.CaptionPositions.Off)
				{
					using (TextRenderPC txtRend = new TextRenderPC("Tahoma", imgcap.CaptionFontHeight.RunningValue, 0, false, false, false, false))
					{
						int intX = 0;
						int intY = 0;
						Size szText = txtRend.GetTextSize(g, imgcap.CaptionText.RunningValue);
						// The measured width is widened by a tenth using integer math, so 200
						// becomes 220. This padded width sets both the placement and the
						// background box.
						szText.Width = (szText.Width * 11) / 10;
						switch (imgcap.CaptionPosition.RunningValue)
						{
							case ITInputImageCapture.CaptionPositions.UpperLeft:
								break;
							case ITInputImageCapture.CaptionPositions.UpperCenter:
								// Centering example: a 640-wide bitmap and 220-wide text give x =
								// (640 - 220) / 2 = 210. Cases that set no coordinate keep 0, so
								// upper positions sit at the top edge and left positions at the
								// left edge.
								intX = (bmpFinal.Width - szText.Width) / 2;
								break;
							case ITInputImageCapture.CaptionPositions.UpperRight:
								intX = bmpFinal.Width - szText.Width;
								break;
							case ITInputImageCapture.CaptionPositions.LowerLeft:
								intY = bmpFinal.Height - szText.Height;
								break;
							case ITInputImageCapture.CaptionPositions.LowerCenter:
								intX = (bmpFinal.Width - szText.Width) / 2;
								intY = bmpFinal.Height - szText.Height;
								break;
							case ITInputImageCapture.CaptionPositions.LowerRight:
								intX = bmpFinal.Width - szText.Width;
								intY = bmpFinal.Height - szText.Height;
								break;
						}
						if (!imgcap.CaptionFontTransparent.RunningValue)
						{
							// The box uses the opposite of the text colour, so black text gets a
							// white box and white text a black box. Filling it before DrawString
							// keeps the text above the box.
							using (Brush brushSolid = new SolidBrush(imgcap.CaptionFontBlack.RunningValue ? Color.White : Color.Black))
							{
								g.FillRectangle(brushSolid, intX, intY, szText.Width, szText.Height);
							}
						}
						txtRend.DrawString(g, imgcap.CaptionText.RunningValue, intX, intY, imgcap.CaptionFontBlack.RunningValue ? Color.Black : Color.White);
					}
				}
				if (imgcap.TimestampPosition.RunningValue != ITInputImageCapture.CaptionPositions.Off)
				{
					using (TextRenderPC txtRend = new TextRenderPC("Tahoma", imgcap.TimestampFontHeight.RunningValue, 0, false, false, false, false))
					{
						int intX = 0;
						int intY = 0;
						//Get timestamp
						string sTimestamp = "";
						// Timestamps read the local clock at the moment of the call, and NoDate
						// leaves the string empty.
						switch (imgcap.TimestampFormat.RunningValue)
						{
							case ITInputImageCapture.TimestampFormats.NoDate:
								break;
							case ITInputImageCapture.TimestampFormats.DateTime:
								sTimestamp = DateTime.Now.ToString("MM/dd/yyyy HH:mm:ss");
								break;
							case ITInputImageCapture.TimestampFormats.Date:
								sTimestamp = DateTime.Now.ToString("MM/dd/yyyy");
								break;
							case ITInputImageCapture.TimestampFormats.Time:
								sTimestamp = DateTime.Now.ToString("HH:mm:ss");
								break;
							case ITInputImageCapture.TimestampFormats.Custom:
								// A custom format that makes ToString throw is swallowed here,
								// which leaves the string empty.
								try
								{
									sTimestamp = DateTime.Now.ToString(imgcap.TimestampFormatCustom.RunningValue);
								}
								catch
								{
								}
								break;
						}
						// An empty or whitespace-only result skips the timestamp entirely, so no
						// background box is painted either.
						if (sTimestamp.Trim().Length > 0)
						{
							Size szText = txtRend.GetTextSize(g, sTimestamp);
							szText.Width = (szText.Width * 11) / 10;
							// Placement mirrors the caption block but uses the timestamp's own
							// padded size and its own position setting.
							switch (imgcap.TimestampPosition.RunningValue)
							{
								case ITInputImageCapture.CaptionPositions.UpperLeft:
									break;
								case ITInputImageCapture.CaptionPositions.UpperCenter:
									intX = (bmpFinal.Width - szText.Width) / 2;
									break;
								case ITInputImageCapture.CaptionPositions.UpperRight:
									intX = bmpFinal.Width - szText.Width;
									break;
								case ITInputImageCapture.CaptionPositions.LowerLeft:
									intY = bmpFinal.Height - szText.Height;
									break;
								case ITInputImageCapture.CaptionPositions.LowerCenter:
									intX = (bmpFinal.Width - szText.Width) / 2;
									intY = bmpFinal.Height - szText.Height;
									break;
								case ITInputImageCapture.CaptionPositions.LowerRight:
									intX = bmpFinal.Width - szText.Width;
									intY = bmpFinal.Height - szText.Height;
									break;
							}
							if (!imgcap.TimestampFontTransparent.RunningValue)
							{
								using (Brush brushSolid = new SolidBrush(imgcap.TimestampFontBlack.RunningValue ? Color.White : Color.Black))
								{
									g.FillRectangle(brushSolid, intX, intY, szText.Width, szText.Height);
								}
							}
							txtRend.DrawString(g, sTimestamp, intX, intY, imgcap.TimestampFontBlack.RunningValue ? Color.Black : Color.White);
						}
					}
				}
			}
		}
	}
}
