using System;
using System.Collections.Generic;
using System.Text;

//
// Drawing namespace is used for colors -- do NOT use any other Drawing function as they are not defined for all platforms!
//
using System.Drawing;

namespace EvneNex.Reports
{
	class ConvertReportToHTML
	{
		/// <summary>
		/// Looks up a loaded report by name and writes it as HTML. Returns false when the name is
		/// not found or any step throws; exceptions are logged, not rethrown.
		/// </summary>
		public static bool ConvertReportInternalToHTML(ITProgramCore Program, string strReportName, string strOutputFilename, 
			int iDPU)
		{
			bool bRetVal = false;
			try
			{
				ITReport Report = Program.listReports.GetReportByName(strReportName);
				if (Report != null)
				{
					bRetVal = ConvertToHTML(Program, Report, strOutputFilename, iDPU);
				}
			}
			catch (Exception ex)
			{
				NorsaTec.ErrorLogging.LogException(ex);
			}
			return bRetVal;
		}

		/// <summary>
		/// Loads a report from an archive file and writes it as HTML. Returns false when the
		/// archive cannot be opened or any step throws.
		/// </summary>
		public static bool ConvertReportFileToHTML(ITProgramCore Program, string strReportFile, string strOutputFilename, 
			int iDPU)
		{
			bool bRetVal = false;

			try
			{
				string strPath = Program.ConvertPathToITBPath(strReportFile, true);

				EvneNex.Archiver.ArchiverLoad Load = new EvneNex.Archiver.ArchiverLoad();
				if (Load.OpenArchive(strPath))
				{
					ITReport Report = new ITReport();
					Report.Load(Load);

					if (Report != null)
					{
						bRetVal = ConvertToHTML(Program, Report, strOutputFilename, iDPU);
					}
				}
			}
			catch (Exception ex)
			{
				NorsaTec.ErrorLogging.LogException(ex);
			}
			return bRetVal;
		}

		private static bool ConvertToHTML(ITProgramCore Program, ITReport Report, string strOutputFilename, int iDPU)
		{
			bool bRetVal = false;

			try
			{
				// A DPU of zero means "use the default for the report's units".
				if (iDPU == 0)
				{
					iDPU = GetDefaultDPU(Report);
				}

				// The writer is disposed even when output fails part way, but a failure then
				// leaves a partial file behind and returns false.
				using (System.IO.StreamWriter sw = new System.IO.StreamWriter(Program.ConvertPathToITBPath(strOutputFilename, true)))
				{
					//
					// Create the HTML writer that we'll use to write the output stream
					//
					HTMLWriter hw = new HTMLWriter(sw);

					//
					// Output the HTML tags
					//
					hw.WriteHeader();
					hw.BeginTag("html");

					// The head is written before the body so the title tag sits where browsers
					// expect it.
					OutputReportHeader(hw, Report);
					OutputReportDetails(hw, Program, Report, iDPU);

					//
					// Done!
					//
					hw.EndTag();

					bRetVal = true;
				}
			}
			catch (Exception ex)
			{
				NorsaTec.ErrorLogging.LogException(ex);
			}
			return bRetVal;
		}

		/// <summary>
		/// Pixels per report unit when the caller passes zero: 96 per inch, 38 per centimetre
		/// (about 96/2.54), and 1 for pixels or any unknown unit.
		/// </summary>
		public static int GetDefaultDPU(ITReport Report)
		{
			int iRetVal = 0;

			switch (Report.ReportUnits.DesignValue)
			{
			case ITReport.ReportUnitsEnum.Centimeters:
				iRetVal = 38;
				break;

			case ITReport.ReportUnitsEnum.Inches:
				iRetVal = 96;
				break;

			case ITReport.ReportUnitsEnum.Pixels:
			default:
				iRetVal = 1;
				break;
			}

			return iRetVal;
		}

		private static void OutputReportHeader(HTMLWriter hw, ITReport Report)
		{
			//
			// Write the report header
			//
			hw.BeginTag("head");
			hw.BeginTag("title");
			hw.WriteValue(Report.ReportName.DesignValue.Trim());
			hw.EndTag();
			hw.EndTag();
		}

