/*
 * Renders report objects (boxes and lines, images, subreports, tables and text) onto a GDI+
 * Graphics, scaling design units to the pixels of the target rectangle, and converts image files
 * into packed 1-bit dithered bit buffers. Each Draw evaluates the object's properties first,
 * returns early for hidden objects during evaluation, computes a scaled pixel rectangle, and
 * shifts it down when RelativeTo names a script table with more than one row. Table drawing calls
 * text drawing once per cell per row, passing iCellLeft by ref so cells lay out left to right.
 * bEvaluate separates a live render from a design view: hatched placeholders, selection hatching
 * and gray outlines appear only when it is false. Exceptions are logged and not rethrown.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace ReportImage
{
	#region Drawing Routines...

	/// <summary>
	/// Draws a box object as a rectangle outline, or as a single horizontal or vertical line
	/// through the centre of its bounds.
	/// </summary>
	internal class ReportImage_Box
	{
		public static void Draw(Graphics graf, Rectangle rectBounds, EvneNex.ITProgramCore Program, bool bEvaluate, 
				EvneNex.Reports.ITReport Report, EvneNex.Reports.ITReportObject_Box box)
		{
			try
			{
				// Properties must be evaluated before any RunningValue is read; the hidden test
				// applies only when evaluating, so the designer still shows hidden objects.
				box.EvaluateProperties(Program, bEvaluate);
				if (box.ObjectHidden.RunningValue && bEvaluate) return;

				// Scale factors are pixels of rectBounds per design unit; for example 850 pixels
				// over a design width of 10 gives 85, so a Left of 2 becomes 170 pixels.
				double scaleX = rectBounds.Width / Report.ReportWidth.DesignValue;
				double scaleY = rectBounds.Height / Report.ReportHeight.DesignValue;
				// Casting to int truncates each coordinate, so fractional pixels are dropped
				// rather than rounded.
				int left = (int)(box.Left.RunningValue * scaleX);
				int top = (int)(box.Top.RunningValue * scaleY);
				int width = (int)(box.Width.RunningValue * scaleX);
				int height = (int)(box.Height.RunningValue * scaleY);

				// Handle Offset for RelativeTo
				if (box.RelativeTo.DesignValue.Trim().Length > 0 && bEvaluate) {
					// The object follows a table that grows with its script table: with 4 rows and
					// a table height of 20 pixels after scaling, top moves down 20 * 3 = 60
					// pixels. Only done when evaluating, and only if a report table is found for
					// that script table name.
					EvneNex.Reports.ITReportObject_Table tableRelative = Report.listReportObjects.GetReportTableUsingScriptTable(box.RelativeTo.DesignValue);
					if (tableRelative != null) {
						int iRowCount = Program.ScriptTables.TableRowCount(box.RelativeTo.DesignValue);
						if (iRowCount > 1) {
							// The height is truncated before the multiply, so any rounding loss is
							// repeated once per extra row.
							int iHeight = (int)(tableRelative.Height.DesignValue * scaleY);
							iHeight *= iRowCount - 1;
							top += iHeight;
						}
					}
				}

				Rectangle rect = new Rectangle(left, top, width, height);
				// A border width of zero or less draws nothing at all, including the line types.
				if (box.BorderWidth.RunningValue > 0) {
					using (Pen pen = new Pen(box.BorderColor.RunningValue, box.BorderWidth.RunningValue)) {
						int X1, X2, Y1, Y2;
						// X1 and Y1 are the horizontal and vertical centres of the box; a line is
						// drawn through the centre rather than along an edge.
						X1 = left + width / 2;
						Y1 = top + height / 2;
						X2 = left + width;
						Y2 = top + height;
						// BoxType values other than the three handled here draw nothing.
						switch (box.BoxType.RunningValue) {
							case EvneNex.Reports.ITReportObject_Box.BoxTypes.Box:
								graf.DrawRectangle(pen, rect);
								break;
							case EvneNex.Reports.ITReportObject_Box.BoxTypes.HorzLine:
								graf.DrawLine(pen, left, Y1, X2, Y1);
								break;
							case EvneNex.Reports.ITReportObject_Box.BoxTypes.VertLine:
								graf.DrawLine(pen, X1, top, X1, Y2);
								break;
						}
					}
				}
			}
			catch (Exception e)
			{
				NorsaTec.ErrorLogging.LogException(e);
			}
		}
	}

	/// <summary>
	/// Draws an image object from a file, and provides conversion of an image file into a 1-bit
	/// dithered bit buffer.
	/// </summary>
	internal class ReportImage_Image
	{
		public static void Draw(Graphics graf, Rectangle rectBounds, EvneNex.ITProgramCore Program, bool bEvaluate, 
				EvneNex.Reports.ITReport Report, EvneNex.Reports.ITReportObject_Image image)
		{
			try
			{
				image.EvaluateProperties(Program, bEvaluate);
				if (image.ObjectHidden.RunningValue && bEvaluate) return;

				double scaleX = rectBounds.Width / Report.ReportWidth.DesignValue;
				double scaleY = rectBounds.Height / Report.ReportHeight.DesignValue;
				int left = (int)(image.Left.RunningValue * scaleX);
				int top = (int)(image.Top.RunningValue * scaleY);
				int width = (int)(image.Width.RunningValue * scaleX);
				int height = (int)(image.Height.RunningValue * scaleY);

				// Handle Offset for RelativeTo
				if (image.RelativeTo.DesignValue.Trim().Length > 0 && bEvaluate) {
					EvneNex.Reports.ITReportObject_Table tableRelative = Report.listReportObjects.GetReportTableUsingScriptTable(image.RelativeTo.DesignValue);
					if (tableRelative != null) {
						int iRowCount = Program.ScriptTables.TableRowCount(image.RelativeTo.DesignValue);
						if (iRowCount > 1) {
							int iHeight = (int)(tableRelative.Height.DesignValue * scaleY);
							iHeight *= iRowCount - 1;
							top += iHeight;
						}
					}
				}

				Rectangle rect = new Rectangle(left, top, width, height);
				bool bImageShown = false;
				// The path is converted first with false; the form with true is tried only when
				// the first result does not exist on disk.
				string strImageFile = Program.ConvertPathToITBPath(image.ImageFile.RunningValue, false);
				if (!File.Exists(strImageFile)) {
					strImageFile = Program.ConvertPathToITBPath(image.ImageFile.RunningValue, true);
				}
				if (File.Exists(strImageFile)) {
					// Load or draw failures are ignored here, leaving bImageShown false so the
					// design placeholder can be drawn instead.
					try {
						using (Image imageFile = new Bitmap(strImageFile)) {
							graf.DrawImage(imageFile, left, top, width, height);
							bImageShown = true;
						}
					}
					catch { }
				}
				// A missing image gets a hatched, outlined placeholder only in design mode; during
				// evaluation the area is left untouched.
				if (!bImageShown & !bEvaluate) {
					using (HatchBrush brush = new HatchBrush(HatchStyle.ForwardDiagonal, Color.DarkGray, Color.White)) {
						// Fill Rectangle
						graf.FillRectangle(brush, left, top, width, height);
					}
					using (Pen pen = new Pen(Color.DarkGray, 1)) {
						graf.DrawRectangle(pen, left, top, width, height);
					}
				}
			}
			catch (Exception e)
			{
				NorsaTec.ErrorLogging.LogException(e);
			}
		}

		/// <summary>
		/// Scales the file to the desired size on a white canvas, dithers it to 1 bit per pixel and
		/// copies the packed rows out. Returns false with baBits null and both sizes 0 when the
		/// file is missing or any step throws. iWidth is the row stride in bytes, not pixels: a
		/// desired width of 100 gives a 104-pixel canvas, 13 bytes of pixel data per row, and a
		/// stride that may be larger because rows are padded.
		/// </summary>
		public static bool ConvertImageToBits(string strImageFile, int iDesiredWidth, int iDesiredHeight, out byte[] baBits, out int iWidth, out int iHeight) {
			bool bConverted = false;
			baBits = null;
			iWidth = 0; iHeight = 0;
			try {
				if (File.Exists(strImageFile)) {
					using (Bitmap bmpImage = new Bitmap(strImageFile)) {
						// Width is rounded up to a whole number of bytes: (100 + 7) / 8 * 8 = 104;
						// the extra columns stay white.
						using (Bitmap bmpTarget = new Bitmap((iDesiredWidth + 7) / 8 * 8, iDesiredHeight)) {
							using (Graphics graf = Graphics.FromImage(bmpTarget)) {
								graf.InterpolationMode = InterpolationMode.High;
								graf.CompositingQuality = CompositingQuality.HighQuality;
								graf.SmoothingMode = SmoothingMode.AntiAlias;
								// Clearing to white first means transparent parts and the padding
								// columns come out as light pixels after dithering.
								graf.Clear(Color.White);
								graf.DrawImage(bmpImage, 0, 0, iDesiredWidth, iDesiredHeight);
								using (Bitmap bmpOutput = DitherTo1Bit(bmpTarget)) {
									Rectangle rectDrawArea = new Rectangle(0, 0, bmpOutput.Width, bmpOutput.Height);
									BitmapData data = null;
									int nScanSize = 0;
									try {
										// Locking in the bitmap's own 1-bit format makes the
										// copied bytes the packed rows themselves.
										data = bmpOutput.LockBits(rectDrawArea, System.Drawing.Imaging.ImageLockMode.ReadOnly, bmpOutput.PixelFormat);
										IntPtr buff = data.Scan0;
										nScanSize = data.Stride;
										int nBuffSize = data.Stride * bmpOutput.Height;
										baBits = new byte[nBuffSize];
										Marshal.Copy(buff, baBits, 0, nBuffSize);
										iWidth = nScanSize;
										iHeight = bmpOutput.Height;
										bConverted = true;
									}
									finally {
										// UnlockBits is called only when LockBits succeeded and
										// returned data.
										if (data != null) {
											bmpOutput.UnlockBits(data);
										}
									}
								}
							}
						}
					}
				}
			}
			catch (Exception e) {
				NorsaTec.ErrorLogging.LogException(e);
			}
			return bConverted;
		}

		#region I M A G E   C O N V E R S I O N   F U N C T I O N S...
		/// <summary>
		/// Floyd–Steinberg error diffusion to a 1-bit image: each pixel is thresholded at mid-grey
		/// and its error is spread to unvisited neighbours with weights 7, 3, 5 and 1 sixteenths.
		/// Pixels are visited left to right, top to bottom, which the diffusion relies on.
		/// </summary>
		static Bitmap DitherTo1Bit(Bitmap input) {
			int w = input.Width;
			int h = input.Height;
			byte[] masks = new byte[] { 0x80, 0x40, 0x20, 0x10, 0x08, 0x04, 0x02, 0x01 };

			Bitmap output = new Bitmap(w, h, PixelFormat.Format1bppIndexed);

			// Signed grey levels from -32 (black) to +32 (white), with diffused error added in
			// place as pixels are processed.
			sbyte[,] grays = new sbyte[w, h];

			// Locking as 24bpp RGB converts any source format; bytes in each pixel are ordered
			// blue, green, red, hence the +2, +1, +0 offsets below.
			BitmapData input_data = input.LockBits(
				new Rectangle(0, 0, w, h),
				System.Drawing.Imaging.ImageLockMode.ReadOnly,
				PixelFormat.Format24bppRgb);
			try {
				IntPtr ptr = input_data.Scan0;
				byte[] inrow = new byte[input_data.Stride];

				for (int y = 0; y < input_data.Height; y++) {
					// Copies one stride of the locked data, which includes any row padding; only
					// the first w pixels are read.
					Marshal.Copy(ptr, inrow, 0, inrow.Length);
					for (int x = 0; x < w; x++) {
						// Maps luminance 0..1 to -32..+32: white gives 32, black gives -32,
						// mid-grey gives 0.
						grays[x, y] = (sbyte)(64 * (GetGreyLevel(inrow[x * 3 + 2], inrow[x * 3 + 1], inrow[x * 3]) - 0.5));
					}
					ptr += input_data.Stride;
				}
			}
			finally {
				input.UnlockBits(input_data);
			}

			BitmapData output_data = output.LockBits(
				new Rectangle(0, 0, output.Width, output.Height),
				System.Drawing.Imaging.ImageLockMode.WriteOnly,
				PixelFormat.Format1bppIndexed);
			try {
				IntPtr ptr = output_data.Scan0;
				for (int y = 0; y < h; y++) {
					// A fresh zeroed row each line means pixels not set below stay as bit 0.
					byte[] outrow = new byte[output_data.Stride];

					for (int x = 0; x < w; x++) {
						// A pixel above mid-grey sets its bit; zero and below leave it clear.
						bool black = (grays[x, y] > 0);
						// Bits are packed most significant first: pixel 10 goes in byte 1 with
						// mask 0x20.
						if (black) outrow[x / 8] |= masks[x % 8];

						// Error is the distance from the chosen level: a value of 10 chosen as +32
						// gives -22, and the right neighbour then gets 7 * -22 / 16 = -9 after
						// integer truncation.
						sbyte err = (sbyte)(grays[x, y] - (black ? 32 : -32));

						// Neighbours beyond the image edges are skipped, so error that would fall
						// outside is dropped.
						if (x < w - 1) grays[x + 1, y] += (sbyte)(7 * err / 16);
						if (y < h - 1) {
							if (x > 0) grays[x - 1, y + 1] += (sbyte)(3 * err / 16);
							grays[x, y + 1] += (sbyte)(5 * err / 16);
							if (x < w - 1) grays[x + 1, y + 1] += (sbyte)(err / 16);
						}
					}
					// Writes the whole stride, including padding bytes, which stay zero.
					Marshal.Copy(outrow, 0, ptr, output_data.Stride);
					ptr += output_data.Stride;
				}
			}
			finally {
				output.UnlockBits(output_data);
			}

			return output;
		}

		/// <summary>
		/// Weighted luminance using the ITU-R BT.601 coefficients, scaled to 0..1.
		/// </summary>
		static double GetGreyLevel(byte r, byte g, byte b) {
			return (r * 0.299 + g * 0.587 + b * 0.114) / 255.0;
		}
		#endregion
	}

	/// <summary>
	/// Draws a subreport by rendering the named child report into its own bitmap and drawing that
	/// bitmap, clipped to the object's rectangle.
	/// </summary>
	internal class ReportImage_Subreport
	{
		public static void Draw(Graphics graf, Rectangle rectBounds, EvneNex.ITProgramCore Program, bool bEvaluate, 
				EvneNex.Reports.ITReport Report, EvneNex.Reports.ITReportObject_Subreport subreport, SizeF ReportDPI)
		{
			try
			{
				subreport.EvaluateProperties(Program, bEvaluate);
				if (subreport.ObjectHidden.RunningValue && bEvaluate) return;

				double scaleX = rectBounds.Width / Report.ReportWidth.DesignValue;
				double scaleY = rectBounds.Height / Report.ReportHeight.DesignValue;
				int left = (int)(subreport.Left.RunningValue * scaleX);
				int top = (int)(subreport.Top.RunningValue * scaleY);
				int width = (int)(subreport.Width.RunningValue * scaleX);
				int height = (int)(subreport.Height.RunningValue * scaleY);

				// Handle Offset for RelativeTo
				if (subreport.RelativeTo.DesignValue.Trim().Length > 0 && bEvaluate) {
					EvneNex.Reports.ITReportObject_Table tableRelative = Report.listReportObjects.GetReportTableUsingScriptTable(subreport.RelativeTo.DesignValue);
					if (tableRelative != null) {
						int iRowCount = Program.ScriptTables.TableRowCount(subreport.RelativeTo.DesignValue);
						if (iRowCount > 1) {
							int iHeight = (int)(tableRelative.Height.DesignValue * scaleY);
							iHeight *= iRowCount - 1;
							top += iHeight;
						}
					}
				}

				Rectangle rect = new Rectangle(left, top, width, height);

				// Look up the report by name, and go render it...
				EvneNex.Reports.ITReport reportSubreport = Program.listReports.GetReportByName(subreport.ReportName.DesignValue);
				if (reportSubreport != null) {
					// The child is sized by its own design size times ReportDPI, not by this
					// report's scale: a width of 8 at 100 per unit gives 800 pixels.
					int iChildWidth = (int)(reportSubreport.ReportWidth.DesignValue * ReportDPI.Width);
					int iChildHeight = (int)(reportSubreport.ReportHeight.DesignValue * ReportDPI.Height);
					Rectangle rChild = new Rectangle(0, 0, iChildWidth, iChildHeight);

					using (Bitmap bmp = new Bitmap(iChildWidth, iChildHeight)) {
						// Generate Child Image
						using (Graphics g2 = Graphics.FromImage(bmp)) {
							// Renders the child through a new ReportImage with the same Program,
							// bEvaluate and DPI, so subreports can nest further subreports.
							ReportImage rep = new ReportImage(reportSubreport);
							rep.ReportDPI = ReportDPI;
							rep.RenderToGraphics(g2, rChild, Program, bEvaluate, null);
						}

						// Render to parent image
						Region oldClip = graf.Clip;
						Rectangle rectClip = rect;
						graf.Clip = new Region(rectClip);
						graf.DrawImage(bmp, left, top);
						graf.Clip = oldClip;
					}
				}
			}
			catch (Exception e) {
				// Unlike the other objects, errors here are logged to file only.
				NorsaTec.ErrorLogging.LogExceptionToFileOnly(e);
			}
		}
	}

	/// <summary>
	/// Draws a table as repeated rows of cells, one row per script-table row when evaluating, then
	/// outlines the whole table.
	/// </summary>
	internal class ReportImage_Table
	{
		public static void Draw(Graphics graf, Rectangle rectBounds, EvneNex.ITProgramCore Program, bool bEvaluate, 
					EvneNex.Reports.ITReport Report, EvneNex.Reports.ITReportObject_Table table, EvneNex.Reports.ITReportObject SelectedContainedObject)
		{
			try
			{
				table.EvaluateProperties(Program, bEvaluate);
				if (table.ObjectHidden.RunningValue && bEvaluate) return;

				double scaleX = rectBounds.Width / Report.ReportWidth.DesignValue;
				double scaleY = rectBounds.Height / Report.ReportHeight.DesignValue;
				int left = (int)(table.Left.RunningValue * scaleX);
				int top = (int)(table.Top.RunningValue * scaleY);
				int width = (int)(table.Width.RunningValue * scaleX);
				int height = (int)(table.Height.RunningValue * scaleY);

				// Handle Offset for RelativeTo
				if (table.RelativeTo.DesignValue.Trim().Length > 0 && bEvaluate) {
					EvneNex.Reports.ITReportObject_Table tableRelative = Report.listReportObjects.GetReportTableUsingScriptTable(table.RelativeTo.DesignValue);
					if (tableRelative != null) {
						int iRowCount = Program.ScriptTables.TableRowCount(table.RelativeTo.DesignValue);
						if (iRowCount > 1) {
							int iHeight = (int)(tableRelative.Height.DesignValue * scaleY);
							iHeight *= iRowCount - 1;
							top += iHeight;
						}
					}
				}

				// How high is the whole table??
				int iTableHeight = 0;
				Rectangle rect = new Rectangle(left, top, width, height);
				// Number of rows to draw: 1 in design mode or when no table name is set, otherwise
				// the script table's row count. A count of 0 draws no cells and leaves
				// iTableHeight 0.
				int iTablePosY = 1;
				if (bEvaluate && table.TableName.DesignValue.Trim().Length > 0) {
					iTablePosY = Program.ScriptTables.TableRowCount(table.TableName.DesignValue);
				}
				for (int iTableCount = 0; iTableCount < iTablePosY; iTableCount++) {
					// Cell positions restart at the table's left edge for every row.
					int iCellLeft = left;
					// Render the table (cells) in this row at the PosY
					for (int i = 0; i < table.listCells.Count; i++) {
						EvneNex.Reports.ITReportObject_TableCell cell = table.listCells.GetObjectAt(i) as EvneNex.Reports.ITReportObject_TableCell;
						bool bLastCell = (i == table.listCells.Count - 1);
						bool bSelected = (cell == SelectedContainedObject);
						// Row numbers passed on are 1-based; the callee advances iCellLeft by each
						// cell's width.
						ReportImage_Text.Draw(graf, rectBounds, Program, bEvaluate, Report, cell, true, 
							rect, ref iCellLeft, bLastCell, bSelected, iTableCount + 1, table.TableName.DesignValue);
					}
					// Every row uses the table object's own scaled height; the row rectangle then
					// moves down by that height.
					iTableHeight += rect.Height;

					// Increment PosY for next row...
					rect.Offset(0, rect.Height);
				}

				// Draw Bounding Box Around Entire Table
				Rectangle rectTable = new Rectangle(left, top, width, iTableHeight);

				Color clrPen = Color.LightGray;
				// Design mode draws a light gray 1-pixel outline even without a border; evaluation
				// draws one only when BorderWidth is above zero.
				int iThickness = (bEvaluate) ? 0 : 1;
				if (table.BorderWidth.RunningValue > 0) {
					clrPen = table.BorderColor.RunningValue;
					iThickness = table.BorderWidth.RunningValue;
				}
				if (iThickness > 0) {
					using (Pen pen = new Pen(clrPen, iThickness)) {
						graf.DrawRectangle(pen, rectTable);
					}
				}
			}
			catch (Exception e)
			{
				NorsaTec.ErrorLogging.LogException(e);
			}
		}
	}

	/// <summary>
	/// Draws a text object, either standalone or as a cell inside a table row, and can split text
	/// into measured lines without drawing.
	/// </summary>
	internal class ReportImage_Text
	{
		/// <summary>
		/// When IsTable is true, position comes from iCellLeft and rectTable instead of the
		/// object's own left and top, and iCellLeft is advanced for the next cell.
		/// </summary>
		public static void Draw(Graphics graf, Rectangle rectBounds, EvneNex.ITProgramCore Program, bool bEvaluate, 
				EvneNex.Reports.ITReport Report, EvneNex.Reports.ITReportObject_Text text, 
				bool IsTable, Rectangle rectTable, ref int iCellLeft, bool bLastCell, bool bSelected, int iRowNum, string strTableName)
		{
			try
			{
				text.EvaluateProperties(Program, bEvaluate);
				if (text.ObjectHidden.RunningValue && bEvaluate) return;

				string strText = "";
				if (IsTable) {
					if (text.UseFixedText.RunningValue) {
						// A fixed-text cell with a script is run per row during evaluation, with
						// TableRow giving the 1-based row number to the script.
						if ((text.FixedText != null) && (text.FixedText.PropertyScript != null) && 
							(text.FixedText.PropertyScript.Length > 0) && bEvaluate) {
							Dictionary<string,string> dicValues = new Dictionary<string,string>();
							dicValues["TableRow"] = iRowNum.ToString();
							strText = Program.ClientExecutePropertyScript(text.FixedText, null, null, dicValues, null);
						}
						else {
							strText = text.FixedText.RunningValue;
						}
					}
					else if (bEvaluate) {
						// A field cell reads its value from the script table by row number as
						// text; in design mode the field name is shown instead.
						strText = Program.ScriptTables.TableGetField(strTableName, iRowNum.ToString(), text.VariableField.RunningValue);
					}
					else {
						strText = text.VariableField.RunningValue;
					}
				}
				else {
					// Outside a table, fixed text or design mode shows FixedText as is; otherwise
					// the field's design text is copied in as its script and evaluated each time.
					if (text.UseFixedText.RunningValue || !bEvaluate) {
						strText = text.FixedText.RunningValue;			// No PreProcessing...
					}
					else {										// DO PRE -PROCESSING...
						text.VariableField.PropertyScript = text.VariableField.DesignValue;
						text.VariableField.EvaluateProperty(Program, null);
						strText = text.VariableField.RunningValue;
					}
				}

				double scaleX = rectBounds.Width / Report.ReportWidth.DesignValue;
				double scaleY = rectBounds.Height / Report.ReportHeight.DesignValue;
				int left = (int)(text.Left.RunningValue * scaleX);
				int top = (int)(text.Top.RunningValue * scaleY);
				int width = (int)(text.Width.RunningValue * scaleX);
				int height = (int)(text.Height.RunningValue * scaleY);

				// Handle Offset for RelativeTo
				if (text.RelativeTo.DesignValue.Trim().Length > 0 && bEvaluate) {
					EvneNex.Reports.ITReportObject_Table tableRelative = Report.listReportObjects.GetReportTableUsingScriptTable(text.RelativeTo.DesignValue);
					if (tableRelative != null) {
						int iRowCount = Program.ScriptTables.TableRowCount(text.RelativeTo.DesignValue);
						if (iRowCount > 1) {
							int iHeight = (int)(tableRelative.Height.DesignValue * scaleY);
							iHeight *= iRowCount - 1;
							top += iHeight;
						}
					}
				}

				// Make Adjustments if we are in a table....
				if (IsTable) {
					// In a table, top and height come from the row; width is the cell's own scaled
					// width except the last cell, which stretches to the table's right edge: table
					// left 100, width 400, iCellLeft 380 gives a width of 120.
					left = iCellLeft;
					top = rectTable.Top;
					if (bLastCell) {
						width = rectTable.Width - iCellLeft + rectTable.Left;
					}
					height = rectTable.Height;

					// Passing the new left edge back by ref is what places the next cell beside
					// this one.
					iCellLeft = iCellLeft + width;
				}

				Rectangle rect = new Rectangle(left, top, width, height);
				
				// Calculate Approx Pixel Height
				int iHeightPixels = 0;
				// Converts the font height in points to pixels using pixels per unit: 12 points at
				// 96 pixels per inch gives 1152 / 72 = 16. Centimetres use 28 as an approximation;
				// unit values other than the three listed leave the height 0.
				switch (Report.ReportUnits.DesignValue) {
					case EvneNex.Reports.ITReport.ReportUnitsEnum.Centimeters:
						iHeightPixels = (int)(text.FontHeight.RunningValue * scaleY) / 28;	// About 28 points per centimeter
						break;
					case EvneNex.Reports.ITReport.ReportUnitsEnum.Inches:
						iHeightPixels = (int)(text.FontHeight.RunningValue * scaleY) / 72;	// 72 points per inch
						break;
					case EvneNex.Reports.ITReport.ReportUnitsEnum.Pixels:
						iHeightPixels = (int)(text.FontHeight.RunningValue * scaleY);
						break;
				}

				// Do Background Color....
				if (text.BackgroundColor.RunningValue.A != 0) {
					using (Brush brush = new SolidBrush(text.BackgroundColor.RunningValue)) {
						graf.FillRectangle(brush, rect);
					}
				}

				// Handle Selected Rectangle Up by the Designer....
				if (bSelected && !bEvaluate) {
					// Designer selection is shown as a hatch over the background, drawn before the
					// border and text.
					using (HatchBrush brush = new HatchBrush(HatchStyle.ForwardDiagonal, Color.DarkGray, Color.Transparent)) {
						// Fill Rectangle
						graf.FillRectangle(brush, rect);
					}
				}

				// Draw Border around text if it has a thickness...
				Color clrPen = Color.LightGray;
				int iThickness = (bEvaluate) ? 0 : 1;
				if (text.BorderWidth.RunningValue > 0) {
					clrPen = text.BorderColor.RunningValue;
					iThickness = text.BorderWidth.RunningValue;
				}
				if (iThickness > 0) {
					using (Pen pen = new Pen(clrPen, iThickness)) {
						graf.DrawRectangle(pen, rect);
					}
				}

				// MAJOR STUFF...RENDER TEXT.....
				string strFont = "Arial";
				if (text.FontSelection.RunningValue == EvneNex.Reports.ITReport.FontOptions.TimesRoman) {
					strFont = "Times New Roman";
				}
				else if (text.FontSelection.RunningValue == EvneNex.Reports.ITReport.FontOptions.Courier) {
					strFont = "Courier New";
				}
				// Font height is in pixels; SplitText wraps the text to the rectangle and returns
				// the lines plus the overall block size used for alignment.
				using (VeldeZo.TextRenderPC font = new VeldeZo.TextRenderPC(strFont, iHeightPixels, 0, 
						text.FontBold.RunningValue, text.FontItalic.RunningValue, text.FontUnderline.RunningValue, false)) {
					int iTextLeft = 0;			// x-ord of leftmost [without offsetting for horz alignment]
					int iTextTop = 0;			// y-ord of top of text
					font.UseMeasureString = true;
					Size TextSize;
					TextSize = new Size();
					List<VeldeZo.TextRenderPC.TextLine> lines = new List<VeldeZo.TextRenderPC.TextLine>();
					font.SplitText(graf, rect.Width, rect.Height, strText, out TextSize, out lines);

					// Positions the whole text block; unlisted alignments fall to Center. Text
					// larger than the rectangle gives negative differences, so it starts left of
					// or above the rectangle.
					switch (text.TextAlignment.RunningValue) {
						case EvneNex.Elements.ITElement.ElementAlignment.UpperLeft:
							iTextLeft = rect.Left;
							iTextTop = rect.Top;
							break;
						case EvneNex.Elements.ITElement.ElementAlignment.UpperCenter:
							iTextLeft = rect.Left + (rect.Width - TextSize.Width) / 2;
							iTextTop = rect.Top;
							break;
						case EvneNex.Elements.ITElement.ElementAlignment.UpperRight:
							iTextLeft = rect.Left + (rect.Width - TextSize.Width);
							iTextTop = rect.Top;
							break;

						case EvneNex.Elements.ITElement.ElementAlignment.MiddleLeft:
							iTextLeft = rect.Left;
							iTextTop = rect.Top + (rect.Height - TextSize.Height) / 2;
							break;
						default:
						case EvneNex.Elements.ITElement.ElementAlignment.Center:
							iTextLeft = rect.Left + (rect.Width - TextSize.Width) / 2;
							iTextTop = rect.Top + (rect.Height - TextSize.Height) / 2;
							break;
						case EvneNex.Elements.ITElement.ElementAlignment.MiddleRight:
							iTextLeft = rect.Left + (rect.Width - TextSize.Width);
							iTextTop = rect.Top + (rect.Height - TextSize.Height) / 2;
							break;

						case EvneNex.Elements.ITElement.ElementAlignment.LowerLeft:
							iTextLeft = rect.Left;
							iTextTop = rect.Top + (rect.Height - TextSize.Height);
							break;
						case EvneNex.Elements.ITElement.ElementAlignment.LowerCenter:
							iTextLeft = rect.Left + (rect.Width - TextSize.Width) / 2;
							iTextTop = rect.Top + (rect.Height - TextSize.Height);
							break;
						case EvneNex.Elements.ITElement.ElementAlignment.LowerRight:
							iTextLeft = rect.Left + (rect.Width - TextSize.Width);
							iTextTop = rect.Top + (rect.Height - TextSize.Height);
							break;
					}

					int iOffsetY = 0;
					int iOffsetX = 0;
					foreach (VeldeZo.TextRenderPC.TextLine Line in lines) {
						switch (text.TextAlignment.RunningValue) {
							case EvneNex.Elements.ITElement.ElementAlignment.UpperLeft:
							case EvneNex.Elements.ITElement.ElementAlignment.MiddleLeft:
							case EvneNex.Elements.ITElement.ElementAlignment.LowerLeft:
								iOffsetX = 0;
								break;
							default:
							case EvneNex.Elements.ITElement.ElementAlignment.Center:
							case EvneNex.Elements.ITElement.ElementAlignment.UpperCenter:
							case EvneNex.Elements.ITElement.ElementAlignment.LowerCenter:
								// Each line is placed within the block: a 200-pixel block with a
								// 150-pixel centred line gives an offset of 25.
								iOffsetX = (TextSize.Width - Line.TextSize.Width) / 2;
								break;
							case EvneNex.Elements.ITElement.ElementAlignment.UpperRight:
							case EvneNex.Elements.ITElement.ElementAlignment.MiddleRight:
							case EvneNex.Elements.ITElement.ElementAlignment.LowerRight:
								iOffsetX = TextSize.Width - Line.TextSize.Width;
								break;
						}
						using (Brush brush = new SolidBrush(text.TextColor.RunningValue)) {
							graf.DrawString(Line.Text, font.FromHandle(), brush,
							                 iTextLeft + iOffsetX, iTextTop + iOffsetY);
						}
						// Lines are stacked by their own measured heights rather than a fixed line
						// spacing.
						iOffsetY += Line.TextSize.Height;
					}
				}
			}
			catch (Exception e)
			{
				NorsaTec.ErrorLogging.LogException(e);
			}
		}

		/// <summary>
		/// One wrapped line of text and its measured width in pixels.
		/// </summary>
		public class SplitLine
		{
			public int LineWidth = 0;
			public string Text = "";
		}
		
		/// <summary>
		/// Splits text into wrapped lines with the same font choice as Draw, measuring on a scratch
		/// bitmap instead of drawing. It passes 99999 as the height in place of an area height. On
		/// any error, including a width of 0 rejected by the bitmap, it logs and returns the lines
		/// gathered so far, possibly none, with OutputTextSize left at zero.
		/// </summary>
		public List<SplitLine> SplitTextIntoLines(EvneNex.Reports.ITReportObject_Text Text, int iFontPixelHeight, int iAreaPixelWidth, string strText, out Size OutputTextSize) 
		{
			List<SplitLine> listLines = new List<SplitLine>();
			OutputTextSize = new Size();
			try {
				using (Bitmap bmp = new Bitmap(iAreaPixelWidth, 100)) {
					using (Graphics graf = Graphics.FromImage(bmp)) {
						string strFont = "Arial";
						if (Text.FontSelection.RunningValue == EvneNex.Reports.ITReport.FontOptions.TimesRoman) {
							strFont = "Times New Roman";
						}
						else if (Text.FontSelection.RunningValue == EvneNex.Reports.ITReport.FontOptions.Courier) {
							strFont = "Courier New";
						}
						using (VeldeZo.TextRenderPC font = new VeldeZo.TextRenderPC(strFont, iFontPixelHeight, 0,
								Text.FontBold.RunningValue, Text.FontItalic.RunningValue, Text.FontUnderline.RunningValue, false)) {
							Size TextSize;
							TextSize = new Size();
							List<VeldeZo.TextRenderPC.TextLine> lines = new List<VeldeZo.TextRenderPC.TextLine>();
							font.SplitText(graf, iAreaPixelWidth, 99999, strText, out TextSize, out lines);
							OutputTextSize = TextSize;
							foreach (VeldeZo.TextRenderPC.TextLine lineIn in lines) {
								ReportImage_Text.SplitLine lineOut = new ReportImage_Text.SplitLine();
								lineOut.Text = lineIn.Text;
								lineOut.LineWidth = lineIn.TextSize.Width;
								listLines.Add(lineOut);
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				NorsaTec.ErrorLogging.LogException(e);
			}
			return listLines;
		}
	}
	#endregion
}
