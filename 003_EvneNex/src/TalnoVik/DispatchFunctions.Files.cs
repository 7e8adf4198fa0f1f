/*
 * Implements script-callable functions for the TalnoVik engine, covering item lists, grid colours,
 * barcode scanning and scrolling on prompt elements, plus file handling. Each method receives the
 * raw expression, the unevaluated parameter strings and a ref result. It checks the parameter
 * count, evaluates each parameter with eng.Evaluate and acts on the evaluated strings. It returns
 * true when the call was handled, and false after recording a wrong-parameter-count error or
 * logging an exception that escaped. In syntax-check mode only the count is checked. Element
 * functions find their target through GetElementFromPromptElementName; file functions convert
 * names with ConvertPathToITBPath, and the open, read, EOF, seek, position and close functions
 * share the open-file table in eng.Program.Files, keyed by the converted path.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using NorsaTec;
using EvneNex;
using EvneNex.Elements;
using static TalnoVik.TalnoVikDebug;
using static TalnoVik.TalnoVik;

namespace TalnoVik
{
	partial class DispatchFunctions
	{
		/// <summary>
		/// Adds an item and its data to a named prompt element and returns, as a string, the
		/// integer the element reports. The return value only says whether the call was handled;
		/// the outcome of the add is in oResult.
		/// </summary>
		public bool FunctionAddItem(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
		{
			bool bHandled = false;
			// The empty string is the result whenever nothing is added: in syntax-check mode, or
			// when no element matches the evaluated name.
			oResult = "";

			try
			{
				// The count must match exactly; an extra or missing argument is a parameter-count
				// error, not an optional value.
				if (listParams.Count == (int)Definitions.ItAddItemParamCount.ParamCount)
				{
					// In syntax-check mode the parameters are not evaluated and no element is
					// touched, but the call still counts as handled, so a script with the right
					// number of arguments passes the check.
					if (eng.SyntaxCheckMode == false)
					{
						string strPromptElementName = "";
						string strNewItem = "";
						string strNewItemData = "";

						// Each argument is evaluated into a string before use, so script variables
						// and expressions are resolved here, in the order name, item, data.
						eng.Evaluate(listParams[(int)Definitions.ItAddItemParamCount.ElementName], ref strPromptElementName);
						eng.Evaluate(listParams[(int)Definitions.ItAddItemParamCount.NewItem], ref strNewItem);
						eng.Evaluate(listParams[(int)Definitions.ItAddItemParamCount.NewItemData], ref strNewItemData);

						// An unknown element name gives null; the call then does nothing, leaves
						// the result empty and is still reported as handled.
						ITElement promptElement = GetElementFromPromptElementName(eng, strPromptElementName);
						if(promptElement != null)
						{
							// The evaluated element name is passed on as well as the element
							// object, so the element receives the same name the script used.
							int iRet = promptElement.ElementAddItem(strPromptElementName, strNewItem, strNewItemData);
							oResult = iRet.ToString();
						}
					}

					// Handled is set even when no element was found, so only a wrong count or an
					// escaping exception makes this method return false.
					bHandled = true;
				}
				else
				{
					// Only the parameter-count rule records an error code; a missing element is
					// not treated as an error.
					eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
				}
			}
			catch (Exception exc)
			{
				// Any exception from evaluation or from the element lands here, is logged against
				// the expression, and makes the method return false with oResult left at its
				// default.
				eng.LogException(strExpression, exc);
			}

			return bHandled;
		}
		/// <summary>
		/// Removes the item at an index from a named prompt element and returns, as a string, the
		/// integer the element reports.
		/// </summary>
		public bool FunctionDeleteItem(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
		{
			bool bHandled = false;
			oResult = "";

			try
			{
				if (listParams.Count == (int)Definitions.ItDeleteItemParamCount.ParamCount)
				{
					if (eng.SyntaxCheckMode == false)
					{
						string strPromptElementName = "";
						string strIndex = "";
						eng.Evaluate(listParams[(int)Definitions.ItDeleteItemParamCount.ElementName], ref strPromptElementName);
						eng.Evaluate(listParams[(int)Definitions.ItDeleteItemParamCount.Index], ref strIndex);

						ITElement promptElement = GetElementFromPromptElementName(eng, strPromptElementName);
						if(promptElement != null)
						{
							// The index arrives as an evaluated string and is turned into an int
							// with SafeInt before it is passed to the element.
							int iIndex = strIndex.SafeInt();
							int iRet = promptElement.ElementDeleteItem(strPromptElementName, iIndex);
							oResult = iRet.ToString();
						}
					}

					bHandled = true;
				}
				else
				{
					eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
				}
			}
			catch (Exception exc)
			{
				eng.LogException(strExpression, exc);
			}

			return bHandled;
		}
		/// <summary>
		/// Inserts an item and its data at an index in a named prompt element and returns, as a
		/// string, the integer the element reports.
		/// </summary>
		public bool FunctionInsertItem(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
		{
			bool bHandled = false;
			oResult = "";

			try
			{
				if (listParams.Count == (int)Definitions.ItInsertItemParamCount.ParamCount)
				{
					if (eng.SyntaxCheckMode == false)
					{
						string strPromptElementName = "";
						string strIndex = "";
						string strNewItem = "";
						string strNewItemData = "";

						eng.Evaluate(listParams[(int)Definitions.ItInsertItemParamCount.ElementName], ref strPromptElementName);
						eng.Evaluate(listParams[(int)Definitions.ItInsertItemParamCount.Index], ref strIndex);
						eng.Evaluate(listParams[(int)Definitions.ItInsertItemParamCount.NewItem], ref strNewItem);
						eng.Evaluate(listParams[(int)Definitions.ItInsertItemParamCount.NewItemData], ref strNewItemData);

						// The element is looked up only after all four arguments are evaluated, so
						// a failing argument expression throws into the outer catch before any
						// element is changed.
						ITElement promptElement = GetElementFromPromptElementName(eng, strPromptElementName);
						if(promptElement != null)
						{
							// The index is converted the same way as in FunctionDeleteItem; the
							// item text and item data are passed through as strings.
							int iIndex = strIndex.SafeInt();

							int iRet = promptElement.ElementInsertItem(strPromptElementName, iIndex, strNewItem, strNewItemData);
							oResult = iRet.ToString();
						}
					}

					bHandled = true;
				}
				else
				{
					eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
				}
			}
			catch (Exception exc)
			{
				eng.LogException(strExpression, exc);
			}

			return bHandled;
		}
		/// <summary>
		/// Sets the text and background colour of one grid cell, chosen by row number and column;
		/// the result stays empty in every case.
		/// </summary>
		public bool FunctionSetGridCellColor(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
		{
			bool bHandled = false;
			oResult = "";
			try
			{
				if (listParams.Count == (int)Definitions.ItSetGridCellColorParamCount.ParamCount)
				{
					if (eng.SyntaxCheckMode == false)
					{
						string strPromptElementName = "";
						string strRow = "";
						string strColumn = "";
						string strTextColor = "";
						string strRowColor = "";

						eng.Evaluate(listParams[(int)Definitions.ItSetGridCellColorParamCount.ElementName], ref strPromptElementName);
						eng.Evaluate(listParams[(int)Definitions.ItSetGridCellColorParamCount.Row], ref strRow);
						eng.Evaluate(listParams[(int)Definitions.ItSetGridCellColorParamCount.Column], ref strColumn);
						eng.Evaluate(listParams[(int)Definitions.ItSetGridCellColorParamCount.TextColor], ref strTextColor);
						eng.Evaluate(listParams[(int)Definitions.ItSetGridCellColorParamCount.RowColor], ref strRowColor);

						ITElement promptElement = GetElementFromPromptElementName(eng, strPromptElementName);
						if(promptElement != null)
						{
							// The row is converted to an int, but the column is passed on as the
							// evaluated string, so the element gets to interpret the column value.
							int iRow = strRow.SafeInt();

							// Both colour arguments are converted from their string form with
							// RGBStringToColor before the element call.
							Color textColor = strTextColor.RGBStringToColor();
							Color rowColor = strRowColor.RGBStringToColor();

							promptElement.ElementSetGridCellColor(strPromptElementName, iRow, strColumn, textColor, rowColor);
						}
					}

					bHandled = true;
				}
				else
				{
					eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
				}
			}
			catch (Exception exc)
			{
				eng.LogException(strExpression, exc);
			}

			return bHandled;
		}
		/// <summary>
		/// Sets a grid row's background colour and, when a fourth argument is supplied, an
		/// alternate background colour; three arguments are the minimum.
		/// </summary>
		public bool FunctionSetGridRowBackgroundColor(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
		{
			bool bHandled = false;
			oResult = "";
			try
			{
				if (listParams.Count >= 3)
				{
					if (eng.SyntaxCheckMode == false)
					{
						string strPromptElementName = "";
						string strRow = "";
						string strBackgroundColor = "";
						string strAlternateBackgroundColor = "";

						eng.Evaluate(listParams[(int)Definitions.ItSetGridRowBackgroundColorParamCount.ElementName], ref strPromptElementName);
						eng.Evaluate(listParams[(int)Definitions.ItSetGridRowBackgroundColorParamCount.Row], ref strRow);
						eng.Evaluate(listParams[(int)Definitions.ItSetGridRowBackgroundColorParamCount.BackgroundColor], ref strBackgroundColor);
						// The fourth argument is read by position 3, not through the Definitions
						// enum used for the first three.
						if(listParams.Count > 3)
						{
							eng.Evaluate(listParams[3], ref strAlternateBackgroundColor);
						}

						ITElement promptElement = GetElementFromPromptElementName(eng, strPromptElementName);
						if(promptElement != null)
						{
							int iRow = strRow.SafeInt();

							Color backgroundColor = strBackgroundColor.RGBStringToColor();
							// The alternate colour stays null unless a fourth argument exists:
							// three arguments pass null to the element, four pass a converted
							// colour.
							Color? alternateBackgroundColor = null;

							if(listParams.Count > 3)
							{
								alternateBackgroundColor = strAlternateBackgroundColor.RGBStringToColor();
							}

							promptElement.ElementSetGridRowBackgroundColor(strPromptElementName, iRow, backgroundColor, alternateBackgroundColor);
						}
					}

					bHandled = true;
				}
				else
				{
					eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
				}
			}
			catch (Exception exc)
			{
				eng.LogException(strExpression, exc);
			}

			return bHandled;
		}
		/// <summary>
		/// Starts a camera barcode scan on a named prompt element. Any non-zero count is accepted,
		/// and oResult is never assigned, so the caller's result keeps whatever value it held
		/// before the call.
		/// </summary>
		public bool FunctionBarcodeScanCamera(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
		{
			bool bHandled = false;
			try
			{
				if (listParams.Count > 0)
				{
					if (eng.SyntaxCheckMode == false)
					{
						string strPromptElementName = "";
						// Only the element name is evaluated; the scan takes no further arguments.
						eng.Evaluate(listParams[(int)Definitions.ItBarcodeScanCameraParamCount.ElementName], ref strPromptElementName);
						ITElement promptElement = GetElementFromPromptElementName(eng, strPromptElementName);
						if(promptElement != null)
						{
							promptElement.ElementBarcodeScanCamera();
						}
					}

					bHandled = true;
				}
				else
				{
					eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
				}
			}
			catch (Exception exc)
			{
				eng.LogException(strExpression, exc);
			}

			return bHandled;
		}
		/// <summary>
		/// Scrolls a named prompt element to the item matching the given item data; like the
		/// barcode function, it does not assign oResult.
		/// </summary>
		public bool FunctionScrollToItemData(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
		{
			bool bHandled = false;
			try
			{
				if (listParams.Count > 0)
				{
					if (eng.SyntaxCheckMode == false)
					{
						string strPromptElementName = "";
						string strItemData = "";
						eng.Evaluate(listParams[(int)Definitions.ItScrollToItemDataParamCount.ElementName], ref strPromptElementName);
						// Both the element name and the item data are evaluated before the element
						// is looked up, so a failure in either throws before anything scrolls.
						eng.Evaluate(listParams[(int)Definitions.ItScrollToItemDataParamCount.ItemData], ref strItemData);
						ITElement promptElement = GetElementFromPromptElementName(eng, strPromptElementName);
						if(promptElement != null)
						{
							promptElement.ElementScrollToItemData(strItemData);
						}
					}

					bHandled = true;
				}
				else
				{
					eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
				}
			}
			catch (Exception exc)
			{
				eng.LogException(strExpression, exc);
			}

			return bHandled;
		}
		/// <summary>
		/// Scrolls a named prompt element to an item index; the index is evaluated and converted to
		/// an int before the element is looked up.
		/// </summary>
		public bool FunctionScrollToIndex(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
		{
			bool bHandled = false;
			try
			{
				if (listParams.Count > 0)
				{
					if (eng.SyntaxCheckMode == false)
					{
						string strPromptElementName = "";
						string strIndex = "";
						int iIndex = 0;
						eng.Evaluate(listParams[(int)Definitions.ItScrollToIndexParamCount.ElementName], ref strPromptElementName);
						eng.Evaluate(listParams[(int)Definitions.ItScrollToIndexParamCount.Index], ref strIndex);
						iIndex = strIndex.SafeInt();
						ITElement promptElement = GetElementFromPromptElementName(eng, strPromptElementName);
						if(promptElement != null)
						{
							promptElement.ElementScrollToIndex(iIndex);
						}
					}

					bHandled = true;
				}
				else
				{
					eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
				}
			}
			catch (Exception exc)
			{
				eng.LogException(strExpression, exc);
			}

			return bHandled;
		}
		/// <summary>
		/// Appends text to a file and leaves oResult empty. Two arguments are needed; a third
		/// selects the location used for path conversion.
		/// </summary>
		public bool FunctionFileAppend(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
		{
			bool bHandled = false;
			oResult = "";

			try
			{
				if (listParams.Count >= 2)
				{
					if (eng.SyntaxCheckMode == false)
					{
						// Have to have at least the two parameters filename and string to input, then potential third parameter isLocalDB (zero or non-zero)

						string strFileName = "";
						string strFileString = "";
						// With no third argument the location string stays "0", which gives the
						// same result as passing 0 explicitly.
						string strIsLocalDB = "0";

						eng.Evaluate(listParams[(int)Definitions.ItFileAppendParamCount.FileName], ref strFileName);
						eng.Evaluate(listParams[(int)Definitions.ItFileAppendParamCount.OutputText], ref strFileString);
						if(listParams.Count >= 3)
						{
							eng.Evaluate(listParams[(int)Definitions.ItFileAppendParamCount.LocationParam], ref strIsLocalDB);
						}

						// IsLocalDB is zero or not zero
						bool bIsLocalDB = (strIsLocalDB.SafeInt() == 0);

						// The location flag is true when the evaluated location is 0 or absent and
						// false for any non-zero value; for example "1" gives false. The converted
						// path, not the script's name, is the file actually written.
						strFileName = eng.Program.ConvertPathToITBPath(strFileName, bIsLocalDB);

						try
						{
							// Append mode creates the file when it does not exist. The text is
							// written exactly as given, with no line break added, and the writer
							// is disposed at the end of the block, so this does not use the
							// open-file table of the read functions.
							using (System.IO.StreamWriter fileData = new System.IO.StreamWriter(strFileName, true))
							{
								fileData.Write(strFileString);
							}
						}
						catch(Exception exc)
						{
							// I/O failures are caught here so the script keeps running; they are
							// logged only when a debugger is attached, and the call still returns
							// handled.
							if(eng.Debugger != null)
							{
								eng.LogException("FileAppend: " + exc.Message, null);
							}
						}
					}

					bHandled = true;
				}
				else
				{
					eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
				}
			}
			catch (Exception exc)
			{
				eng.LogException(strExpression, exc);
			}

			return bHandled;
		}
		/// <summary>
		/// Copies a file and returns "1" on success or "0" on failure. The third argument controls
		/// overwrite and the optional fourth selects the location.
		/// </summary>
		public bool FunctionFileCopy(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
		{
			bool bHandled = false;
			oResult = "0";

			try
			{
				if (listParams.Count >= 3)
				{
					if (eng.SyntaxCheckMode == false)
					{
						// Have to have at least the three parameters existing file name, new file name and override, and can have a fourth directory bool

						string strExistingFile = "";
						string strNewFile = "";
						// The overwrite string defaults to "0"; a non-zero value allows an
						// existing destination to be replaced.
						string strOverride = "0";
						string strIsLocalDB = "0";

						eng.Evaluate(listParams[(int)Definitions.ItFileCopyParamCount.ExistingFile], ref strExistingFile);
						eng.Evaluate(listParams[(int)Definitions.ItFileCopyParamCount.NewFile], ref strNewFile);
						if (listParams.Count >= 3)
						{
							eng.Evaluate(listParams[(int)Definitions.ItFileCopyParamCount.OverrideParam], ref strOverride);
						}
						if (listParams.Count >= 4)
						{
							eng.Evaluate(listParams[(int)Definitions.ItFileCopyParamCount.LocationParam], ref strIsLocalDB);
						}

						// Override is zero or not zero
						bool bOverride = (strOverride.SafeInt() != 0);
						bool bIsLocalDB = (strIsLocalDB.SafeInt() == 0);

						// Both paths are converted with the same location flag, so source and
						// destination always resolve under the same location.
						strExistingFile = eng.Program.ConvertPathToITBPath(strExistingFile, bIsLocalDB);
						strNewFile = eng.Program.ConvertPathToITBPath(strNewFile, bIsLocalDB);

						try
						{
							// two string parameters and one bool
							System.IO.File.Copy(strExistingFile, strNewFile, bOverride);
							// "1" is set only after File.Copy returns; if the destination exists
							// and overwrite is 0, File.Copy throws and the result stays "0".
							oResult = "1";
						}
						catch (Exception exc)
						{
							if(eng.Debugger != null)
							{
								eng.LogException("FileCopy: " + exc.Message, null);
							}
						}
					}

					bHandled = true;
				}
				else
				{
					eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
				}
			}
			catch (Exception exc)
			{
				eng.LogException(strExpression, exc);
			}

			return bHandled;
		}
		/// <summary>
		/// Creates an empty file, or truncates an existing one, at the converted path; the result
		/// stays empty.
		/// </summary>
		public bool FunctionFileCreate(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
		{
			bool bHandled = false;
			oResult = "";

			try
			{
				if (listParams.Count >= 1)
				{
					if (eng.SyntaxCheckMode == false)
					{
						// Have to have at least the one parameter for filename, and can have a second parameter for isLocalDB
						string strFileName = "";
						string strIsLocalDB = "0";

						eng.Evaluate(listParams[(int)Definitions.ItFileCreateParamCount.FileName], ref strFileName);
						if (listParams.Count >= 2)
						{
							eng.Evaluate(listParams[(int)Definitions.ItFileCreateParamCount.LocationParam], ref strIsLocalDB);
						}

						// IsLocalDB is zero or not zero
						bool bIsLocalDB = (strIsLocalDB.SafeInt() == 0);

						strFileName = eng.Program.ConvertPathToITBPath(strFileName, bIsLocalDB);

						try
						{
							// File.Create returns an open stream; the empty using block disposes
							// it at once, leaving a zero-length file that is not held open.
							using (System.IO.FileStream fs = System.IO.File.Create(strFileName))
							{
							}
						}
						catch(Exception exc)
						{
							if(eng.Debugger != null)
							{
								eng.LogException("FileCreate: " + exc.Message, null);
							}
						}
					}

					bHandled = true;
				}
				else
				{
					eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
				}
			}
			catch (Exception exc)
			{
				eng.LogException(strExpression, exc);
			}

			return bHandled;
		}
		/// <summary>
		/// Returns the last write time of a file as text, or an empty string when the file does not
		/// exist or cannot be read.
		/// </summary>
		public bool FunctionFileDate(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
		{
			bool bHandled = false;
			oResult = "";

			try
			{
				if (listParams.Count >= 1)
				{
					if (eng.SyntaxCheckMode == false)
					{
						// Have to have at least the one parameter for filename, and can have a second parameter for isLocalDB
						string strFileName = "";
						string strIsLocalDB = "0";

						eng.Evaluate(listParams[(int)Definitions.ItFileDateParamCount.FileName], ref strFileName);
						if (listParams.Count >= 2)
						{
							eng.Evaluate(listParams[(int)Definitions.ItFileDateParamCount.LocationParam], ref strIsLocalDB);
						}

						// IsLocalDB is zero or not zero
						bool bIsLocalDB = (strIsLocalDB.SafeInt() == 0);

						strFileName = eng.Program.ConvertPathToITBPath(strFileName, bIsLocalDB);

						try
						{
							// A missing file is not an error here; the result simply stays empty.
							if(System.IO.File.Exists(strFileName))
							{
								DateTime fileDate = System.IO.File.GetLastWriteTime(strFileName);
								// The time is the local last-write time, formatted with the
								// invariant culture as two-digit month, day, four-digit year, then
								// a 24-hour clock with seconds, so the text does not depend on the
								// machine's culture.
								oResult = fileDate.ToString("MM/dd/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
							}
						}
						catch (Exception exc)
						{
							if(eng.Debugger != null)
							{
								eng.LogException("FileDate: " + exc.Message, null);
							}
						}
					}

					bHandled = true;
				}
				else
				{
					eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
				}
			}
			catch (Exception exc)
			{
				eng.LogException(strExpression, exc);
			}

			return bHandled;
		}
		/// <summary>
		/// Deletes a file at the converted path; the result stays empty whether or not a file was
		/// removed.
		/// </summary>
		public bool FunctionFileDelete(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
		{
			bool bHandled = false;
			oResult = "";

			try
			{
				if (listParams.Count >= 1)
				{
					if (eng.SyntaxCheckMode == false)
					{
						// Have to have at least the one parameter for filename, and can have a second for isLocalDB
						string strFileName = "";
						string strIsLocalDB = "0";

						eng.Evaluate(listParams[(int)Definitions.ItFileDeleteParamCount.FileName], ref strFileName);
						if (listParams.Count >= 2)
						{
							eng.Evaluate(listParams[(int)Definitions.ItFileDeleteParamCount.LocationParam], ref strIsLocalDB);
						}

						// IsLocalDB is zero or not zero
						bool bIsLocalDB = (strIsLocalDB.SafeInt() == 0);

						strFileName = eng.Program.ConvertPathToITBPath(strFileName, bIsLocalDB);

						try
						{
							// File.Delete does not throw when the file does not exist, so deleting
							// an absent file is a silent no-op.
							System.IO.File.Delete(strFileName);
						}
						catch (Exception exc)
						{
							if (eng.Debugger != null)
							{
								eng.LogException("FileDelete: " + exc.Message, null);
							}
						}
					}

					bHandled = true;
				}
				else
				{
					eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
				}
			}
			catch (Exception exc)
			{
				eng.LogException(strExpression, exc);
			}

			return bHandled;
		}
		/// <summary>
		/// Returns "1" if the converted path names an existing file and "0" otherwise.
		/// </summary>
		public bool FunctionFileExists(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
		{
			bool bHandled = false;
			oResult = "0";

			try
			{
				if (listParams.Count >= 1)
				{
					if (eng.SyntaxCheckMode == false)
					{
						// Have to have at least the one parameter for filename, and can have a second for isDatabase directory
						string strFileName = "";
						string strIsLocalDB = "0";

						eng.Evaluate(listParams[(int)Definitions.ItFileExistsParamCount.FileName], ref strFileName);
						if (listParams.Count >= 2)
						{
							eng.Evaluate(listParams[(int)Definitions.ItFileExistsParamCount.LocationParam], ref strIsLocalDB);
						}

						// IsLocalDB is 0 or non-zero
						bool bIsLocalDB = (strIsLocalDB.SafeInt() == 0);

						strFileName = eng.Program.ConvertPathToITBPath(strFileName, bIsLocalDB);

						try
						{
							// File.Exists returns false rather than throwing for paths it cannot
							// check, so most bad names give "0" rather than reaching the catch.
							bool bResult = System.IO.File.Exists(strFileName);
							oResult = (bResult == true) ? "1" : "0";
						}
						catch (Exception exc)
						{
							if(eng.Debugger != null)
							{
								eng.LogException("FileExists: " + exc.Message, null);
							}
						}
					}

					bHandled = true;
				}
				else
				{
					eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
				}
			}
			catch (Exception exc)
			{
				eng.LogException(strExpression, exc);
			}

			return bHandled;
		}
		/// <summary>
		/// Fills a named script list with the names of the files that match a search pattern.
		/// Exactly two arguments are required: the list name and the pattern.
		/// </summary>
		public bool FunctionFileList(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
		{
			bool bHandled = false;
			oResult = "";

			try
			{
				if (listParams.Count == (int)Definitions.ItFileListParamCount.ParamCount)
				{
					if (eng.SyntaxCheckMode == false)
					{
						// Two params must be the array to put the directory listing into and the search string
						string strArray = "";
						string strSearchString = "";

						eng.Evaluate(listParams[(int)Definitions.ItFileListParamCount.ListName], ref strArray);
						eng.Evaluate(listParams[(int)Definitions.ItFileListParamCount.SearchString], ref strSearchString);

						// Clear the old list
						eng.Program.ScriptLists.ListClear(strArray);

						// The search always runs in the ITB directory itself; there is no location
						// argument, and the pattern uses Directory.GetFiles wildcard syntax.
						string[] files = System.IO.Directory.GetFiles(eng.Program.GetITBDirectory(), strSearchString);
						for (int iIndex = 0; iIndex < files.Length; iIndex++)
						{
							// Keys are 1-based strings and values are bare file names without the
							// directory; for example, two matches are stored under keys "1" and
							// "2".
							eng.Program.ScriptLists.ListAdd(strArray, (iIndex + 1).ToString(), System.IO.Path.GetFileName(files[iIndex]));
						}
					}

					bHandled = true;
				}
				else
				{
					eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
				}
			}
			catch (Exception exc)
			{
				eng.LogException(strExpression, exc);
			}

			return bHandled;
		}
		/// <summary>
		/// Renames or moves a file and returns "1" on success or "0" on failure; the optional third
		/// argument selects the location for both names.
		/// </summary>
		public bool FunctionFileRename(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
		{
			bool bHandled = false;
			oResult = "0";

			try
			{
				if (listParams.Count >= 2)
				{
					if (eng.SyntaxCheckMode == false)
					{
						// Have to have at least the two parameters existing file name and new file name, and can have a third directory bool

						string strExistingFile = "";
						string strNewFile = "";
						string strIsLocalDB = "0";

						eng.Evaluate(listParams[(int)Definitions.ItFileRenameParamCount.ExistingFile], ref strExistingFile);
						eng.Evaluate(listParams[(int)Definitions.ItFileRenameParamCount.NewFile], ref strNewFile);
						if (listParams.Count >= 3)
						{
							eng.Evaluate(listParams[(int)Definitions.ItFileRenameParamCount.LocationParam], ref strIsLocalDB);
						}

						// IsLocalDB is zero or not zero
						bool bIsLocalDB = (strIsLocalDB.SafeInt() == 0);

						strExistingFile = eng.Program.ConvertPathToITBPath(strExistingFile, bIsLocalDB);
						strNewFile = eng.Program.ConvertPathToITBPath(strNewFile, bIsLocalDB);

						try
						{
							// File.Move throws when the destination already exists or the source
							// is missing, and the result then stays "0".
							System.IO.File.Move(strExistingFile, strNewFile);
							oResult = "1";
						}
						catch (Exception exc)
						{
							if(eng.Debugger != null)
							{
								eng.LogException("FileRename: " + exc.Message, null);
							}
						}
					}

					bHandled = true;
				}
				else
				{
					eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
				}
			}
			catch (Exception exc)
			{
				eng.LogException(strExpression, exc);
			}

			return bHandled;
		}
		/// <summary>
		/// Opens a file in the shared open-file table and returns "1" on success or "0" on failure;
		/// the failure text goes to the debugger output.
		/// </summary>
		public bool FunctionFileOpen(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
		{
			bool bHandled = false;
			oResult = "0";

			try
			{
				if (listParams.Count >= 1)
				{
					if (eng.SyntaxCheckMode == false)
					{
						// Have to have at least the one parameter for filename, and can have a second parameter for isLocalDB
						string strFileName = "";
						string strIsLocalDB = "0";

						eng.Evaluate(listParams[(int)Definitions.ItFileOpenParamCount.FileName], ref strFileName);
						if (listParams.Count >= 2)
						{
							eng.Evaluate(listParams[(int)Definitions.ItFileOpenParamCount.LocationParam], ref strIsLocalDB);
						}

						// IsLocalDB is zero or not zero
						bool bIsLocalDB = (strIsLocalDB.SafeInt() == 0);

						strFileName = eng.Program.ConvertPathToITBPath(strFileName, bIsLocalDB);

						try
						{
							string strErrorMessage = "";
							// Files.OpenFile reports failure through its return value and an error
							// message rather than by throwing, so a failed open is reported as an
							// output message instead of an exception.
							bool bOpen = eng.Program.Files.OpenFile(strFileName, out strErrorMessage);
							if(bOpen == true)
							{
								oResult = "1";
							}
							else
							{
								if(eng.Debugger != null)
								{
									eng.Debugger.AddOutputMessage("FileOpen: " + strErrorMessage, eng.Property, eng.GetCurrentLine(), OutputLogLevel.Error);
								}
							}
						}
						catch (Exception exc)
						{
							if(eng.Debugger != null)
							{
								eng.LogException("FileOpen: " + exc.Message, null);
							}
						}
					}

					bHandled = true;
				}
				else
				{
					eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
				}
			}
			catch (Exception exc)
			{
				eng.LogException(strExpression, exc);
			}

			return bHandled;
		}
		/// <summary>
		/// Reads the next line from a file, opening it first if needed, and returns the line or an
		/// empty string.
		/// </summary>
		public bool FunctionFileReadLine(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
		{
			bool bHandled = false;
			oResult = "";

			try
			{
				if (listParams.Count >= 1)
				{
					if (eng.SyntaxCheckMode == false)
					{
						// Have to have at least the one parameter for filename, and can have a second parameter for isLocalDB
						string strFileName = "";
						string strIsLocalDB = "0";

						eng.Evaluate(listParams[(int)Definitions.ItFileReadLineParamCount.FileName], ref strFileName);
						if (listParams.Count >= 2)
						{
							eng.Evaluate(listParams[(int)Definitions.ItFileReadLineParamCount.LocationParam], ref strIsLocalDB);
						}

						// IsLocalDB is zero or not zero
						bool bIsLocalDB = (strIsLocalDB.SafeInt() == 0);

						strFileName = eng.Program.ConvertPathToITBPath(strFileName, bIsLocalDB);

						try
						{
							string strErrorMessage = "";
							// Open the file if it is not already open (if it is already open, then returns true)
							bool bOpen = eng.Program.Files.OpenFile(strFileName, out strErrorMessage);
							// Because the open is implicit, a script can call this in a loop
							// without calling FileOpen; each call continues from the position
							// recorded for that converted path in eng.Program.Files.
							if (bOpen == true)
							{
								// Read file returns blank string if error or not open
								oResult = eng.Program.Files.ReadFileLine(strFileName);
							}
							else
							{
								// There was an open error
								if(eng.Debugger != null)
								{
									eng.Debugger.AddOutputMessage("FileReadLine: " + strErrorMessage, eng.Property, eng.GetCurrentLine(), OutputLogLevel.Error);
								}
							}
						}
						catch (Exception exc)
						{
							if (eng.Debugger != null)
							{
								eng.LogException("FileReadLine: " + exc.Message, null);
							}
						}
					}

					bHandled = true;
				}
				else
				{
					eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
				}
			}
			catch (Exception exc)
			{
				eng.LogException(strExpression, exc);
			}

			return bHandled;
		}
		/// <summary>
		/// Reads a given number of characters from a file, opening it first if needed. Two
		/// arguments are required and an optional third selects the location.
		/// </summary>
		public bool FunctionFileRead(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
		{
			bool bHandled = false;
			oResult = "";

			try
			{
				if (listParams.Count >= 2)
				{
					if (eng.SyntaxCheckMode == false)
					{
						// Have to have at least the two parameters, filename and characters to read, and can have a third parameter for isLocalDB
						string strFileName = "";
						string strCount = "";
						string strIsLocalDB = "0";

						eng.Evaluate(listParams[(int)Definitions.ItFileReadParamCount.FileName], ref strFileName);
						eng.Evaluate(listParams[(int)Definitions.ItFileReadParamCount.Count], ref strCount);
						if (listParams.Count >= 3)
						{
							eng.Evaluate(listParams[(int)Definitions.ItFileReadParamCount.LocationParam], ref strIsLocalDB);
						}

						// IsLocalDB is zero or not zero
						bool bIsLocalDB = (strIsLocalDB.SafeInt() == 0);

						// The character count comes from SafeInt, and the number is passed to
						// Files.Read unchanged.
						int iCount = strCount.SafeInt();

						strFileName = eng.Program.ConvertPathToITBPath(strFileName, bIsLocalDB);

						try
						{
							string strErrorMessage = "";
							// Open the file if it is not already open (if it is already open, then returns true)
							bool bOpen = eng.Program.Files.OpenFile(strFileName, out strErrorMessage);
							// Reading goes through the same open-file entry as
							// FunctionFileReadLine, so mixed line and character reads on one path
							// share a position.
							if (bOpen == true)
							{
								// Read returns empty string if error as well
								oResult = eng.Program.Files.Read(strFileName, iCount);
							}
							else
							{
								if(eng.Debugger != null)
								{
									// There was an open error
									eng.Debugger.AddOutputMessage("FileRead: " + strErrorMessage, eng.Property, eng.GetCurrentLine(), OutputLogLevel.Error);
								}
							}
						}
						catch (Exception exc)
						{
							if(eng.Debugger != null)
							{
								eng.LogException("FileRead: " + exc.Message, null);
							}
						}
					}

					bHandled = true;
				}
				else
				{
					eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
				}
			}
			catch (Exception exc)
			{
				eng.LogException(strExpression, exc);
			}

			return bHandled;
		}
		/// <summary>
		/// Returns "1" when the open file at the converted path is at end of file and "0"
		/// otherwise.
		/// </summary>
		public bool FunctionFileEOF(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
		{
			bool bHandled = false;
			oResult = "0";

			try
			{
				if (listParams.Count >= 1)
				{
					if (eng.SyntaxCheckMode == false)
					{
						// Have to have at least the one parameter for filename, and can have a second parameter for isLocalDB
						string strFileName = "";
						string strIsLocalDB = "0";

						eng.Evaluate(listParams[(int)Definitions.ItFileEOFParamCount.FileName], ref strFileName);
						if (listParams.Count >= 2)
						{
							eng.Evaluate(listParams[(int)Definitions.ItFileEOFParamCount.LocationParam], ref strIsLocalDB);
						}

						// IsLocalDB is zero or not zero
						bool bIsLocalDB = (strIsLocalDB.SafeInt() == 0);

						// The file is not opened here, so the answer comes from whatever state
						// eng.Program.Files holds for this exact converted path; the same name
						// with a different location flag refers to a different entry.
						strFileName = eng.Program.ConvertPathToITBPath(strFileName, bIsLocalDB);

						try
						{
							oResult = (eng.Program.Files.EOF(strFileName) == true) ? "1" : "0";

							// Each call posts the EOF result to the debugger output when one is
							// attached, so loops that poll EOF add one message per iteration.
							if(eng.Debugger != null)
							{
								eng.Debugger.AddOutputMessage("FileEOF: " + (string)oResult, eng.Property, eng.GetCurrentLine(), OutputLogLevel.Error);
							}
						}
						catch (Exception exc)
						{
							if(eng.Debugger != null)
							{
								eng.LogException("FileEOF: " + exc.Message, null);
							}
						}
					}

					bHandled = true;
				}
				else
				{
					eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
				}
			}
			catch (Exception exc)
			{
				eng.LogException(strExpression, exc);
			}

			return bHandled;
		}
		/// <summary>
		/// Closes the file at the converted path in the shared open-file table; the result stays
		/// empty.
		/// </summary>
		public bool FunctionFileClose(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
		{
			bool bHandled = false;
			oResult = "";

			try
			{
				if (listParams.Count >= 1)
				{
					if (eng.SyntaxCheckMode == false)
					{
						// Have to have at least the one parameter for filename, and can have a second parameter for isLocalDB
						string strFileName = "";
						string strIsLocalDB = "0";

						eng.Evaluate(listParams[(int)Definitions.ItFileCloseParamCount.FileName], ref strFileName);
						if (listParams.Count >= 2)
						{
							eng.Evaluate(listParams[(int)Definitions.ItFileCloseParamCount.LocationParam], ref strIsLocalDB);
						}

						// IsLocalDB is zero or not zero
						bool bIsLocalDB = (strIsLocalDB.SafeInt() == 0);

						strFileName = eng.Program.ConvertPathToITBPath(strFileName, bIsLocalDB);

						// The converted path must match the one used when the file was opened, or
						// a different table entry is addressed.
						try
						{
							// will close closes file, if already open
							eng.Program.Files.CloseFile(strFileName);
						}
						catch (Exception exc)
						{
							if (eng.Debugger != null)
							{
								eng.LogException("FileClose: " + exc.Message, null);
							}
						}
					}

					bHandled = true;
				}
				else
				{
					eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
				}
			}
			catch (Exception exc)
			{
				eng.LogException(strExpression, exc);
			}

			return bHandled;
		}
		/// <summary>
		/// Moves the read position of a file, opening it first if needed. Two arguments are
		/// required: the name and the position. The result stays empty whether or not the seek
		/// succeeds.
		/// </summary>
		public bool FunctionFileSeek(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
		{
			bool bHandled = false;
			oResult = "";

			try
			{
				if (listParams.Count >= 2)
				{
					if (eng.SyntaxCheckMode == false)
					{
						// Have to have at least the two parameters existing file name and position, and can have a third directory bool

						string strFileName = "";
						string strPosition = "";
						string strIsLocalDB = "0";

						eng.Evaluate(listParams[(int)Definitions.ItFileSeekParamCount.FileName], ref strFileName);
						eng.Evaluate(listParams[(int)Definitions.ItFileSeekParamCount.Position], ref strPosition);
						if (listParams.Count >= 3)
						{
							eng.Evaluate(listParams[(int)Definitions.ItFileSeekParamCount.LocationParam], ref strIsLocalDB);
						}
						// IsLocalDB is zero or not zero
						bool bIsLocalDB = (strIsLocalDB.SafeInt() == 0);

						strFileName = eng.Program.ConvertPathToITBPath(strFileName, bIsLocalDB);
						// The position is converted with SafeInt to an int, although
						// FunctionFilePosition reports positions as a long.
						int iPosition = strPosition.SafeInt();

						try
						{
							string strErrorMessage = "";
							// Open the file if it isn't already open (if it is already open then returns true)
							bool bIsOpen = eng.Program.Files.OpenFile(strFileName, out strErrorMessage);
							// Seeking is tried only after a successful open; either failure is
							// posted to the debugger output, and neither is raised as an
							// exception.
							if (bIsOpen == true)
							{
								bool bSeek = eng.Program.Files.Seek(strFileName, iPosition, out strErrorMessage);
								if (bSeek == false)
								{
									if (eng.Debugger != null)
									{
										eng.Debugger.AddOutputMessage("FileReadLine: " + strErrorMessage, eng.Property, eng.GetCurrentLine(), OutputLogLevel.Error);
									}
								}
							}
							else
							{
								// Didn't even get to try and read, error was the file was not open
								if (eng.Debugger != null)
								{
									eng.Debugger.AddOutputMessage("FileReadLine: " + strErrorMessage, eng.Property, eng.GetCurrentLine(), OutputLogLevel.Error);
								}
							}
						}
						catch (Exception exc)
						{
							if (eng.Debugger != null)
							{
								eng.LogException("FileSeek: " + exc.Message, null);
							}
						}
					}

					bHandled = true;
				}
				else
				{
					eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
				}
			}
			catch (Exception exc)
			{
				eng.LogException(strExpression, exc);
			}

			return bHandled;
		}
		/// <summary>
		/// Returns the current position of a file as a decimal string, opening it first if needed;
		/// the result stays "0" if the open fails.
		/// </summary>
		public bool FunctionFilePosition(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
		{
			bool bHandled = false;
			oResult = "0";

			try
			{
				if (listParams.Count >= 1)
				{
					if (eng.SyntaxCheckMode == false)
					{
						// Have to have at least the one parameter for filename, and can have a second parameter for isLocalDB
						string strFileName = "";
						string strIsLocalDB = "0";

						eng.Evaluate(listParams[(int)Definitions.ItFilePositionParamCount.FileName], ref strFileName);
						if (listParams.Count >= 2)
						{
							eng.Evaluate(listParams[(int)Definitions.ItFilePositionParamCount.LocationParam], ref strIsLocalDB);
						}

						// IsLocalDB is zero or not zero
						bool bIsLocalDB = (strIsLocalDB.SafeInt() == 0);

						strFileName = eng.Program.ConvertPathToITBPath(strFileName, bIsLocalDB);

						try
						{
							string strErrorMessage = "";
							// Open the file if it isn't already open (if it is already open then returns true)
							bool bIsOpen = eng.Program.Files.OpenFile(strFileName, out strErrorMessage);
							if (bIsOpen == true)
							{
								// The position is a long, so values beyond the int range are
								// reported in full; a file that was just opened reports the
								// position Files sets on opening.
								long iPos = eng.Program.Files.GetFilePosition(strFileName);
								oResult = iPos.ToString();
							}
							else
							{
								// There was an open error
								if (eng.Debugger != null)
								{
									eng.Debugger.AddOutputMessage("FileGetPosition " + strErrorMessage, eng.Property, eng.GetCurrentLine(), OutputLogLevel.Error);
								}
							}
						}
						catch (Exception exc)
						{
							if (eng.Debugger != null)
							{
								eng.LogException("FileGetPosition: " + exc.Message, null);
							}
						}
					}

					bHandled = true;
				}
				else
				{
					eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
				}
			}
			catch (Exception exc)
			{
				eng.LogException(strExpression, exc);
			}

			return bHandled;
		}
		/// <summary>
		/// Returns the length of a file in bytes as a string, or an empty string when the length
		/// cannot be read.
		/// </summary>
		public bool FunctionFileSize(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
		{
			bool bHandled = false;
			oResult = "";

			try
			{
				if (listParams.Count >= 1)
				{
					if (eng.SyntaxCheckMode == false)
					{
						// Have to have at least the one parameter for filename, and can have a second parameter for isLocalDB
						string strFileName = "";
						string strIsLocalDB = "0";

						eng.Evaluate(listParams[(int)Definitions.ItFileSizeParamCount.FileName], ref strFileName);
						if (listParams.Count >= 2)
						{
							eng.Evaluate(listParams[(int)Definitions.ItFileSizeParamCount.LocationParam], ref strIsLocalDB);
						}

						// IsLocalDB is zero or not zero
						bool bIsLocalDB = (strIsLocalDB.SafeInt() == 0);

						strFileName = eng.Program.ConvertPathToITBPath(strFileName, bIsLocalDB);

						try
						{
							// FileInfo.Length throws when the file does not exist; the catch below
							// then leaves the result empty, and the call still counts as handled.
							System.IO.FileInfo file = new System.IO.FileInfo(strFileName);
							oResult = file.Length.ToString();
						}
						catch(Exception exc)
						{
							if(eng.Debugger != null)
							{
								eng.LogException("FileList: " + exc.Message, null);
							}
						}
					}

					bHandled = true;
				}
				else
				{
					eng.SetErrorCode(strExpression, TalnoVik.ErrorCodes.WrongNumberOfParameters);
				}
			}
			catch (Exception exc)
			{
				eng.LogException(strExpression, exc);
			}

			return bHandled;
		}
	}
}
