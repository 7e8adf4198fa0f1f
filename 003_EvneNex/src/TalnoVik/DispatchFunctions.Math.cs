/*
 * Implements script built-in functions that all take the same arguments: the engine, the raw
 * expression text for error reports, the unevaluated parameter strings, and a ref slot for the
 * script-visible result. Each one turns parameters into values through eng.Evaluate and returns
 * true only when it finishes without a count error or exception. Count errors go through
 * eng.SetErrorCode and exceptions through eng.LogException, both leaving the return false. When
 * eng.SyntaxCheckMode is set, most functions skip their side effects, which are validation-file
 * calls, SQLite access and hardware notifications through ITHardwareBase.GlobalHardware. The math
 * functions convert text with GlobalHelpers and return results as strings.
 */
namespace TalnoVik
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Text;
	using NorsaTec;
	using NorsaTec.ITHardwareBase;
	using NorsaTec.SqliteCore;
	using EvneNex;
	using EvneNex.ValidationFiles;
	using System.Data;
    using static TalnoVik;
    using System.IO;
	
	/// <summary>
	/// Handles the implementation of the built-in script functions.  To avoid cluttering up the file this
	/// class will hold the custom script function implementations.
	/// </summary>
	internal partial class DispatchFunctions
	{
		/// <summary>
		/// A single generator is shared by every FunctionRand call. It is locked on each use
		/// because System.Random is not safe for concurrent calls.
		/// </summary>
		private static readonly Random s_randShared = new Random();
        /// <summary>
        /// Takes two parameters, the validation file and the match-list text, and passes both to
        /// ITValidationFile.AddValidationList. In syntax-check mode only the parameters are
        /// evaluated and oResult is left as the caller passed it.
        /// </summary>
        public bool FunctionAddValidationList(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;
            
            try
            {
                // Exactly two parameters are accepted; any other count is reported as
                // WrongNumberOfParameters.
                if (listParams.Count == 2)
				{
                    string strFile = "";
                    eng.Evaluate(listParams[0], ref strFile);
            
                    string strMatchList = "";
					eng.Evaluate(listParams[1], ref strMatchList);
            
                    // Parameters are evaluated before this check, so syntax checking still
                    // exercises the parameter expressions.
                    if (eng.SyntaxCheckMode == false)
                    {
                        oResult = "";
                        ITValidationFile.AddValidationList(eng.Program, eng, strFile, strMatchList);
                    }
                    
                    bResult = true;
				}
				else
					eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }
        
            return bResult;
        }

        /// <summary>
        /// Runs one SQL statement against the SQLite file named by the first parameter. The result
        /// is the first returned row's fields joined by tab characters. If no row comes back,
        /// oResult is left unchanged.
        /// </summary>
        public bool FunctionExecuteSQLite(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
		{
			bool bResult = false;
			
			try
			{
				// Exactly two parameters are accepted: the database file, then the SQL text.
				if (listParams.Count == 2)
				{
                    ITValidationMatchList lstMatchParams = new ITValidationMatchList();

					string strFile = "";
					eng.Evaluate(listParams[0], ref strFile);

                    // Get the SQL command.
                    string strSQL = "";
                    eng.Evaluate(listParams[1], ref strSQL);

					// The file path goes through Program.ConvertPathToITBPath before the
					// connection string is built. A failure to open the connection is not caught
					// by the inner try, so it reaches the outer catch, makes the function return
					// false and skips the update notification below.
					if (eng.SyntaxCheckMode == false)
					{
                        // Open the database.
                        using(SLConnection dbConnection = new SLConnection(SLConnection.CreateDBConnectionString(
                            eng.Program.ConvertPathToITBPath(strFile, true))))
                        {
                            // Open the connection.
                            dbConnection.Open();

                            // Errors while executing or reading are contained here. They are
                            // logged to file only, when SLCommand.FilterExceptionsToLog approves,
                            // and they do not make the function fail.
                            try
                            {
                                // Execute the SQL string.
                                using(SLCommand cmd = new SLCommand(strSQL, dbConnection))
                                {
                                    // Only the first row is read. Any further rows are discarded
                                    // when the reader is disposed.
                                    using(SLDataReader reader = cmd.ExecuteReader())
                                    {
                                        // We only want the fields of the first record if any were returned.
                                        if(reader.Read())
                                        {
                                            // Fields are joined with tabs and nothing is placed
                                            // before the first field. For example, a row with 7,
                                            // "abc" and 2.5 gives "7\tabc\t2.5".
                                            StringBuilder sb = new StringBuilder(128);
                                            for (int i = 0; i < reader.FieldCount; i++)
                                            {
                                                if (i > 0)  sb.Append('\t');
                                                sb.Append(reader[i].ToString());
                                            }
                                            // A row with zero fields gives an empty string, which
                                            // differs from the no-row case where oResult is
                                            // untouched.
                                            oResult = sb.ToString();
                                        }
                                    }
                                }
                            }
                            catch(Exception ex)
                            {
                                // Check false positives.
                                if(SLCommand.FilterExceptionsToLog(ex) == true)
                                {
                                    // Log the exception.
                                    eng.LogExceptionToFileOnly(strExpression, ex, eng.Property, eng.GetCurrentLine());
                                }
                            }
                        }

                        // Notify validation file updated.
                        string strValName = Path.GetFileNameWithoutExtension(strFile);
                        // Runs after the connection is disposed and even when the SQL itself
                        // failed. The name passed on is the file name without folder or extension,
                        // so "data\\Parts.db" is reported as "Parts".
                        if (ITHardwareBase.GlobalHardware != null)
                        {
                            ITHardwareBase.GlobalHardware.ValidationFileUpdated(strValName);
                        }
					}

					// Returns true even when the statement failed inside the inner try, because
					// such errors are only logged.
					bResult = true;
				}
				else
					eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
			}
			catch(Exception ex)
			{
				// Catches parameter-evaluation errors and connection-open errors; these are logged
				// and the function returns false.
				eng.LogException(strExpression, ex);
			}
			
			return bResult;
		}

        /// <summary>
        /// Runs SQL against a SQLite file and stores the whole result set as a script table. The
        /// table's name comes from the third parameter, and the result is the number of rows
        /// loaded.
        /// </summary>
        public bool FunctionExecuteSQLiteTable(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                // Exactly three parameters are accepted: the database file, the SQL text and the
                // destination table name.
                if (listParams.Count == 3)
                {
                    ITValidationMatchList lstMatchParams = new ITValidationMatchList();

                    string strFile = "";
                    eng.Evaluate(listParams[0], ref strFile);

                    // Get the SQL command.
                    string strSQL = "";
                    eng.Evaluate(listParams[1], ref strSQL);

                    // Get the Destination Variable.
                    string strDestVariable = "";
                    eng.Evaluate(listParams[2], ref strDestVariable);

                    if (eng.SyntaxCheckMode == false)
                    {
                        // Open the database.
                        using (SLConnection dbConnection = new SLConnection(SLConnection.CreateDBConnectionString(
                            eng.Program.ConvertPathToITBPath(strFile, true))))
                        {
                            // Open the connection.
                            dbConnection.Open();

                            // Any execution error is logged to file only, without the filter that
                            // FunctionExecuteSQLite uses. The function still returns true, and the
                            // destination table is not replaced when the error happens before
                            // ReplaceTable. No validation-file update notification is sent here.
                            try
                            {
                                // Execute the SQL string.
                                using (SLCommand cmd = new SLCommand(strSQL, dbConnection))
                                {
                                    // The table is filled from the command's underlying provider
                                    // object through SLHelpers.FillDatatable rather than through a
                                    // reader.
                                    DataTable t = new DataTable("Results");
                                    SLHelpers.FillDatatable(cmd.GetPrivateObject(), t);
                                    // ReplaceTable is called after the fill completes, so a failed
                                    // fill leaves any existing table of that name in place.
                                    eng.Program.ScriptTables.ReplaceTable(strDestVariable, t);

                                    // The result is an int row count, not a string; a query that
                                    // returns no rows gives 0.
                                    oResult = t.Rows.Count;
                                }
                            }
                            catch (Exception ex)
                            {
                                // Log the exception.
                                eng.LogExceptionToFileOnly(strExpression, ex, eng.Property, eng.GetCurrentLine());
                            }
                        }
                    }

                    bResult = true;
                }
                else
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }

		/// <summary>
		/// Counts validation-file rows that match zero or more column/value pairs. The result is
		/// the count as a string.
		/// </summary>
		public bool FunctionCountValidation(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
		{
			bool bResult = false;
			
			try
			{
                // The count must be odd: the file, then whole column/value pairs. One parameter
                // alone is accepted and builds an empty match list; 2 or 4 parameters are count
                // errors.
                if (listParams.Count() % 2 != 0 && listParams.Count >= 1)
				{
                    string strFile = "";
                    eng.Evaluate(listParams[0], ref strFile);

                    ITValidationMatchList lstMatchParams = new ITValidationMatchList();
                    // Pairs start at index 1. For ("f", "Part", "A1", "Lot", "7") this builds two
                    // match entries, Part=A1 and Lot=7.
                    for (int i = 1; i < listParams.Count; i += 2)
                    {
                        string strColumnName = "";
                        string strMatchingValue = "";
                        eng.Evaluate(listParams[i], ref strColumnName);
                        eng.Evaluate(listParams[i + 1], ref strMatchingValue);
                        lstMatchParams.Add(new ITValidationMatchParam(strColumnName, strMatchingValue));
                    }
                    
				    if (eng.SyntaxCheckMode == false)
				    {
                        int iResult;
                        ITValidationFile.CountValidation(eng.Program, eng, strFile, lstMatchParams, out iResult);
                        // Only written outside syntax-check mode; during syntax checking oResult
                        // keeps its incoming value.
                        oResult = iResult.ToString();
				    }
				    
				    bResult = true;
				}
				else
					eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
			}
			catch (Exception ex)
			{
				eng.LogException(strExpression, ex);
			}
        
			return bResult;
		}
		
        /// <summary>
        /// Sums one column of a validation file over the rows that match the optional column/value
        /// pairs. The result is the sum as a string from double.ToString.
        /// </summary>
        public bool FunctionSumValidation(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
		{
			bool bResult = false;
			
			try
			{
                // The count must be even and at least two: the file, the column to sum, then whole
                // pairs. Two parameters alone give an empty match list.
                if (listParams.Count() % 2 == 0 && listParams.Count >= 2)
				{
                    string strFile = "";
                    string strColumnName = "";
                    eng.Evaluate(listParams[0], ref strFile);
                    eng.Evaluate(listParams[1], ref strColumnName);

                    ITValidationMatchList lstMatchParams = new ITValidationMatchList();
                    // Pairs start at index 2 because index 1 is the summed column. The even-count
                    // check guarantees that i + 1 stays in range.
                    for (int i = 2; i < listParams.Count; i += 2)
                    {
                        string strMatchColumnName = "";
                        string strMatchValue = "";
                        eng.Evaluate(listParams[i], ref strMatchColumnName);
                        eng.Evaluate(listParams[i + 1], ref strMatchValue);
                        lstMatchParams.Add(new ITValidationMatchParam(strMatchColumnName, strMatchValue));
                    }

					if (eng.SyntaxCheckMode == false)
					{
                        double dResult;
                        // The sum comes back through an out parameter as a double, so
                        // ITValidationFile sets the numeric type.
                        ITValidationFile.SumValidation(eng.Program, eng, strFile, strColumnName, lstMatchParams, out dResult);
                        oResult = dResult.ToString();
					}

					bResult = true;
				}
				else
					eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
			}
			catch (Exception ex)
			{
				eng.LogException(strExpression, ex);
			}
			
			return bResult;
		}
		
        /// <summary>
        /// Deletes matching rows from a validation file and returns the count that ITValidationFile
        /// reports.
        /// </summary>
        public bool FunctionDeleteValidation(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
		{
			bool bResult = false;
			
			try
			{
                // Odd and at least two means at least three parameters, so at least one
                // column/value pair is always present; unlike FunctionCountValidation, a bare file
                // name is rejected.
                if (listParams.Count() % 2 != 0 && listParams.Count >= 2)
				{
                    string strFile = "";
                    eng.Evaluate(listParams[0], ref strFile);

                    ITValidationMatchList lstMatchParams = new ITValidationMatchList();
                    for (int i = 1; i < listParams.Count; i += 2)
                    {
                        string strMatchColumnName = "";
                        string strMatchValue = "";
                        eng.Evaluate(listParams[i], ref strMatchColumnName);
                        eng.Evaluate(listParams[i + 1], ref strMatchValue);
                        lstMatchParams.Add(new ITValidationMatchParam(strMatchColumnName, strMatchValue));
                    }

					if (eng.SyntaxCheckMode == false)
					{
                        int iResult;
                        ITValidationFile.DeleteValidation(eng.Program, eng, strFile, lstMatchParams, out iResult);
                        // The result is stored as an int, whereas the count and sum functions
                        // store strings.
                        oResult = iResult;
					}
					
					bResult = true;
				}
				else
					eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
			}
			catch(Exception ex)
			{
				eng.LogException(strExpression, ex);
			}
			
			return bResult;
		}
		
        /// <summary>
        /// Initializes a validation file, optionally reinitializing it. The result is "1" or "0"
        /// from the boolean that ITValidationFile returns.
        /// </summary>
        public bool FunctionInitializeValidation(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
		{
			bool bResult = false;
			
			try
			{
                // Preset so that syntax-check mode, and any exception thrown before the call,
                // leave "0" as the result.
                oResult = "0";
                // At least two parameters are required. Unlike the other validation functions, all
                // evaluation happens inside the non-syntax branch, so syntax checking does not
                // evaluate them.
                if (listParams.Count() > 1)
				{
					if (eng.SyntaxCheckMode == false)
					{
                        string strFile = "";
                        string strInitFile = "";
                        eng.Evaluate(listParams[0], ref strFile);
                        bool bReInit = false;
                        if (listParams.Count > 1)
                            eng.Evaluate(listParams[1], ref strInitFile);
                        // Any second parameter that GlobalHelpers.SafeInt turns into a nonzero
                        // value requests reinitialization; "0" does not.
                        if (GlobalHelpers.SafeInt(strInitFile) != 0)
                            bReInit = true;

                        bool bRet = ITValidationFile.InitializeValidation(eng.Program, eng, strFile, bReInit);
                        oResult = bRet ? "1" : "0";
					}

					bResult = true;
				}
				else
					eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
			}
			catch(Exception ex)
			{
				eng.LogException(strExpression, ex);
			}
			
			return bResult;
		}

        /// <summary>
        /// Writes a binary column from the matching validation row out to a file. The parameters
        /// are the validation file, the binary column, the output path, then column/value pairs.
        /// The result is "1" or "0".
        /// </summary>
        public bool FunctionSaveValidationBinaryFieldToFile(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                // The count must be odd and at least three, so the three fixed parameters are
                // followed by whole pairs only.
                if (listParams.Count() % 2 != 0 && listParams.Count >= 3)
                {
                    string strValFile = "";
                    string strBinColName = "";
                    string strFilePath = "";
                    eng.Evaluate(listParams[0], ref strValFile);
                    eng.Evaluate(listParams[1], ref strBinColName);
                    eng.Evaluate(listParams[2], ref strFilePath);

                    ITValidationMatchList lstMatchParams = new ITValidationMatchList();
                    // Pairs start after the three fixed parameters; five parameters give exactly
                    // one match entry.
                    for (int i = 3; i < listParams.Count; i += 2)
                    {
                        string strMatchColumnName = "";
                        string strMatchValue = "";
                        eng.Evaluate(listParams[i], ref strMatchColumnName);
                        eng.Evaluate(listParams[i + 1], ref strMatchValue);
                        lstMatchParams.Add(new ITValidationMatchParam(strMatchColumnName, strMatchValue));
                    }

                    if (eng.SyntaxCheckMode == false)
                    {
                        bool bRet = ITValidationFile.SaveValidationBinaryFieldToFile(eng.Program, eng, strValFile, strBinColName, strFilePath, lstMatchParams);
                        oResult = bRet ? "1" : "0";
                    }

                    bResult = true;
                }
                else
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }

        /// <summary>
        /// Loads a file into a binary column of the matching validation row. The result is "1" or
        /// "0".
        /// </summary>
        public bool FunctionInsertFileToValidationBinaryField(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                if (listParams.Count() % 2 != 0 && listParams.Count >= 3)
                {
                    string strValFile = "";
                    string strBinColName = "";
                    string strFilePath = "";
                    eng.Evaluate(listParams[0], ref strValFile);
                    // The parameter order here is validation file, source file path, then binary
                    // column, which swaps positions 1 and 2 compared with
                    // FunctionSaveValidationBinaryFieldToFile.
                    eng.Evaluate(listParams[1], ref strFilePath);
                    eng.Evaluate(listParams[2], ref strBinColName);

                    ITValidationMatchList lstMatchParams = new ITValidationMatchList();
                    for (int i = 3; i < listParams.Count; i += 2)
                    {
                        string strMatchColumnName = "";
                        string strMatchValue = "";
                        eng.Evaluate(listParams[i], ref strMatchColumnName);
                        eng.Evaluate(listParams[i + 1], ref strMatchValue);
                        lstMatchParams.Add(new ITValidationMatchParam(strMatchColumnName, strMatchValue));
                    }

                    if (eng.SyntaxCheckMode == false)
                    {
                        bool bRet = ITValidationFile.InsertFileToValidationBinaryField(eng.Program, eng, strValFile, strFilePath, strBinColName, lstMatchParams);
                        oResult = bRet ? "1" : "0";
                    }

                    bResult = true;
                }
                else
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }

		/// <summary>
		/// Returns the absolute value of the first parameter as a string; "-3.5" gives "3.5".
		/// </summary>
		public bool FunctionAbs(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
		{
			bool bResult = false;
		
			try
			{	
				// Only a minimum count is checked, so any parameters after the first are ignored
				// and never evaluated.
				if (listParams.Count >= 1)
				{
                    double dVal = 0;
                    string strVal = "";
                    double dResult = 0;
                    
					eng.Evaluate(listParams[0], ref strVal);

                    dVal = GlobalHelpers.SafeDouble(strVal);
					dResult = Math.Abs(dVal);

					oResult = dResult.ToString();

					bResult = true;
				}
				else
					eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
			}
			catch (Exception ex)
			{
				eng.LogException(strExpression, ex);
			}
			
			return bResult;
		}
		
		/// <summary>
		/// Truncates toward zero: 2.7 gives "2" and -2.7 gives "-2". FunctionInt floors -2.7 to
		/// "-3" instead.
		/// </summary>
		public bool FunctionFix(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
		{
			bool bResult = false;
		
			try
			{
				if (listParams.Count >= 1)
				{
                    double dVal = 0;
                    string strVal = "";
                    double dResult = 0;
                    
					eng.Evaluate(listParams[0], ref strVal);

                    dVal = GlobalHelpers.SafeDouble(strVal);
                    // Floor for non-negative values and Ceiling for negative ones both drop the
                    // fractional part without moving away from zero.
                    if (dVal >= 0)
						dResult = Math.Floor(dVal);
					else
						dResult = Math.Ceiling(dVal);

					oResult = dResult.ToString();

					bResult = true;
				}
				else
					eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
			}
			catch (Exception ex)
			{
				eng.LogException(strExpression, ex);
			}
			
			return bResult;
		}
		
		/// <summary>
		/// Rounds down toward negative infinity, so 2.7 gives "2" and -2.1 gives "-3".
		/// </summary>
		public bool FunctionInt(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
		{
			bool bResult = false;
		
			try
			{
				if (listParams.Count >= 1)
				{
                    double dVal = 0;
                    string strVal = "";
                    double dResult = 0;
                    
					eng.Evaluate(listParams[0], ref strVal);

                    dVal = GlobalHelpers.SafeDouble(strVal);
                    // Math.Floor keeps the value a double, so very large inputs come back in
                    // double's string form rather than as a plain integer.
                    dResult = Math.Floor(dVal);
					oResult = dResult.ToString();

					bResult = true;
				}
				else
					eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
			}
			catch (Exception ex)
			{
				eng.LogException(strExpression, ex);
			}
			
			return bResult;
		}
		
		/// <summary>
		/// Integer remainder of two parameters, each converted with SafeInt. Parameters after the
		/// second are ignored.
		/// </summary>
		public bool FunctionMod(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
		{
			bool bResult = false;
		
			try
			{
				if (listParams.Count >= 2)
				{
                    int iNumerator = 0;
                    int iDenominator = 0;
                    int iResult = 0;
                    string strNumerator = "";
                    string strDenominator = "";
                    
					eng.Evaluate(listParams[0], ref strNumerator);
					eng.Evaluate(listParams[1], ref strDenominator);

					iNumerator = GlobalHelpers.SafeInt(strNumerator);
					iDenominator = GlobalHelpers.SafeInt(strDenominator);
					
					// A zero denominator leaves the result at 0 instead of throwing. The C#
					// remainder takes the sign of the numerator, so -7 and 3 give "-1".
					// int.MinValue with -1 throws OverflowException, which the catch logs and
					// turns into a false return.
					if (iDenominator != 0)
						iResult = iNumerator % iDenominator;

					oResult = iResult.ToString();

					bResult = true;
				}
				else
					eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
			}
			catch (Exception ex)
			{
				eng.LogException(strExpression, ex);
			}
			
			return bResult;
		}
		
		/// <summary>
		/// Integer division of two parameters, each converted with SafeInt. Parameters after the
		/// second are ignored.
		/// </summary>
		public bool FunctionQuotient(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
		{
			bool bResult = false;
		
			try
			{
				if (listParams.Count >= 2)
				{
                    int iNumerator = 0;
                    int iDenominator = 0;
                    int iResult = 0;
                    string strNumerator = "";
                    string strDenominator = "";
                    
					eng.Evaluate(listParams[0], ref strNumerator);
					eng.Evaluate(listParams[1], ref strDenominator);

					iNumerator = GlobalHelpers.SafeInt(strNumerator);
					iDenominator = GlobalHelpers.SafeInt(strDenominator);
					
					// A zero denominator gives "0". Integer division truncates toward zero, so 7/2
					// gives "3" and -7/2 gives "-3". int.MinValue / -1 overflows into the catch.
					if (iDenominator != 0)
						iResult = iNumerator / iDenominator;

					oResult = iResult.ToString();

					bResult = true;
				}
				else
					eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
			}
			catch (Exception ex)
			{
				eng.LogException(strExpression, ex);
			}
			
			return bResult;
		}
		
		/// <summary>
		/// Returns a pseudo-random integer as a string.
		/// </summary>
		public bool FunctionRand(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
		{
			bool bResult = false;
		
			try
			{
				// Takes no parameters; passing any is a count error.
				if (listParams.Count == 0)
				{
					int iResult = 0;
					
					Random rnd = s_randShared;
					// Next excludes its upper bound, so the results fall in the range 0 to 32766.
					// One shared generator serves every call, so calls made close together
					// still differ.
					lock (rnd)
						iResult = rnd.Next(0, 32767);
					
					oResult = iResult.ToString();

					bResult = true;
				}
				else
					eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
			}
			catch (Exception ex)
			{
				eng.LogException(strExpression, ex);
			}
			
			return bResult;
		}
		
		/// <summary>
		/// Rounds the first parameter half away from zero to the number of decimal places in the
		/// optional second parameter, which defaults to 0. Negative place counts round to tens,
		/// hundreds and so on.
		/// </summary>
		public bool FunctionRound(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
		{
			bool bResult = false;
		
			try
			{
				if (listParams.Count >= 1)
				{
                    decimal dNumber = 0;
                    int iDigitsRight = 0;
                    string strVal = "";
                    string strDigits = "";
				    decimal dResult = 0;

					eng.Evaluate(listParams[0], ref strVal);
					
					// Without a second parameter, iDigitsRight stays 0 and rounding goes to a
					// whole number.
					if (listParams.Count >= 2)
					{
						eng.Evaluate(listParams[1], ref strDigits);
						iDigitsRight = GlobalHelpers.SafeInt(strDigits);
					}

                    dNumber = GlobalHelpers.SafeDecimal(strVal);
                    // Place counts above 15 are clamped to 15, so the scale factor never exceeds
                    // 10^15.
                    if (iDigitsRight> 15) iDigitsRight = 15;
					if(iDigitsRight >= 0)
					{
						dResult = RoundAwayFromZero(dNumber, iDigitsRight);
					}
					else
					{
						// Negative places work by dividing, rounding to a whole number and
						// multiplying back. For 1250 with -2, the factor is 100: 12.5 rounds to
						// 13, which gives "1300".
						int iFactor = GlobalHelpers.SafeInt(Math.Pow(10, Math.Abs(iDigitsRight)));
						if (iFactor > 0) dNumber /= iFactor;
						dResult = RoundAwayFromZero(dNumber, 0);
						if (iFactor > 0) dResult *= iFactor;
					}

					oResult = dResult.ToString();

					bResult = true;
				}
				else
					eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
			}
			catch (Exception ex)
			{
				eng.LogException(strExpression, ex);
			}
			
			return bResult;
		}

		/// <summary>
		/// Rounds half away from zero by scaling, truncating to a long and looking at the single
		/// next digit. For 2.345 with 2 places: 234.5 truncates to 234, the next digit is 5, so the
		/// result is 235/100 = 2.35. -2.345 gives -2.35 the same way. A scaled value outside the
		/// long range throws OverflowException back to FunctionRound's catch.
		/// </summary>
		private decimal RoundAwayFromZero(decimal startValue, int digits)
		{
            decimal decDigit = (decimal)Math.Pow(10, digits);
			decimal decTemp = startValue * (decDigit);
			long lTemp;
			// Only the first digit past the cut decides. For 2.3449 at 2 places, 0.49 * 10
			// truncates to 4, so the value rounds down to 2.34. For negative input the digit comes
			// out negative, which is why Abs follows.
			long lRoundDigit = (long)((decTemp - (long)decTemp) * 10);

			lRoundDigit = Math.Abs(lRoundDigit);

			// Round away from zero, Truncate towards zero
			lTemp = (long)decTemp;
			// Math.Sign moves the truncated value one step away from zero in the input's
			// direction; for zero input the step is 0.
			if (lRoundDigit >= 5) lTemp += System.Math.Sign(startValue);
			// Dividing the long by the decimal factor gives a decimal, so no binary floating-point
			// error enters the result itself.
			decimal decResult = lTemp / (decDigit);

			return decResult;
		}

		/// <summary>
		/// Returns "-1", "0" or "1" according to the sign of the first parameter.
		/// </summary>
		public bool FunctionSgn(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
		{
			bool bResult = false;
		
			try
			{
				if (listParams.Count >= 1)
				{
                    double dVal = 0;
                    string strVal = "";
                    double dResult = 0;
                    
					eng.Evaluate(listParams[0], ref strVal);
					
					dVal = GlobalHelpers.SafeDouble(strVal);
					// Math.Sign gives an int, and storing it in a double does not change its
					// string form, so the result is "-1", "0" or "1".
					dResult = Math.Sign(dVal);
					
					oResult = dResult.ToString();
					
					bResult = true;
				}
				else
					eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
			}
			catch (Exception ex)
			{
				eng.LogException(strExpression, ex);
			}
			
			return bResult;
		}
		
		/// <summary>
		/// Square root of the first parameter, formatted with up to 15 decimal places and no
		/// trailing zeros; "9" gives "3".
		/// </summary>
		public bool FunctionSqr(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
		{
			bool bResult = false;
		
			try
			{
				if (listParams.Count >= 1)
				{
                    double dVal = 0;
                    string strVal = "";
                    double dResult = 0;
                    
					eng.Evaluate(listParams[0], ref strVal);
					
					// The absolute value is taken first, so negative input returns the root of its
					// magnitude: "-9" gives "3", not NaN.
					dVal = Math.Abs(GlobalHelpers.SafeDouble(strVal));
                    dResult = Math.Sqrt(dVal);
                    // Each # in this format prints a digit only when it is significant, so whole
                    // roots carry no decimal point.
                    oResult = dResult.ToString("0.###############");
					
					bResult = true;
				}
				else
					eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
			}
			catch (Exception ex)
			{
				eng.LogException(strExpression, ex);
			}
			
			return bResult;
		}

		/// <summary>
		/// Shows a message with a title, optional text, optional button names and an optional
		/// default button. The result is the response from the hardware layer.
		/// </summary>
		public bool FunctionMessage(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
		{
			bool bResult = false;
		
			try
			{
				if (listParams.Count > 0)
				{
					if (eng.SyntaxCheckMode == false)
					{
                        string strTitle = "";
                        string strMsg = "";
                        string strButtonName = "";
                        string strDefaultButton = "";
						eng.Evaluate(listParams[0], ref strTitle);
						if (listParams.Count > 1)
							eng.Evaluate(listParams[1], ref strMsg);
						if (listParams.Count > 2)
							eng.Evaluate(listParams[2], ref strButtonName);
						if (listParams.Count > 3)
							eng.Evaluate(listParams[3], ref strDefaultButton);
						
						// An empty or missing button name is replaced by the OK string from the
						// language file, in the hardware's client language.
						if(strButtonName.Length == 0)
                            strButtonName = LanguageFile.GetLanguageString(eng.Program, LanguageFile.LanguageStrings.OK, 
                                ITHardwareBase.GlobalHardware.ClientLanguage);

						// When ForceExit is set, the response already stored with the Message
						// resume engine is returned, that resume slot is cleared, and ForceExit is
						// reset. This lets re-entry pick up the answer instead of showing the
						// message again.
						if(eng.ForceExit)
						{
							oResult = ITHardwareBase.GlobalHardware.GetResumeScriptEngine(ITHardwareBase.ResumeScriptReasons.Message).MessageResponse;
							ITHardwareBase.GlobalHardware.SetResumeScriptEngine(null, ITHardwareBase.ResumeScriptReasons.Message);
							eng.ForceExit = false;
							eng.ForceExitReason = ITHardwareBase.ResumeScriptReasons.Message;
						}else{
							// In the normal path the response comes straight from
							// GlobalHardware.NotifyMessage.
							oResult = ITHardwareBase.GlobalHardware.NotifyMessage(strTitle, strMsg, strButtonName, strDefaultButton);
						}
					}

					bResult = true;
				}
				else
					eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
			}
			catch(Exception ex)
			{
				eng.LogException(strExpression, ex);
			}
			
			return bResult;
		}

        /// <summary>
        /// Sends the evaluated first parameter to the attached debugger as a trace line; the result
        /// is always an empty string.
        /// </summary>
        public bool FunctionTrace(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                oResult = "";

                if (listParams.Count > 0)
                {
                    string strMsg = "";
                    // The message is evaluated even in syntax-check mode; only the notification is
                    // skipped.
                    eng.Evaluate(listParams[0], ref strMsg);

                    if (eng.SyntaxCheckMode == false)
                    {
                        // Without an attached debugger the call is a no-op that still succeeds.
                        if (eng.Debugger != null)
                        {
                            ITHardwareBase.GlobalHardware.NotifyTrace(eng.Debugger, strMsg);
                        }
                    }

                    bResult = true;
                }
                else
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }
		
		/// <summary>
		/// Signals a break to the attached debugger. Unlike the other functions, this one checks
		/// neither the parameter count nor syntax-check mode.
		/// </summary>
		public bool FunctionBreak(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
		{
			bool bResult = false;
		
			try
			{
				oResult = "";

                // With no debugger attached, nothing happens and the function still returns true.
                if (eng.Debugger != null)
                {
                    ITHardwareBase.GlobalHardware.NotifyBreak(eng.Debugger);
                }
					
				bResult = true;
			}
			catch(Exception ex)
			{
				eng.LogException(strExpression, ex);
			}
			
			return bResult;
		}

        /// <summary>
        /// Sends prompt text and a laser flag to the hardware layer, and returns an empty string.
        /// </summary>
        public bool FunctionGoToPrompt(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                oResult = "";
                if (listParams.Count >= 1)
                {
                    if (eng.SyntaxCheckMode == false)
                    {
                        string strMessageText = "";
                        string strDisableLaser = "0";

                        eng.Evaluate(listParams[0], ref strMessageText);
                        if (listParams.Count > 1)
                            eng.Evaluate(listParams[1], ref strDisableLaser);

                        // The second parameter defaults to "0". Any value that SafeInt turns into
                        // a nonzero number disables the laser, so "1" and "-1" both do.
                        bool bDisableLaser = true;
                        if (GlobalHelpers.SafeInt(strDisableLaser) == 0)
                            bDisableLaser = false;
                        ITHardwareBase.GlobalHardware.NotifyGoToPrompt(eng.Program, strMessageText, bDisableLaser);
                    }

                    bResult = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }
        
		/// <summary>
		/// Opens a dialog named by a module name, an optional menu name and an optional password.
		/// The result is the dialog's response as a string.
		/// </summary>
		public bool FunctionDialogBox(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
		{
			bool bResult = false;
		
			try
			{	
				oResult = "";
				if (listParams.Count > 0)
				{
					if (eng.SyntaxCheckMode == false)
					{
                        string strModName = "";
                        string strMenuName = "";
                        string strPassword = "";
						
						eng.Evaluate(listParams[0], ref strModName);
						
						if(listParams.Count > 1)
							eng.Evaluate(listParams[1], ref strMenuName);

						if(listParams.Count > 2)
							eng.Evaluate(listParams[2], ref strPassword);
						
						// Resumes the same way FunctionMessage does: the stored DialogBox response
						// is returned and that resume slot is cleared before ForceExit is reset.
						if(eng.ForceExit)
						{
							oResult = ITHardwareBase.GlobalHardware.GetResumeScriptEngine(ITHardwareBase.ResumeScriptReasons.DialogBox).DialogResponse;
							ITHardwareBase.GlobalHardware.SetResumeScriptEngine(null, ITHardwareBase.ResumeScriptReasons.DialogBox);
							
							eng.ForceExit = false;
							eng.ForceExitReason = ITHardwareBase.ResumeScriptReasons.Message;
						}else{
							// NotifyDialogBox's return value is converted with ToString, so the
							// script always receives text.
							oResult = ITHardwareBase.GlobalHardware.NotifyDialogBox(eng.Program, strModName, strMenuName, strPassword).ToString();
						}
					}

					bResult = true;
				}
				else
					eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
			}
			catch(Exception ex)
			{
				eng.LogException(strExpression, ex);
			}
			
			return bResult;
		}

        /// <summary>
        /// Passes exactly one evaluated string to GlobalHardware.NotifyNotification; the result is
        /// an empty string.
        /// </summary>
        public bool FunctionNotification(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                oResult = "";

                if (listParams.Count == 1)
                {
                    if (eng.SyntaxCheckMode == false)
                    {
                        string strNotification = "";

                        eng.Evaluate(listParams[0], ref strNotification);

                        ITHardwareBase.GlobalHardware.NotifyNotification(eng.Program, strNotification);
                    }

                    bResult = true;
                }
                else
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }
		
		/// <summary>
		/// Asks the hardware layer to exit the program. An optional first parameter selects a warm
		/// start.
		/// </summary>
		public bool FunctionExitProgram(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
		{
			bool bResult = false;
		
			try
			{
				oResult = "";

                if (listParams.Count >= 0)
				{
					if (eng.SyntaxCheckMode == false)
					{
                        string strWarmStart = "";
                        bool bWarmStart = false;
                        if (listParams.Count > 0)
                        {
                            eng.Evaluate(listParams[0], ref strWarmStart);
                        }
                        // A missing parameter leaves the text empty, and any value that SafeInt
                        // maps to 0 gives a cold exit. A nonzero value such as "1" requests a warm
                        // start.
                        bWarmStart = !(GlobalHelpers.SafeInt(strWarmStart) == 0);
                        ITHardwareBase.GlobalHardware.ExitProgram(eng.Program, bWarmStart);
					}
					
					bResult = true;
				}
				else
					eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
			}
			catch(Exception ex)
			{
				eng.LogException(strExpression, ex);
			}
			
			return bResult;
		}
		
		/// <summary>
		/// Builds a key/value dictionary from parameter pairs and hands it to the engine's
		/// background-progress delegate; the result is an empty string.
		/// </summary>
		public bool FunctionBackgroundProgress(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
		{
			bool bResult = false;
		
			try
			{
                oResult = "";
                // Any even count is accepted, including zero, which sends an empty dictionary; an
                // odd count leaves a key without a value and is rejected.
                if (listParams.Count() % 2 == 0)
				{
                    if (eng.SyntaxCheckMode == false)
                    {
                        Dictionary<string, string> dicBarValues = new Dictionary<string, string>();
                        for (int i = 0; i < listParams.Count; i += 2)
                        {
                            string strKey = "";
                            string strValue = "";
                            eng.Evaluate(listParams[i], ref strKey);
                            eng.Evaluate(listParams[i + 1], ref strValue);
                            // Dictionary.Add throws on a repeated key. The catch logs that case
                            // and the function returns false without calling the delegate.
                            dicBarValues.Add(strKey, strValue);
                        }
                        // When no delegate is assigned, the pairs are still evaluated, then
                        // dropped, and the call succeeds.
                        if (eng.delBackgroundProgress != null)
                        {
                            eng.delBackgroundProgress(dicBarValues);
                        }
                    }
                    bResult = true;
				}
				else
					eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
			}
			catch (Exception ex)
			{
				eng.LogException(strExpression, ex);
			}
			
			return bResult;
		}

        /// <summary>
        /// Turns the wait cursor on or off through the hardware layer from exactly one parameter;
        /// the result is an empty string.
        /// </summary>
        public bool FunctionWaitCursor(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bResult = false;

            try
            {
                oResult = "";
                if (listParams.Count() == 1)
                {
                    if (eng.SyntaxCheckMode == false)
                    {
                        string strCur = "0";
                        bool bCur = false;
                        if (listParams.Count > 0)
                        {
                            eng.Evaluate(listParams[0], ref strCur);
                        }
                        // Any value that SafeInt turns into a nonzero number shows the wait
                        // cursor, and 0 hides it.
                        bCur = !(GlobalHelpers.SafeInt(strCur) == 0);
                        ITHardwareBase.GlobalHardware.NotifyWaitCursor(bCur);
                    }
                    bResult = true;
                }
                else
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
            }
            catch (Exception ex)
            {
                eng.LogException(strExpression, ex);
            }

            return bResult;
        }
	}
}