		private static void OutputReportDetails(HTMLWriter hw, ITProgramCore Program, ITReport Report, int iDPU)
		{
			//
			// Evaluate the report first
			//
			Report.EvaluateProperties(Program, true);

			//
			// Now write the report body
			//
			hw.BeginTag("body");

			//
			// Set the background color for the body tag
			//
			StringBuilder sb = new StringBuilder(128);

			sb.Append("background-color:#");
			sb.Append(Report.BackgroundColor.RunningValue.R.ToString("X2"));
			sb.Append(Report.BackgroundColor.RunningValue.G.ToString("X2"));
			sb.Append(Report.BackgroundColor.RunningValue.B.ToString("X2"));
			sb.Append("; ");

			hw.WriteAttribute("style", sb.ToString());

			//
			// Now start a div block to contain the entire report
			//
			hw.BeginTag("div");
			sb = new StringBuilder(128);

			// The report div is relatively positioned, so every absolutely positioned object is
			// placed from its top-left corner.
			sb.Append("position:relative; ");
			sb.Append("background-color:#");
			sb.Append(Report.BackgroundColor.RunningValue.R.ToString("X2"));
			sb.Append(Report.BackgroundColor.RunningValue.G.ToString("X2"));
			sb.Append(Report.BackgroundColor.RunningValue.B.ToString("X2"));
			sb.Append("; ");

			//
			// The width of the div is the width of the report
			//
			sb.Append("width:");
			sb.Append(UnitsToPixels(Report.ReportWidth.DesignValue, iDPU));
			sb.Append("px; ");

			//
			// Determine the maximum length of the report - use the length of the report as the base.  Every table that
			// other objects are positioned relative to adds the height of its additional rows
			//
			int iExtraHeight = 0;
			List<string> listRelatedTables = new List<string>();
			for (int i = 0;i < Report.listReportObjects.Count;i++)
			{
				ITReportObject ReportObject = Report.listReportObjects.GetObjectAt(i);
				if (ReportObject.RelativeTo.DesignValue.Trim().Length > 0)
				{
					// Names are upper-cased before comparing so that one table referenced with
					// different casing is only counted once.
					if (!listRelatedTables.Contains(ReportObject.RelativeTo.DesignValue.ToUpper()))
					{
						listRelatedTables.Add(ReportObject.RelativeTo.DesignValue.ToUpper());
					}
				}
			}
			foreach (string strTableName in listRelatedTables)
			{
				ITReportObject_Table TableObj = Report.listReportObjects.GetReportTableUsingScriptTable(strTableName);
				if (TableObj != null)
				{
					int iRows = Program.ScriptTables.TableRowCount(strTableName);
					// Only rows beyond the first add height, since the first row already fits in
					// the designed layout.
					if (iRows > 1)
					{
						int iHeight = UnitsToPixels(TableObj.Height.RunningValue, iDPU);
						iHeight = iHeight * (iRows - 1);
						iExtraHeight += iHeight;
					}
				}
			}
			int iMaxHeight = UnitsToPixels(Report.ReportHeight.DesignValue, iDPU);
			iMaxHeight += iExtraHeight;

			//
			// Set the height of the div
			//
			sb.Append("height:");
			sb.Append(iMaxHeight);
			sb.Append("px; ");

			hw.WriteAttribute("style", sb.ToString());

			//
			// Loop through each of the report objects and output them
			//
			for (int i = 0;i < Report.listReportObjects.Count;++i)
			{
				ITReportObject Obj = Report.listReportObjects.GetObjectAt(i);
				OutputObject(hw, Program, Report, iDPU, 0, 0, Obj);
			}

			//
			// Done!
			//
			hw.EndTag();
			hw.EndTag();
		}

		/// <summary>
		/// Dispatches to the writer for the object's type; any other object type is silently
		/// skipped. The origin is the pixel offset of the enclosing container.
		/// </summary>
		private static void OutputObject(HTMLWriter hw, ITProgramCore Program, ITReport Report, int iDPU, int iXOrigin, int iYOrigin, ITReportObject Obj)
		{
			if (Obj is ITReportObject_Text)
			{
				OutputObject_Text(hw, Program, Report, iDPU, iXOrigin, iYOrigin, Obj as ITReportObject_Text);
			}
			else if (Obj is ITReportObject_Image)
			{
				OutputObject_Image(hw, Program, Report, iDPU, iXOrigin, iYOrigin, Obj as ITReportObject_Image);
			}
			else if (Obj is ITReportObject_Box)
			{
				OutputObject_Box(hw, Program, Report, iDPU, iXOrigin, iYOrigin, Obj as ITReportObject_Box);
			}
			else if (Obj is ITReportObject_Table)
			{
				OutputObject_Table(hw, Program, Report, iDPU, iXOrigin, iYOrigin, Obj as ITReportObject_Table);
			}
			else if (Obj is ITReportObject_Barcode)
			{
				OutputObject_Barcode(hw, Program, Report, iDPU, iXOrigin, iYOrigin, Obj as ITReportObject_Barcode);
			}
			else if (Obj is ITReportObject_Subreport)
			{
				OutputObject_Subreport(hw, Program, Report, iDPU, iXOrigin, iYOrigin, Obj as ITReportObject_Subreport);
			}
		}

		/// <summary>
		/// Truncates toward zero, so 2.99 units at 1 DPU gives 2 px.
		/// </summary>
		private static int UnitsToPixels(double dUnits, int iDPU)
		{
			return (int)(dUnits * iDPU);
		}

		private static void OutputObject_Text(HTMLWriter hw, ITProgramCore Program, ITReport Report, int iDPU, 
			int iXOrigin, int iYOrigin, ITReportObject_Text Text)
		{
			StringBuilder sb = new StringBuilder(128);
			if (Text == null)
			{
				return;
			}
			Text.EvaluateProperties(Program, true);

			if (Text.ObjectHidden.RunningValue)
			{
				return;
			}

			sb.Append("position:absolute; ");

			//
			// Determine the left/top of the item
			//
			iXOrigin += UnitsToPixels(Text.Left.RunningValue, iDPU);
			iYOrigin += UnitsToPixels(Text.Top.RunningValue, iDPU);

			// An object placed relative to a table moves down by the extra rows that table
			// repeats, so it stays below the table's output. The same rule appears in every object
			// writer.
			if (Text.RelativeTo.DesignValue.Trim().Length > 0)
			{
				ITReportObject_Table TableObj = Report.listReportObjects.GetReportTableUsingScriptTable(Text.RelativeTo.DesignValue);
				if (TableObj != null)
				{
					int iRows = Program.ScriptTables.TableRowCount(Text.RelativeTo.DesignValue);
					if (iRows > 1)
					{
						int iHeight = UnitsToPixels(TableObj.Height.RunningValue, iDPU);
						iHeight = iHeight * (iRows - 1);
						iYOrigin += iHeight;
					}
				}
			}

			sb.Append("left:");
			sb.Append(iXOrigin.ToString());
			sb.Append("px; ");

			sb.Append("top:");
			sb.Append(iYOrigin.ToString());
			sb.Append("px; ");

			//
			// Set the text width/height
			//
			sb.Append("width:");
			sb.Append(UnitsToPixels(Text.Width.RunningValue, iDPU));
			sb.Append("px; ");

			sb.Append("height:");
			sb.Append(UnitsToPixels(Text.Height.RunningValue, iDPU));
			sb.Append("px; ");

			//
			// Set the appropriate font
			//
			string strTypeFace = "arial,sans-serif";
			if (Text.FontSelection.RunningValue == ITReport.FontOptions.TimesRoman)
			{
				strTypeFace = "times,serif";
			}
			else if (Text.FontSelection.RunningValue == ITReport.FontOptions.Courier)
			{
				strTypeFace = "courier,monospace";
			}

			sb.Append("font-family:");
			sb.Append(strTypeFace);
			sb.Append("; ");

			// Converts the font height, taken as points, into pixels at this DPU: 72 points per
			// inch, and 28 per centimetre as a rounded factor. For example, 12 pt at 96 DPU gives
			// 16 px. Report units outside these cases leave the size at 0.
			int iFontHeight = 0;
			switch (Report.ReportUnits.RunningValue)
			{
			case ITReport.ReportUnitsEnum.Inches:
				iFontHeight = (int)(Text.FontHeight.RunningValue * (double)iDPU) / 72;
				break;

			case ITReport.ReportUnitsEnum.Centimeters:
				iFontHeight = (int)(Text.FontHeight.RunningValue * (double)iDPU) / 28;
				break;

			case ITReport.ReportUnitsEnum.Pixels:
				iFontHeight = (int)(Text.FontHeight.RunningValue * (double)iDPU);
				break;
			}

			// The pixel size is then cut to 85% with integer truncation: 16 px becomes 13 px.
			iFontHeight = (int)(iFontHeight * 8.5) / 10;

			sb.Append("font-size:");
			sb.Append(iFontHeight.ToString());
			sb.Append("px; ");

			if (Text.FontBold.RunningValue)
			{
				sb.Append("font-weight:bold; ");
			}
			if (Text.FontItalic.RunningValue)
			{
				sb.Append("font-style:italic; ");
			}
			if (Text.FontUnderline.RunningValue)
			{
				sb.Append("text-decoration:underline; ");
			}

			//
			// Set the appropriate text color
			//
			sb.Append("color:#");
			sb.Append(Text.TextColor.RunningValue.R.ToString("X2"));
			sb.Append(Text.TextColor.RunningValue.G.ToString("X2"));
			sb.Append(Text.TextColor.RunningValue.B.ToString("X2"));
			sb.Append("; ");

			// A fully transparent background (alpha 0) is replaced by the report background, since
			// only RGB is written and alpha would otherwise be lost.
			Color clrBackground = Text.BackgroundColor.RunningValue;
			if (clrBackground.A == 0)
			{
				clrBackground = Report.BackgroundColor.RunningValue;
			}

			sb.Append("background-color:#");
			sb.Append(clrBackground.R.ToString("X2"));
			sb.Append(clrBackground.G.ToString("X2"));
			sb.Append(clrBackground.B.ToString("X2"));
			sb.Append("; ");

			//
			// Set border color + width
			//
			sb.Append("border:");
			sb.Append(Text.BorderWidth.RunningValue);
			sb.Append("px solid #");
			sb.Append(Text.BorderColor.RunningValue.R.ToString("X2"));
			sb.Append(Text.BorderColor.RunningValue.G.ToString("X2"));
			sb.Append(Text.BorderColor.RunningValue.B.ToString("X2"));
			sb.Append("; ");

			// The div is shown as a table so the span inside it, a table-cell, can use
			// vertical-align for the alignment options below.
			sb.Append("display: table;");

			//
			// Generate the div that will contain the text
			//
			hw.BeginTag("div");
			hw.WriteAttribute("style", sb.ToString());

			//
			// Generate the span that will use table attributes to position it inside the div.  It must have the same 
			// style as the div except without the border or anything associated with it
			//
			hw.BeginTag("span");

			sb = new StringBuilder(128);
			sb.Append("display:table-cell; ");

			switch (Text.TextAlignment.RunningValue)
			{
			case EvneNex.Elements.ITElement.ElementAlignment.UpperLeft:
				sb.Append("text-align:left; vertical-align:top; ");
				break;

			case EvneNex.Elements.ITElement.ElementAlignment.UpperCenter:
				sb.Append("text-align:center; vertical-align:top; ");
				break;

			case EvneNex.Elements.ITElement.ElementAlignment.UpperRight:
				sb.Append("text-align:right; vertical-align:top; ");
				break;

			case EvneNex.Elements.ITElement.ElementAlignment.MiddleLeft:
				sb.Append("text-align:left; vertical-align:middle; ");
				break;

			case EvneNex.Elements.ITElement.ElementAlignment.Center:
				sb.Append("text-align:center; vertical-align:middle; ");
				break;

			case EvneNex.Elements.ITElement.ElementAlignment.MiddleRight:
				sb.Append("text-align:right; vertical-align:middle; ");
				break;

			case EvneNex.Elements.ITElement.ElementAlignment.LowerLeft:
				sb.Append("text-align:left; vertical-align:bottom; ");
				break;

			case EvneNex.Elements.ITElement.ElementAlignment.LowerCenter:
				sb.Append("text-align:center; vertical-align:bottom; ");
				break;

			case EvneNex.Elements.ITElement.ElementAlignment.LowerRight:
				sb.Append("text-align:right; vertical-align:bottom; ");
				break;
			}

			hw.WriteAttribute("style", sb.ToString());

			//
			// Finally write out the value
			//
			string strValue = "";
			if (Text.UseFixedText.RunningValue)
			{
				strValue = Text.FixedText.RunningValue;
			}
			else
			{
				// The design value is copied into PropertyScript before evaluating, so the
				// variable field is always recalculated from its design expression.
				Text.VariableField.PropertyScript = Text.VariableField.DesignValue;
				Text.VariableField.EvaluateProperty(Program, null);
				strValue = Text.VariableField.RunningValue;
			}

			hw.WriteValue(strValue.Replace("\\n","<br />"));
			hw.EndTag(); // end the span
			hw.EndTag(); // end the div
		}

		private static void OutputObject_Image(HTMLWriter hw, ITProgramCore Program, ITReport Report, int iDPU, 
			int iXOrigin, int iYOrigin, ITReportObject_Image Image)
		{
			StringBuilder sb = new StringBuilder(128);
			if (Image == null)
			{
				return;
			}
			Image.EvaluateProperties(Program, true);

			if (Image.ObjectHidden.RunningValue)
			{
				return;
			}

			//
			// Determine the left/top of the item
			//
			iXOrigin += UnitsToPixels(Image.Left.RunningValue, iDPU);
			iYOrigin += UnitsToPixels(Image.Top.RunningValue, iDPU);

			if (Image.RelativeTo.DesignValue.Trim().Length > 0)
			{
				ITReportObject_Table TableObj = Report.listReportObjects.GetReportTableUsingScriptTable(Image.RelativeTo.DesignValue);
				if (TableObj != null)
				{
					int iRows = Program.ScriptTables.TableRowCount(Image.RelativeTo.DesignValue);
					if (iRows > 1)
					{
						int iHeight = UnitsToPixels(TableObj.Height.RunningValue, iDPU);
						iHeight = iHeight * (iRows - 1);
						iYOrigin += iHeight;
					}
				}
			}

			//
			// Get the file blob
			//
			string strPath = Program.ConvertPathToITBPath(Image.ImageFile.RunningValue, false);
			if (!System.IO.File.Exists(strPath))
			{
				strPath = Program.ConvertPathToITBPath(Image.ImageFile.RunningValue, true);
			}

			if (System.IO.File.Exists(strPath))
			{
				//
				// Get the information from the file
				//
				using (System.IO.FileStream fsBLOBFile = new System.IO.FileStream(strPath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
				{
					long lBytes = fsBLOBFile.Length;
					using (System.IO.BinaryReader br = new System.IO.BinaryReader(fsBLOBFile))
					{
						// The whole file is embedded inline as base64 so the page needs no
						// external files. The data URI always claims PNG, whatever format the file
						// is in.
						string strBase64 = Convert.ToBase64String(br.ReadBytes((int)lBytes));

						sb.Append("position:absolute; ");

						sb.Append("left:");
						sb.Append(iXOrigin.ToString());
						sb.Append("px; ");

						sb.Append("top:");
						sb.Append(iYOrigin.ToString());
						sb.Append("px; ");

						sb.Append("width:");
						sb.Append(UnitsToPixels(Image.Width.RunningValue, iDPU));
						sb.Append("px; ");

						sb.Append("height:");
						sb.Append(UnitsToPixels(Image.Height.RunningValue, iDPU));
						sb.Append("px; ");

						//
						// Generate the div that will contain the image
						//
						hw.BeginTag("div");
						hw.WriteAttribute("style", sb.ToString());

						//
						// Generate the img html command
						//
						hw.BeginTag("img");
						hw.WriteAttribute("src", "data:image/png;base64," + strBase64);
						// The image is stretched to fill the positioned div, so its own aspect
						// ratio is not kept.
						hw.WriteAttribute("width", "100%");
						hw.WriteAttribute("height", "100%");
						hw.EndTag(); // img

						hw.EndTag(); // div
					}
				}
			}
		}

		private static void OutputObject_Box(HTMLWriter hw, ITProgramCore Program, ITReport Report, int iDPU, 
			int iXOrigin, int iYOrigin, ITReportObject_Box Box)
		{
			StringBuilder sb = new StringBuilder(128);
			if (Box == null)
			{
				return;
			}
			Box.EvaluateProperties(Program, true);

			if (Box.ObjectHidden.RunningValue)
			{
				return;
			}

			sb.Append("position:absolute; ");

			//
			// Determine the left/top of the item
			//
			iXOrigin += UnitsToPixels(Box.Left.RunningValue, iDPU);
			iYOrigin += UnitsToPixels(Box.Top.RunningValue, iDPU);

			if (Box.RelativeTo.DesignValue.Trim().Length > 0)
			{
				ITReportObject_Table TableObj = Report.listReportObjects.GetReportTableUsingScriptTable(Box.RelativeTo.DesignValue);
				if (TableObj != null)
				{
					int iRows = Program.ScriptTables.TableRowCount(Box.RelativeTo.DesignValue);
					if (iRows > 1)
					{
						int iHeight = UnitsToPixels(TableObj.Height.RunningValue, iDPU);
						iHeight = iHeight * (iRows - 1);
						iYOrigin += iHeight;
					}
				}
			}

			switch (Box.BoxType.DesignValue)
			{
			case ITReportObject_Box.BoxTypes.Box:
				sb.Append("left:");
				sb.Append(iXOrigin.ToString());
				sb.Append("px; ");

				sb.Append("top:");
				sb.Append(iYOrigin.ToString());
				sb.Append("px; ");

				//
				// Set the box width/height
				//
				sb.Append("width:");
				sb.Append(UnitsToPixels(Box.Width.RunningValue, iDPU));
				sb.Append("px; ");

				sb.Append("height:");
				sb.Append(UnitsToPixels(Box.Height.RunningValue, iDPU));
				sb.Append("px; ");

				//
				// Set border (color) + width
				//
				sb.Append("border:");
				sb.Append(Box.BorderWidth.RunningValue);
				sb.Append("px solid #");
				sb.Append(Box.BorderColor.RunningValue.R.ToString("X2"));
				sb.Append(Box.BorderColor.RunningValue.G.ToString("X2"));
				sb.Append(Box.BorderColor.RunningValue.B.ToString("X2"));
				sb.Append("; ");
				break;

			case ITReportObject_Box.BoxTypes.HorzLine:
				{
					// A horizontal line is drawn as a filled div of the border width, centred in
					// the box's height. For example, a 10 px tall box with a 2 px line gives top =
					// origin + 5 - 1.
					int iVertOrigin = iYOrigin + UnitsToPixels(Box.Height.RunningValue, iDPU) / 2;
					iVertOrigin -= Box.BorderWidth.RunningValue / 2;

					sb.Append("left:");
					sb.Append(iXOrigin.ToString());
					sb.Append("px; ");

					sb.Append("top:");
					sb.Append(iVertOrigin.ToString());
					sb.Append("px; ");

					//
					// Set the line width/height
					//
					sb.Append("width:");
					sb.Append(UnitsToPixels(Box.Width.RunningValue, iDPU));
					sb.Append("px; ");

					sb.Append("height:");
					sb.Append(Box.BorderWidth.RunningValue);
					sb.Append("px; ");

					//
					// Set the appropriate background color -- keeping in mind that the border
					// color is saved as a background color
					//
					Color clrLineColor = Box.BorderColor.RunningValue;

					sb.Append("background-color:#");
					sb.Append(clrLineColor.R.ToString("X2"));
					sb.Append(clrLineColor.G.ToString("X2"));
					sb.Append(clrLineColor.B.ToString("X2"));
					sb.Append("; ");

					sb.Append("border: none");
				}
				break;

			case ITReportObject_Box.BoxTypes.VertLine:
				{
					// A vertical line is centred in the box's width in the same way, with the
					// border width as its thickness.
					int iHorzOrigin = iXOrigin + UnitsToPixels(Box.Width.RunningValue, iDPU) / 2;
					iHorzOrigin -= Box.BorderWidth.RunningValue / 2;

					sb.Append("left:");
					sb.Append(iHorzOrigin.ToString());
					sb.Append("px; ");

					sb.Append("top:");
					sb.Append(iYOrigin.ToString());
					sb.Append("px; ");

					//
					// Set the line width/height
					//
					sb.Append("width:");
					sb.Append(Box.BorderWidth.RunningValue);
					sb.Append("px; ");

					sb.Append("height:");
					sb.Append(UnitsToPixels(Box.Height.RunningValue, iDPU));
					sb.Append("px; ");

					//
					// Set the appropriate background color -- keeping in mind that the border
					// color is saved as a background color
					//
					Color clrLineColor = Box.BorderColor.RunningValue;

					sb.Append("background-color:#");
					sb.Append(clrLineColor.R.ToString("X2"));
					sb.Append(clrLineColor.G.ToString("X2"));
					sb.Append(clrLineColor.B.ToString("X2"));
					sb.Append("; ");

					sb.Append("border: none");
				}
				break;
			}

			sb.Append("display: table;");

			//
			// Generate the div that represents the box or line
			//
			hw.BeginTag("div");
			hw.WriteAttribute("style", sb.ToString());
			// The non-breaking space gives the div some content, so it is rendered even though it
			// carries no text.
			hw.WriteValue("&nbsp;");
			hw.EndTag();
		}

		private static void OutputObject_Table(HTMLWriter hw, ITProgramCore Program, ITReport Report, int iDPU, 
			int iXOrigin, int iYOrigin, ITReportObject_Table Table)
		{
			StringBuilder sb = new StringBuilder(128);
			if (Table == null)
			{
				return;
			}
			Table.EvaluateProperties(Program, true);

			if (Table.ObjectHidden.RunningValue)
			{
				return;
			}

			sb.Append("position:absolute; ");

			//
			// Determine the left/top of the item
			//
			iXOrigin += UnitsToPixels(Table.Left.RunningValue, iDPU);
			iYOrigin += UnitsToPixels(Table.Top.RunningValue, iDPU);

			if (Table.RelativeTo.DesignValue.Trim().Length > 0)
			{
				ITReportObject_Table TableObj = Report.listReportObjects.GetReportTableUsingScriptTable(Table.RelativeTo.DesignValue);
				if (TableObj != null)
				{
					int iRows = Program.ScriptTables.TableRowCount(Table.RelativeTo.DesignValue);
					if (iRows > 1)
					{
						int iRowsHeight = UnitsToPixels(TableObj.Height.RunningValue, iDPU);
						iRowsHeight = iRowsHeight * (iRows - 1);
						iYOrigin += iRowsHeight;
					}
				}
			}

			sb.Append("left:");
			sb.Append(iXOrigin.ToString());
			sb.Append("px; ");

			sb.Append("top:");
			sb.Append(iYOrigin.ToString());
			sb.Append("px; ");

			//
			// Set the table width/height.  If there are multiple rows of data then the height covers all of the rows
			//
			sb.Append("width:");
			sb.Append(UnitsToPixels(Table.Width.RunningValue, iDPU));
			sb.Append("px; ");
			// A table with no script table name is treated as one row; a named table reports its
			// own row count, which may be zero.
			int iNumberOfRows = 1;
			if (Table.TableName.DesignValue.Trim().Length > 0)
			{
				iNumberOfRows = Program.ScriptTables.TableRowCount(Table.TableName.DesignValue);
			}
			// The table block grows by one design height per data row. For example, a 20 px table
			// bound to a script table with 5 rows gives a 100 px div.
			int iHeight = UnitsToPixels(Table.Height.RunningValue, iDPU) * iNumberOfRows;

			sb.Append("height:");
			sb.Append(iHeight);
			sb.Append("px; ");

			//
			// Set border color + width
			//
			sb.Append("border:");
			sb.Append(Table.BorderWidth.RunningValue);
			sb.Append("px solid #");
			sb.Append(Table.BorderColor.RunningValue.R.ToString("X2"));
			sb.Append(Table.BorderColor.RunningValue.G.ToString("X2"));
			sb.Append(Table.BorderColor.RunningValue.B.ToString("X2"));
			sb.Append("; ");

			sb.Append("display: table;");

			//
			// If there are no items in the table we don't create any HTML at all
			//
			if (iNumberOfRows <= 0)
			{
				return;
			}

			//
			// Generate the div that will contain the table
			//
			hw.BeginTag("div");
			hw.WriteAttribute("style", sb.ToString());

			//
			// Now loop though to create each row of the table and build a span block to be added within the div to contain
			// the text that will be displayed as rows / columns
			//
			iHeight = 0;
			// Cells are positioned inside the table div, so left/top here restart from zero for
			// each row and column; each row is offset by the table's design height, not by the
			// cells' heights.
			for (int iTableRow = 0;iTableRow < iNumberOfRows;++iTableRow)
			{
				int iWidth = 0;
				for (int i = 0;i < Table.listCells.Count;++i)
				{
					ITReportObject_TableCell Cell = Table.listCells.GetObjectAt(i) as ITReportObject_TableCell;
					bool bLastCell = (i == Table.listCells.Count - 1);

					Cell.EvaluateProperties(Program, true);

					//
					// Determine the cell text first
					//
					string strCellValue = "";

					if (Cell.UseFixedText.RunningValue)
					{
						if (Cell.FixedText != null && 
							Cell.FixedText.PropertyScript != null &&
							Cell.FixedText.PropertyScript.Length > 0)
						{
							//
							// For text items, go ahead and set an TableRow property that can be evaluated using the {ITEXP:} 
							// expression -- we use the 1 based index variation for readability purposes
							//
							System.Collections.Generic.Dictionary<string, string> dictionaryScriptVariables =
								new System.Collections.Generic.Dictionary<string, string>();
							// TableRow is 1-based, so the first data row sees "1".
							dictionaryScriptVariables["TableRow"] = (iTableRow + 1).ToString();

							strCellValue = Program.ClientExecutePropertyScript(Cell.FixedText, null, null, dictionaryScriptVariables, null);
						}
						else
						{
							strCellValue = Cell.FixedText.RunningValue;
						}
					}
					else
					{
						// Script table rows are addressed 1-based as strings, matching the
						// TableRow variable above.
						strCellValue = Program.ScriptTables.TableGetField(Table.TableName.DesignValue, (iTableRow + 1).ToString(), 
							Cell.VariableField.RunningValue);
					}

					StringBuilder sbCell = new StringBuilder(128);

					//
					// Positions
					//
					sbCell.Append("position:absolute; ");

					//
					// Determine the left/top of the item and it's width/height
					//
					sbCell.Append("left:");
					sbCell.Append(iWidth.ToString());
					sbCell.Append("px; ");

					sbCell.Append("top:");
					sbCell.Append(iHeight.ToString());
					sbCell.Append("px; ");

					//
					// For the last cell, set the width based on the total width (less where the previous item just ended
					// as borders might off set the values).
					//
					int iCellWidth = UnitsToPixels(Cell.Width.RunningValue, iDPU);
					// The last cell fills whatever width remains, so rounding of earlier cell
					// widths cannot leave a gap at the right edge. For example, a 200 px table
					// with cells of 60 and 70 px gives the last cell 140 px whatever its own width
					// says.
					if (bLastCell)
					{
						iCellWidth = UnitsToPixels(Table.Width.RunningValue, iDPU) - iWidth;
					}

					sbCell.Append("width:");
					sbCell.Append(iCellWidth);
					sbCell.Append("px; ");

					sbCell.Append("height:");
					sbCell.Append(UnitsToPixels(Cell.Height.RunningValue, iDPU));
					sbCell.Append("px; ");

					//
					// Set the appropriate font
					//
					string strTypeFace = "arial,sans-serif";
					if (Cell.FontSelection.RunningValue == ITReport.FontOptions.TimesRoman)
					{
						strTypeFace = "times,serif";
					}
					else if (Cell.FontSelection.RunningValue == ITReport.FontOptions.Courier)
					{
						strTypeFace = "courier,monospace";
					}

					sbCell.Append("font-family:");
					sbCell.Append(strTypeFace);
					sbCell.Append("; ");

					int iFontHeight = 0;
					switch (Report.ReportUnits.RunningValue)
					{
					case ITReport.ReportUnitsEnum.Inches:
						iFontHeight = (int)(Cell.FontHeight.RunningValue * (double)iDPU) / 72;
						break;

					case ITReport.ReportUnitsEnum.Centimeters:
						iFontHeight = (int)(Cell.FontHeight.RunningValue * (double)iDPU) / 28;
						break;

					case ITReport.ReportUnitsEnum.Pixels:
						iFontHeight = (int)(Cell.FontHeight.RunningValue * (double)iDPU);
						break;
					}

					iFontHeight = (int)(iFontHeight * 8.5) / 10;

					sbCell.Append("font-size:");
					sbCell.Append(iFontHeight.ToString());
					sbCell.Append("px; ");

					if (Cell.FontBold.RunningValue)
					{
						sbCell.Append("font-weight:bold; ");
					}
					if (Cell.FontItalic.RunningValue)
					{
						sbCell.Append("font-style:italic; ");
					}
					if (Cell.FontUnderline.RunningValue)
					{
						sbCell.Append("text-decoration:underline; ");
					}

					//
					// Set the appropriate text color
					//
					sbCell.Append("color:#");
					sbCell.Append(Cell.TextColor.RunningValue.R.ToString("X2"));
					sbCell.Append(Cell.TextColor.RunningValue.G.ToString("X2"));
					sbCell.Append(Cell.TextColor.RunningValue.B.ToString("X2"));
					sbCell.Append("; ");

					Color clrBackground = Cell.BackgroundColor.RunningValue;
					if (clrBackground.A == 0)
					{
						clrBackground = Report.BackgroundColor.RunningValue;
					}

					sbCell.Append("background-color:#");
					sbCell.Append(clrBackground.R.ToString("X2"));
					sbCell.Append(clrBackground.G.ToString("X2"));
					sbCell.Append(clrBackground.B.ToString("X2"));
					sbCell.Append("; ");

					//
					// Set border color + width
					//
					sbCell.Append("border:");
					sbCell.Append(Cell.BorderWidth.RunningValue);
					sbCell.Append("px solid #");
					sbCell.Append(Cell.BorderColor.RunningValue.R.ToString("X2"));
					sbCell.Append(Cell.BorderColor.RunningValue.G.ToString("X2"));
					sbCell.Append(Cell.BorderColor.RunningValue.B.ToString("X2"));
					sbCell.Append("; ");

					sbCell.Append("display: table;");

					//
					// Generate the div that will contain the text
					//
					hw.BeginTag("div");
					hw.WriteAttribute("style", sbCell.ToString());

					//
					// Generate the span that will use table attributes to position it inside the div.  It must have the same 
					// style as the div except without the border or anything associated with it
					//
					hw.BeginTag("span");

					StringBuilder sbSpan = new StringBuilder(128);
					sbSpan.Append("display:table-cell; ");

					switch (Cell.TextAlignment.RunningValue)
					{
					case EvneNex.Elements.ITElement.ElementAlignment.UpperLeft:
						sbSpan.Append("text-align:left; vertical-align:top; ");
						break;

					case EvneNex.Elements.ITElement.ElementAlignment.UpperCenter:
						sbSpan.Append("text-align:center; vertical-align:top; ");
						break;

					case EvneNex.Elements.ITElement.ElementAlignment.UpperRight:
						sbSpan.Append("text-align:right; vertical-align:top; ");
						break;

					case EvneNex.Elements.ITElement.ElementAlignment.MiddleLeft:
						sbSpan.Append("text-align:left; vertical-align:middle; ");
						break;

					case EvneNex.Elements.ITElement.ElementAlignment.Center:
						sbSpan.Append("text-align:center; vertical-align:middle; ");
						break;

					case EvneNex.Elements.ITElement.ElementAlignment.MiddleRight:
						sbSpan.Append("text-align:right; vertical-align:middle; ");
						break;

					case EvneNex.Elements.ITElement.ElementAlignment.LowerLeft:
						sbSpan.Append("text-align:left; vertical-align:bottom; ");
						break;

					case EvneNex.Elements.ITElement.ElementAlignment.LowerCenter:
						sbSpan.Append("text-align:center; vertical-align:bottom; ");
						break;

					case EvneNex.Elements.ITElement.ElementAlignment.LowerRight:
						sbSpan.Append("text-align:right; vertical-align:bottom; ");
						break;
					}

					hw.WriteAttribute("style", sbSpan.ToString());

					//
					// Finally write out the value
					//
					hw.WriteValue(strCellValue.Replace("\\n","<br />"));
					hw.EndTag(); // end the span
					hw.EndTag(); // end the div

					//
					// Set for the next column
					//
					iWidth += UnitsToPixels(Cell.Width.RunningValue, iDPU);
				}

				//
				// Set height for the next row
				//
				iHeight += UnitsToPixels(Table.Height.RunningValue, iDPU);
			}

			//
			// End the table div
			//
			hw.EndTag();
		}

		private static void OutputObject_Barcode(HTMLWriter hw, ITProgramCore Program, ITReport Report, int iDPU, 
			int iXOrigin, int iYOrigin, ITReportObject_Barcode Barcode)
		{
			StringBuilder sb = new StringBuilder(128);
			if (Barcode == null)
			{
				return;
			}
			Barcode.EvaluateProperties(Program, true);

			if (Barcode.ObjectHidden.RunningValue)
			{
				return;
			}

			string strValue = "";
			if (Barcode.UseFixedText.RunningValue)
			{
				strValue = Barcode.FixedText.RunningValue;
			}
			else
			{
				Barcode.VariableField.PropertyScript = Barcode.VariableField.DesignValue;
				Barcode.VariableField.EvaluateProperty(Program, null);
				strValue = Barcode.VariableField.RunningValue;
			}

			int iWidth = UnitsToPixels(Barcode.Width.RunningValue, iDPU);
			int iHeight = UnitsToPixels(Barcode.Height.RunningValue, iDPU);
			// The barcode image is rendered at the exact pixel size of the element; when no buffer
			// comes back the barcode is skipped entirely.
			byte[] Buffer = ReportImage.ReportImage_Barcode.BarcodeToPNGByteArray(Barcode, strValue, iWidth, iHeight);
			if (Buffer != null)
			{
				string strBase64 = Convert.ToBase64String(Buffer);

				sb.Append("position:absolute; ");

				//
				// Determine the left/top of the item
				//
				iXOrigin += UnitsToPixels(Barcode.Left.RunningValue, iDPU);
				iYOrigin += UnitsToPixels(Barcode.Top.RunningValue, iDPU);

				if (Barcode.RelativeTo.DesignValue.Trim().Length > 0)
				{
					ITReportObject_Table TableObj = Report.listReportObjects.GetReportTableUsingScriptTable(Barcode.RelativeTo.DesignValue);
					if (TableObj != null)
					{
						int iRows = Program.ScriptTables.TableRowCount(Barcode.RelativeTo.DesignValue);
						if (iRows > 1)
						{
							// A separate name is needed because iHeight here already holds the
							// barcode's own height.
							int iHeight2 = UnitsToPixels(TableObj.Height.RunningValue, iDPU);
							iHeight2 = iHeight2 * (iRows - 1);
							iYOrigin += iHeight2;
						}
					}
				}

				sb.Append("left:");
				sb.Append(iXOrigin.ToString());
				sb.Append("px; ");

				sb.Append("top:");
				sb.Append(iYOrigin.ToString());
				sb.Append("px; ");

				//
				// Set the barcode width/height
				//
				sb.Append("width:");
				sb.Append(iWidth.ToString());
				sb.Append("px; ");

				sb.Append("height:");
				sb.Append(iHeight);
				sb.Append("px; ");

				//
				// Generate the div that will contain the barcode image
				//
				hw.BeginTag("div");
				hw.WriteAttribute("style", sb.ToString());

				//
				// Generate the img html command
				//
				hw.BeginTag("img");
				hw.WriteAttribute("src", "data:image/png;base64," + strBase64);
				hw.WriteAttribute("width", "100%");
				hw.WriteAttribute("height", "100%");
				hw.EndTag(); // img

				hw.EndTag(); // div
			}
		}

		private static void OutputObject_Subreport(HTMLWriter hw, ITProgramCore Program, ITReport Report, int iDPU, 
			int iXOrigin, int iYOrigin, ITReportObject_Subreport Subreport)
		{
			if (Subreport == null)
			{
				return;
			}
			Subreport.EvaluateProperties(Program, true);

			if (Subreport.ObjectHidden.RunningValue)
			{
				return;
			}

			//
			// The subreport gets output as a div at the specific location and width
			//

			//
			// Find the subreport -- unlike the ReportImage classes where we can prepopulate a list we can't in this case since
			// subreports can contain table objects tied to the script tables
			//
			ITReport SubReport = Program.listReports.GetReportByName(Subreport.ReportName.DesignValue);
			if (SubReport != null)
			{
				//
				// Determine the left/top of the item
				//
				int iLeft = UnitsToPixels(Subreport.Left.RunningValue, iDPU);
				int iTop = UnitsToPixels(Subreport.Top.RunningValue, iDPU);

				if (Subreport.RelativeTo.DesignValue.Trim().Length > 0)
				{
					ITReportObject_Table TableObj = Report.listReportObjects.GetReportTableUsingScriptTable(Subreport.RelativeTo.DesignValue);
					if (TableObj != null)
					{
						int iRows = Program.ScriptTables.TableRowCount(Subreport.RelativeTo.DesignValue);
						if (iRows > 1)
						{
							int iHeight = UnitsToPixels(TableObj.Height.RunningValue, iDPU);
							iHeight = iHeight * (iRows - 1);
							iTop += iHeight;
						}
					}
				}

				//
				// Start a div
				//
				hw.BeginTag("div");
				StringBuilder sb = new StringBuilder(128);

				//
				// Generate the CSS elements that cause our div to be properly positioned
				//
				sb.Append("position:absolute; ");

				sb.Append("left:");
				sb.Append(iLeft);
				sb.Append("px; ");

				sb.Append("top:");
				sb.Append(iTop);
				sb.Append("px; ");

				//
				// Since the Subreport is not evaluated at render time we want to go ahead and use the subreports background color
				// for the div -- subsequent calls when the subreport gets output will take care of changing the background color 
				// for other objects as necessary
				//
				sb.Append("background-color:#");
				sb.Append(SubReport.BackgroundColor.RunningValue.R.ToString("X2"));
				sb.Append(SubReport.BackgroundColor.RunningValue.G.ToString("X2"));
				sb.Append(SubReport.BackgroundColor.RunningValue.B.ToString("X2"));
				sb.Append("; ");

				//
				// Set the subreport width/height
				//
				sb.Append("width:");
				// Width and height use the design values rather than running values, so scripted
				// sizing of the subreport frame does not change the div.
				sb.Append(UnitsToPixels(Subreport.Width.DesignValue, iDPU));
				sb.Append("px; ");

				sb.Append("height:");
				sb.Append(UnitsToPixels(Subreport.Height.DesignValue, iDPU));
				sb.Append("px; ");

				//
				// Write out the style
				//
				hw.WriteAttribute("style", sb.ToString());

				//
				// Loop through each of the subreport objects and output them -- they are positioned relative to our div
				//
				for (int i = 0;i < SubReport.listReportObjects.Count;++i)
				{
					ITReportObject Obj = SubReport.listReportObjects.GetObjectAt(i);
					// Children receive this call's own origin, not the subreport's left/top, so
					// their positions are relative to the nested div rather than offset twice;
					// with no enclosing subreport this origin is 0,0.
					OutputObject(hw, Program, SubReport, iDPU, iXOrigin, iYOrigin, Obj);
				}

				//
				// End the div
				//
				hw.EndTag();
			}
		}
	}
}
