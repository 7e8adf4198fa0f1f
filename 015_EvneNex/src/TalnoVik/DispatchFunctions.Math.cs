/*
 * Implements a set of script functions for the TalnoVik engine. They cover SQLite and
 * validation-file queries, integer and decimal arithmetic, random numbers, and calls into the
 * hardware/UI facade. Each one evaluates its raw parameter texts through eng.Evaluate, stores its
 * value in oResult and returns true on success. Most check their parameter count and call
 * SetErrorCode with WrongNumberOfParameters when it is wrong; any exception goes to
 * eng.LogException; both paths return false. In syntax-check mode most functions still evaluate
 * parameters and check counts but skip database, hardware and UI work. Message and DialogBox share
 * the engine's ForceExit flag with the hardware's resume records.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;
using NorsaTec;
using NorsaTec.SqliteCore;
using NorsaTec.ITHardwareBase;
using EvneNex;
using EvneNex.ValidationFiles;

namespace TalnoVik
{
    partial class DispatchFunctions
    {
        /// <summary>
        /// One generator shared by all instances and all callers; FunctionRand is its only user
        /// here and reads it under a lock.
        /// </summary>
        private static readonly Random s_randShared = new Random();

        /// <summary>
        /// Expects exactly two parameters: a database path and an SQL statement. The path is
        /// converted by eng.Program.ConvertPathToITBPath before a connection is opened. Only the
        /// first row of the result is read, with its columns joined by tabs into a string. When
        /// there is no row, oResult is left as the caller passed it. SQL failures are logged but
        /// still return true. A failure to open the connection reaches the outer catch and returns
        /// false.
        /// </summary>
        public bool FunctionExecuteSQLite(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool result = false;

            try
            {
                if (listParams.Count == 2)
                {
                    ITValidationMatchList oList = new ITValidationMatchList();
                    string strITBPath = "";
                    string strSQLCommand = "";

                    eng.Evaluate(listParams[0], ref strITBPath);
                    eng.Evaluate(listParams[1], ref strSQLCommand);

                    // In syntax-check mode no connection is opened and no update notification is
                    // sent, but the method still returns true.
                    if (!eng.SyntaxCheckMode)
                    {
                        using (SLConnection DBConn = new SLConnection(SLConnection.CreateDBConnectionString(eng.Program.ConvertPathToITBPath(strITBPath, true))))
                        {
                            DBConn.Open();

                            // This inner try catches command and reader errors so they are only
                            // written to the file log. The script keeps running and the update
                            // notification below is still sent.
                            try
                            {
                                using (SLCommand SelectContinueCommand = new SLCommand(strSQLCommand, DBConn))
                                {
                                    using (SLDataReader SelectContinueReader = SelectContinueCommand.ExecuteReader())
                                    {
                                        // Only one Read call is made, so later rows are ignored; a
                                        // query that returns several rows yields just its first.
                                        if (SelectContinueReader.Read())
                                        {
                                            StringBuilder sbPhrase = new StringBuilder(128);

                                            for (int counter = 0; counter < SelectContinueReader.FieldCount; counter++)
                                            {
                                                // A tab goes before every column after the first, so
                                                // for a row (12, "Smith") the result is "12\tSmith",
                                                // with no trailing tab.
                                                if (counter > 0) sbPhrase.Append('\t');
                                                sbPhrase.Append(SelectContinueReader[counter].ToString());
                                            }

                                            oResult = sbPhrase.ToString();
                                        }
                                    }
                                }
                            }
                            catch (Exception err)
                            {
                                // Whether an SQL exception is logged at all is decided by
                                // SLCommand.FilterExceptionsToLog; filtered-out errors pass
                                // silently.
                                if (SLCommand.FilterExceptionsToLog(err))
                                    eng.LogExceptionToFileOnly(strExpression, err, eng.Property, eng.GetCurrentLine());
                            }
                        }

                        // The validation name is the file name without folder or extension, so
                        // "data/Parts.itb" gives "Parts".
                        string strValidationName = System.IO.Path.GetFileNameWithoutExtension(strITBPath);

                        // The hardware is told the validation file changed after every executed
                        // statement, including plain selects. The null check lets this run when no
                        // hardware facade is set.
                        if (ITHardwareBase.GlobalHardware != null)
                            ITHardwareBase.GlobalHardware.ValidationFileUpdated(strValidationName);
                    }

                    result = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception err)
            {
                eng.LogException(strExpression, err);
            }

            return result;
        }

        /// <summary>
        /// Expects exactly three parameters: a database path, an SQL statement and a script table
        /// name. The full result set is loaded into a DataTable, which replaces the script table of
        /// that name in eng.Program.ScriptTables. oResult is set to the row count as an int, not a
        /// string. Unlike FunctionExecuteSQLite, errors here are always logged to file and no
        /// validation-update notification is sent.
        /// </summary>
        public bool FunctionExecuteSQLiteTable(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool result = false;

            try
            {
                if (listParams.Count == 3)
                {
                    ITValidationMatchList oList = new ITValidationMatchList();
                    string strITBPath = "";
                    string strSQLCommand = "";
                    string strTableName = "";

                    eng.Evaluate(listParams[0], ref strITBPath);
                    eng.Evaluate(listParams[1], ref strSQLCommand);
                    eng.Evaluate(listParams[2], ref strTableName);

                    if (!eng.SyntaxCheckMode)
                    {
                        using (SLConnection DBConn = new SLConnection(SLConnection.CreateDBConnectionString(eng.Program.ConvertPathToITBPath(strITBPath, true))))
                        {
                            DBConn.Open();

                            // Errors while running the query or filling the table are logged to
                            // the file only. oResult then stays as passed, but the method still
                            // returns true.
                            try
                            {
                                using (SLCommand SelectContinueCommand = new SLCommand(strSQLCommand, DBConn))
                                {
                                    DataTable results = new DataTable("Results");
                                    // FillDatatable is handed the command's underlying object from
                                    // GetPrivateObject rather than the SLCommand wrapper.
                                    SLHelpers.FillDatatable(SelectContinueCommand.GetPrivateObject(), results);

                                    // The table is replaced only after it has been filled
                                    // completely, so a failing query leaves the existing script
                                    // table in place.
                                    eng.Program.ScriptTables.ReplaceTable(strTableName, results);

                                    oResult = results.Rows.Count;
                                }
                            }
                            catch (Exception err)
                            {
                                eng.LogExceptionToFileOnly(strExpression, err, eng.Property, eng.GetCurrentLine());
                            }
                        }
                    }

                    result = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception err)
            {
                eng.LogException(strExpression, err);
            }

            return result;
        }

        /// <summary>
        /// Takes a database path followed by field/value pairs that the matching rows must satisfy.
        /// The count comes from ITValidationFile.CountValidation and is returned as a string. In
        /// syntax-check mode the pairs are evaluated but nothing is counted, and oResult is left as
        /// passed.
        /// </summary>
        public bool FunctionCountValidation(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool result = false;

            try
            {
                // An odd count of at least one means the path alone or the path plus whole pairs.
                // For example, 3 parameters give one pair, while 2 or 4 parameters are rejected.
                if (listParams.Count() % 2 != 0 && listParams.Count >= 1)
                {
                    string strITBPath = "";
                    ITValidationMatchList oList = new ITValidationMatchList();

                    eng.Evaluate(listParams[0], ref strITBPath);

                    // Because the count is odd, counter + 1 is always a valid index when counter
                    // is. With 5 parameters the pairs are (1,2) and (3,4).
                    for (int counter = 1; counter < listParams.Count; counter += 2)
                    {
                        string strField = "";
                        string strValue = "";

                        eng.Evaluate(listParams[counter], ref strField);
                        eng.Evaluate(listParams[counter + 1], ref strValue);

                        // Pairs are added to the match list in script order.
                        oList.Add(new ITValidationMatchParam(strField, strValue));
                    }

                    if (!eng.SyntaxCheckMode)
                    {
                        int count = 0;

                        ITValidationFile.CountValidation(eng.Program, eng, strITBPath, oList, out count);

                        oResult = count.ToString();
                    }

                    result = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception err)
            {
                eng.LogException(strExpression, err);
            }

            return result;
        }

        /// <summary>
        /// Takes a database path, the name of the field to add up, and then field/value match
        /// pairs. ITValidationFile.SumValidation supplies the total, which is returned as a string.
        /// </summary>
        public bool FunctionSumValidation(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool result = false;

            try
            {
                // An even count of at least two means path, summed field, and whole pairs. For
                // example, 4 parameters give one pair, while 3 are rejected.
                if (listParams.Count() % 2 == 0 && listParams.Count >= 2)
                {
                    string strITBPath = "";
                    string strFieldSummed = "";
                    ITValidationMatchList oList = new ITValidationMatchList();

                    eng.Evaluate(listParams[0], ref strITBPath);
                    eng.Evaluate(listParams[1], ref strFieldSummed);

                    for (int counter = 2; counter < listParams.Count; counter += 2)
                    {
                        string strField = "";
                        string strValue = "";

                        eng.Evaluate(listParams[counter], ref strField);
                        eng.Evaluate(listParams[counter + 1], ref strValue);

                        oList.Add(new ITValidationMatchParam(strField, strValue));
                    }

                    if (!eng.SyntaxCheckMode)
                    {
                        double sum = 0;

                        ITValidationFile.SumValidation(eng.Program, eng, strITBPath, strFieldSummed, oList, out sum);

                        // double.ToString uses the current culture, so the decimal separator in
                        // the result follows the device settings.
                        oResult = sum.ToString();
                    }

                    result = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception err)
            {
                eng.LogException(strExpression, err);
            }

            return result;
        }

        /// <summary>
        /// Deletes the matching rows and returns the number deleted as an int. Unlike count, at
        /// least one match pair is required.
        /// </summary>
        public bool FunctionDeleteValidation(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool result = false;

            try
            {
                // An odd count that is also at least two means at least three parameters: the path
                // plus one or more pairs. A bare path is rejected.
                if (listParams.Count() % 2 != 0 && listParams.Count >= 2)
                {
                    string strITBPath = "";
                    ITValidationMatchList oList = new ITValidationMatchList();

                    eng.Evaluate(listParams[0], ref strITBPath);

                    for (int counter = 1; counter < listParams.Count; counter += 2)
                    {
                        string strField = "";
                        string strValue = "";

                        eng.Evaluate(listParams[counter], ref strField);
                        eng.Evaluate(listParams[counter + 1], ref strValue);

                        oList.Add(new ITValidationMatchParam(strField, strValue));
                    }

                    if (!eng.SyntaxCheckMode)
                    {
                        int count = 0;

                        ITValidationFile.DeleteValidation(eng.Program, eng, strITBPath, oList, out count);

                        oResult = count;
                    }

                    result = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception err)
            {
                eng.LogException(strExpression, err);
            }

            return result;
        }

        /// <summary>
        /// Takes a database path and a flag. ITValidationFile.InitializeValidation is called with
        /// the flag set when the second parameter converts to a nonzero integer. oResult is "1" on
        /// success and "0" otherwise. Parameters past the second are ignored.
        /// </summary>
        public bool FunctionInitializeValidation(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool result = false;

            try
            {
                // Preset so that syntax-check mode and any failure before the call leave "0".
                oResult = "0";

                if (listParams.Count() > 1)
                {
                    // Unlike the other validation functions, the parameters are evaluated only
                    // outside syntax-check mode.
                    if (!eng.SyntaxCheckMode)
                    {
                        string strITBPath = "";
                        string strInitialize = "";

                        eng.Evaluate(listParams[0], ref strITBPath);

                        bool bInitialize = false;

                        if (listParams.Count > 1)
                        {
                            eng.Evaluate(listParams[1], ref strInitialize);
                        }

                        if (GlobalHelpers.SafeInt(strInitialize) != 0)
                        {
                            bInitialize = true;
                        }

                        bool bSuccess = ITValidationFile.InitializeValidation(eng.Program, eng, strITBPath, bInitialize);

                        oResult = bSuccess ? "1" : "0";
                    }

                    result = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception err)
            {
                eng.LogException(strExpression, err);
            }

            return result;
        }

        /// <summary>
        /// Writes a binary field of the matching record to a file. The parameters are database
        /// path, target file, field name and then match pairs. The file comes before the field
        /// here, while FunctionInsertFileToValidationBinaryField takes the field first.
        /// </summary>
        public bool FunctionSaveValidationBinaryFieldToFile(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool result = false;

            try
            {
                // An odd count of at least three means path, file and field, followed by zero or
                // more whole pairs.
                if (listParams.Count() % 2 != 0 && listParams.Count >= 3)
                {
                    string strITBPath = "";
                    string strFile = "";
                    string strField = "";
                    ITValidationMatchList oList = new ITValidationMatchList();

                    eng.Evaluate(listParams[0], ref strITBPath);
                    eng.Evaluate(listParams[1], ref strFile);
                    eng.Evaluate(listParams[2], ref strField);

                    // The match pairs start at index 3 because the first three parameters are
                    // fixed.
                    for (int counter = 3; counter < listParams.Count; counter += 2)
                    {
                        string strMatch = "";
                        string strValue = "";

                        eng.Evaluate(listParams[counter], ref strMatch);
                        eng.Evaluate(listParams[counter + 1], ref strValue);

                        oList.Add(new ITValidationMatchParam(strMatch, strValue));
                    }

                    if (!eng.SyntaxCheckMode)
                    {
                        bool bSuccess = ITValidationFile.SaveValidationBinaryFieldToFile(eng.Program, eng, strITBPath, strFile, strField, oList);

                        oResult = bSuccess ? "1" : "0";
                    }

                    result = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception err)
            {
                eng.LogException(strExpression, err);
            }

            return result;
        }

        /// <summary>
        /// Stores a file's contents in a binary field of the matching record. The parameters are
        /// database path, field name, source file and then match pairs. oResult is "1" or "0"
        /// depending on whether ITValidationFile reports success.
        /// </summary>
        public bool FunctionInsertFileToValidationBinaryField(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool result = false;

            try
            {
                if (listParams.Count() % 2 != 0 && listParams.Count >= 3)
                {
                    string strITBPath = "";
                    string strFile = "";
                    string strField = "";
                    ITValidationMatchList oList = new ITValidationMatchList();

                    // Parameter 1 is read into strField and parameter 2 into strFile, the reverse
                    // of the save function's order.
                    eng.Evaluate(listParams[0], ref strITBPath);
                    eng.Evaluate(listParams[1], ref strField);
                    eng.Evaluate(listParams[2], ref strFile);

                    for (int counter = 3; counter < listParams.Count; counter += 2)
                    {
                        string strMatch = "";
                        string strValue = "";

                        eng.Evaluate(listParams[counter], ref strMatch);
                        eng.Evaluate(listParams[counter + 1], ref strValue);

                        oList.Add(new ITValidationMatchParam(strMatch, strValue));
                    }

                    if (!eng.SyntaxCheckMode)
                    {
                        bool bSuccess = ITValidationFile.InsertFileToValidationBinaryField(eng.Program, eng, strITBPath, strField, strFile, oList);

                        oResult = bSuccess ? "1" : "0";
                    }

                    result = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception err)
            {
                eng.LogException(strExpression, err);
            }

            return result;
        }

        /// <summary>
        /// Returns the absolute value of the first parameter as a string, read as a double through
        /// GlobalHelpers.SafeDouble. Extra parameters are ignored, and the function also runs in
        /// syntax-check mode.
        /// </summary>
        public bool FunctionAbs(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool result = false;

            try
            {
                if (listParams.Count >= 1)
                {
                    string strValue = "";
                    double dValue = 0;

                    eng.Evaluate(listParams[0], ref strValue);

                    dValue = Math.Abs(GlobalHelpers.SafeDouble(strValue));

                    oResult = dValue.ToString();

                    result = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception err)
            {
                eng.LogException(strExpression, err);
            }

            return result;
        }

        /// <summary>
        /// Truncates toward zero: 2.7 gives "2" and -2.7 gives "-2". FunctionInt floors instead, so
        /// -2.7 gives "-3" there.
        /// </summary>
        public bool FunctionFix(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool result = false;

            try
            {
                if (listParams.Count >= 1)
                {
                    double dValue = 0;

                    string strValue = "";
                    double dResult = 0;

                    eng.Evaluate(listParams[0], ref strValue);

                    dValue = GlobalHelpers.SafeDouble(strValue);

                    // Floor for zero and positive values and Ceiling for negatives both drop the
                    // fractional part toward zero.
                    if (dValue >= 0)
                    {
                        dResult = Math.Floor(dValue);
                    }
                    else
                    {
                        dResult = Math.Ceiling(dValue);
                    }

                    oResult = dResult.ToString();

                    result = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception err)
            {
                eng.LogException(strExpression, err);
            }

            return result;
        }

        /// <summary>
        /// Rounds down toward negative infinity with Math.Floor, so 3.9 gives "3" and -3.1 gives
        /// "-4".
        /// </summary>
        public bool FunctionInt(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool result = false;

            try
            {
                if (listParams.Count >= 1)
                {
                    string strValue = "";
                    double dValue = 0;

                    eng.Evaluate(listParams[0], ref strValue);

                    dValue = Math.Floor(GlobalHelpers.SafeDouble(strValue));

                    oResult = dValue.ToString();

                    result = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception err)
            {
                eng.LogException(strExpression, err);
            }

            return result;
        }

        /// <summary>
        /// Integer remainder of the first two parameters, both converted with SafeInt. The C# %
        /// operator takes the sign of the dividend, so -7 mod 3 gives "-1" and 7 mod -3 gives "1".
        /// </summary>
        public bool FunctionMod(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool result = false;

            try
            {
                if (listParams.Count >= 2)
                {
                    int iFirstValue = 0;
                    int iSecondValue = 0;
                    int iResult = 0;
                    string strFirstValue = "";
                    string strSecondValue = "";

                    eng.Evaluate(listParams[0], ref strFirstValue);
                    eng.Evaluate(listParams[1], ref strSecondValue);

                    iFirstValue = GlobalHelpers.SafeInt(strFirstValue);
                    iSecondValue = GlobalHelpers.SafeInt(strSecondValue);

                    // A zero divisor returns "0" instead of throwing DivideByZeroException.
                    if (iSecondValue != 0)
                    {
                        iResult = iFirstValue % iSecondValue;
                    }

                    oResult = iResult.ToString();

                    result = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception err)
            {
                eng.LogException(strExpression, err);
            }

            return result;
        }

        /// <summary>
        /// Integer division of the first two parameters, which truncates toward zero: -7 and 3 give
        /// "-2". A zero divisor gives "0".
        /// </summary>
        public bool FunctionQuotient(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool result = false;

            try
            {
                if (listParams.Count >= 2)
                {
                    int iFirstValue = 0;
                    int iSecondValue = 0;
                    int iResult = 0;
                    string strFirstValue = "";
                    string strSecondValue = "";

                    eng.Evaluate(listParams[0], ref strFirstValue);
                    eng.Evaluate(listParams[1], ref strSecondValue);

                    iFirstValue = GlobalHelpers.SafeInt(strFirstValue);
                    iSecondValue = GlobalHelpers.SafeInt(strSecondValue);

                    if (iSecondValue != 0)
                    {
                        // int.MinValue divided by -1 overflows and throws; the catch below logs it
                        // and the function returns false.
                        iResult = iFirstValue / iSecondValue;
                    }

                    oResult = iResult.ToString();

                    result = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception err)
            {
                eng.LogException(strExpression, err);
            }

            return result;
        }

        /// <summary>
        /// Takes no parameters; passing any is reported as a wrong parameter count. The result is a
        /// random integer formatted as a string.
        /// </summary>
        public bool FunctionRand(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool result = false;

            try
            {
                if (listParams.Count == 0)
                {
                    int iResult = 0;
                    // One shared generator serves every call, so calls made in quick succession
                    // still differ. The upper bound is exclusive, so results fall in 0..32766.
                    Random rand = s_randShared;

                    // System.Random is not thread-safe, so each draw from the shared instance is
                    // made under a lock on that instance.
                    lock (rand)
                        iResult = rand.Next(0, 32767);

                    oResult = iResult.ToString();

                    result = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception err)
            {
                eng.LogException(strExpression, err);
            }

            return result;
        }

        /// <summary>
        /// Rounds the first parameter half away from zero to the number of decimals in the optional
        /// second parameter, which defaults to 0. Decimal is used to avoid binary fractions. A
        /// negative digit count rounds to tens, hundreds and so on: 1234.5 with -2 gives 1200.
        /// </summary>
        public bool FunctionRound(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool result = false;

            try
            {
                if (listParams.Count >= 1)
                {
                    Decimal dValue = new Decimal();
                    int nNumDigitsAfterPos = 0;
                    string strValue = "";
                    string strNumDigitsAfterPos = "";
                    Decimal dResult = new Decimal();

                    eng.Evaluate(listParams[0], ref strValue);

                    if (listParams.Count >= 2)
                    {
                        eng.Evaluate(listParams[1], ref strNumDigitsAfterPos);
                        nNumDigitsAfterPos = GlobalHelpers.SafeInt(strNumDigitsAfterPos);
                    }

                    dValue = GlobalHelpers.SafeDecimal(strValue);
                    // Caps the digit count at 15, which keeps the scale factor 10^digits used by
                    // RoundAwayFromZero bounded.
                    if (nNumDigitsAfterPos > 15)
					{
                        nNumDigitsAfterPos = 15;
					}

                    if (nNumDigitsAfterPos >= 0)
                    {
                        dResult = RoundAwayFromZero(dValue, nNumDigitsAfterPos);
                    }
                    else
                    {
                        // For negative digits the value is divided by 10^|digits|, rounded to a
                        // whole number and multiplied back. For 1250 with -2: 12.5 rounds to 13,
                        // giving 1300.
                        int nDivider = 0;

                        nDivider = GlobalHelpers.SafeInt((object)Math.Pow(10, Math.Abs(nNumDigitsAfterPos)));

                        // If the converted divider is not positive, the value is simply rounded to
                        // a whole number without any scaling.
                        if (nDivider > 0)
                        {
                            dValue /= (Decimal)nDivider;
                        }

                        dResult = RoundAwayFromZero(dValue, 0);

                        if (nDivider > 0)
                        {
                            dResult *= (Decimal)nDivider;
                        }
                    }

                    oResult = dResult.ToString();

                    result = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception err)
            {
                eng.LogException(strExpression, err);
            }

            return result;
        }

        /// <summary>
        /// Scales the value by 10^digits and truncates it to a long. The first digit after the
        /// scaled point decides rounding, and 5 or more moves the integer one step away from zero.
        /// For 2.345 with 2: f=234.5, remainder 5, rint 235, result 2.35. For -2.345: (long)f=-234,
        /// remainder |-5|=5, rint -235, result -2.35.
        /// </summary>
        private decimal RoundAwayFromZero(decimal startValue, int digits)
        {
            decimal f = startValue * (decimal)Math.Pow(10, digits);
            // Only the first discarded digit is examined, so 0.45 with 0 digits gives remainder 4
            // and rounds to 0. The Math.Abs lets negative values use the same test.
            long remainder = Math.Abs((long)((f - (long)f) * 10));
            // The decimal-to-long cast throws OverflowException when the scaled value is outside
            // the long range, for example 1e10 with 15 digits. FunctionRound catches that and logs
            // it.
            long rint = (long)f;
            if (remainder >= 5)
            {
                // Math.Sign gives 0 for a zero input, so zero is never moved.
                rint += Math.Sign(startValue);
            }
            return (decimal)rint / (decimal)Math.Pow(10, digits);
        }

        /// <summary>
        /// Returns the sign of the first parameter as "-1", "0" or "1". Math.Sign yields an int,
        /// which is then stored in a double before formatting.
        /// </summary>
        public bool FunctionSgn(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool result = false;

            try
            {
                if (listParams.Count >= 1)
                {
                    string strValue = "";
                    double dValue = 0;

                    eng.Evaluate(listParams[0], ref strValue);

                    dValue = Math.Sign(GlobalHelpers.SafeDouble(strValue));

                    oResult = dValue.ToString();

                    result = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception err)
            {
                eng.LogException(strExpression, err);
            }

            return result;
        }

        /// <summary>
        /// Returns the square root of the absolute value, so -9 gives "3". The format string keeps
        /// up to 15 decimals and drops trailing zeros, so 16 gives "4" rather than "4.0".
        /// </summary>
        public bool FunctionSqr(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool result = false;

            try
            {
                if (listParams.Count >= 1)
                {
                    string strValue = "";
                    double dValue = 0;

                    eng.Evaluate(listParams[0], ref strValue);

                    dValue = Math.Sqrt(Math.Abs(GlobalHelpers.SafeDouble(strValue)));

                    oResult = dValue.ToString("0.###############");

                    result = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception err)
            {
                eng.LogException(strExpression, err);
            }

            return result;
        }

        /// <summary>
        /// Shows a message through the hardware facade. The parameters are the body, an optional
        /// title and two optional extra values; the first extra value defaults to the localized OK
        /// string. On a normal pass oResult is whatever NotifyMessage returns.
        /// </summary>
        public bool FunctionMessage(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool result = false;

            try
            {
                if (listParams.Count > 0)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strBodyLocation = "";
                        string strTitle = "";
                        string strValue2 = "";
                        string strValue3 = "";

                        eng.Evaluate(listParams[0], ref strBodyLocation);
                        if (listParams.Count > 1) eng.Evaluate(listParams[1], ref strTitle);
                        if (listParams.Count > 2) eng.Evaluate(listParams[2], ref strValue2);
                        if (listParams.Count > 3) eng.Evaluate(listParams[3], ref strValue3);

                        // The localized default is looked up with the hardware's client language,
                        // before the ForceExit check, so it runs on both paths.
                        if (strValue2.Length == 0) strValue2 = LanguageFile.GetLanguageString(eng.Program, LanguageFile.LanguageStrings.OK, ITHardwareBase.GlobalHardware.ClientLanguage);

                        // When the engine is re-run after a forced exit, no new message is shown.
                        // The response comes from the resume record stored under the Message
                        // reason. The record is cleared and ForceExit reset so that the next
                        // Message call displays again.
                        if (eng.ForceExit)
                        {
                            oResult = ITHardwareBase.GlobalHardware.GetResumeScriptEngine(ITHardwareBase.ResumeScriptReasons.Message).MessageResponse;
                            ITHardwareBase.GlobalHardware.SetResumeScriptEngine(null, ITHardwareBase.ResumeScriptReasons.Message);
                            eng.ForceExit = false;
                            eng.ForceExitReason = ITHardwareBase.ResumeScriptReasons.Message;
                        }
                        else
                        {
                            oResult = ITHardwareBase.GlobalHardware.NotifyMessage(strBodyLocation, strTitle, strValue2, strValue3);
                        }
                    }

                    result = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception err)
            {
                eng.LogException(strExpression, err);
            }

            return result;
        }

        /// <summary>
        /// Sends the evaluated first parameter to the debugger through NotifyTrace. The parameter
        /// is evaluated in syntax-check mode too, but the trace is sent only outside it and only
        /// while a debugger is attached.
        /// </summary>
        public bool FunctionTrace(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool result = false;

            try
            {
                oResult = "";

                if (listParams.Count > 0)
                {
                    string strValue = "";

                    eng.Evaluate(listParams[0], ref strValue);

                    if (!eng.SyntaxCheckMode && eng.Debugger != null)
                    {
                        ITHardwareBase.GlobalHardware.NotifyTrace(eng.Debugger, strValue);
                    }

                    result = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception err)
            {
                eng.LogException(strExpression, err);
            }

            return result;
        }

        /// <summary>
        /// Accepts any number of parameters and never evaluates them. It signals a break only when
        /// a debugger is attached, and does not check syntax-check mode.
        /// </summary>
        public bool FunctionBreak(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool result = false;

            try
            {
                oResult = "";

                if (eng.Debugger != null)
                {
                    ITHardwareBase.GlobalHardware.NotifyBreak(eng.Debugger);
                }

                result = true;
            }
            catch (Exception err)
            {
                eng.LogException(strExpression, err);
            }

            return result;
        }

        /// <summary>
        /// Jumps to the named prompt through NotifyGoToPrompt. The optional second parameter
        /// defaults to "0", and any nonzero integer there sets the backup flag passed along.
        /// </summary>
        public bool FunctionGoToPrompt(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool result = false;

            try
            {
                oResult = "";

                if (listParams.Count >= 1)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strPromptName = "";
                        string strValue2 = "0";

                        eng.Evaluate(listParams[0], ref strPromptName);
                        if (listParams.Count > 1) eng.Evaluate(listParams[1], ref strValue2);

                        bool backupValue = (GlobalHelpers.SafeInt(strValue2) != 0);

                        ITHardwareBase.GlobalHardware.NotifyGoToPrompt(eng.Program, strPromptName, backupValue);
                    }

                    result = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception err)
            {
                eng.LogException(strExpression, err);
            }

            return result;
        }

        /// <summary>
        /// Shows a dialog with a title and two optional values; oResult is the string form of
        /// NotifyDialogBox's return value. After a forced exit, the stored DialogResponse from the
        /// DialogBox resume record is used instead, then the record is cleared and ForceExit reset.
        /// </summary>
        public bool FunctionDialogBox(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool result = false;

            try
            {
                oResult = "";

                if (listParams.Count > 0)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strTitle = "";
                        string strValue2 = "";
                        string strValue3 = "";

                        eng.Evaluate(listParams[0], ref strTitle);
                        if (listParams.Count > 1) eng.Evaluate(listParams[1], ref strValue2);
                        if (listParams.Count > 2) eng.Evaluate(listParams[2], ref strValue3);

                        if (eng.ForceExit)
                        {
                            oResult = ITHardwareBase.GlobalHardware.GetResumeScriptEngine(ITHardwareBase.ResumeScriptReasons.DialogBox).DialogResponse;
                            ITHardwareBase.GlobalHardware.SetResumeScriptEngine(null, ITHardwareBase.ResumeScriptReasons.DialogBox);
                            eng.ForceExit = false;
                            eng.ForceExitReason = ITHardwareBase.ResumeScriptReasons.Message;
                        }
                        else
                        {
                            oResult = ITHardwareBase.GlobalHardware.NotifyDialogBox(eng.Program, strTitle, strValue2, strValue3).ToString();
                        }
                    }

                    result = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception err)
            {
                eng.LogException(strExpression, err);
            }

            return result;
        }

        /// <summary>
        /// Requires exactly one parameter, the name passed to NotifyNotification along with the
        /// current program.
        /// </summary>
        public bool FunctionNotification(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool result = false;

            try
            {
                oResult = "";

                if (listParams.Count == 1)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strPromptName = "";
                        eng.Evaluate(listParams[0], ref strPromptName);
                        ITHardwareBase.GlobalHardware.NotifyNotification(eng.Program, strPromptName);                    
                    }

                    result = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception err)
            {
                eng.LogException(strExpression, err);
            }

            return result;
        }

        /// <summary>
        /// Exits the current program through the hardware facade. The optional first parameter,
        /// when it converts to a nonzero integer, sets the close-all flag passed to ExitProgram.
        /// </summary>
        public bool FunctionExitProgram(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool result = false;

            try
            {
                oResult = "";

                if (listParams.Count >= 0)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strCloseAll = "";

                        bool bCloseAll = false;
                        if (listParams.Count > 0) eng.Evaluate(listParams[0], ref strCloseAll);
                        bCloseAll = (GlobalHelpers.SafeInt(strCloseAll) != 0);
                        ITHardwareBase.GlobalHardware.ExitProgram(eng.Program, bCloseAll);
                    }

                    result = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception err)
            {
                eng.LogException(strExpression, err);
            }

            return result;
        }

        /// <summary>
        /// Collects an even number of parameters, zero included, as name/value pairs in a
        /// dictionary and passes it to the engine's background-progress delegate when one is set.
        /// The pairs are built only outside syntax-check mode.
        /// </summary>
        public bool FunctionBackgroundProgress(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool result = false;

            try
            {
                oResult = "";

                if (listParams.Count() % 2 == 0)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        Dictionary<string, string> dicResult = new Dictionary<string, string>();

                        for (int counter = 0; counter < listParams.Count; counter += 2)
                        {
                            string strName = "";
                            string strValue = "";

                            eng.Evaluate(listParams[counter], ref strName);
                            eng.Evaluate(listParams[counter + 1], ref strValue);

                            // Dictionary.Add throws on a repeated name, so a duplicate name skips
                            // the delegate, is logged, and makes the function return false.
                            dicResult.Add(strName, strValue);
                        }

                        if (eng.delBackgroundProgress != null)
                        {
                            eng.delBackgroundProgress(dicResult);
                        }
                    }

                    result = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception err)
            {
                eng.LogException(strExpression, err);
            }

            return result;
        }

        /// <summary>
        /// Requires exactly one parameter; a nonzero integer shows the wait cursor and zero hides
        /// it.
        /// </summary>
        public bool FunctionWaitCursor(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool result = false;

            try
            {
                oResult = "";

                if (listParams.Count() == 1)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strShowWait = "";

                        bool bShowWait = false;
                        if (listParams.Count > 0) eng.Evaluate(listParams[0], ref strShowWait);
                        bShowWait = (GlobalHelpers.SafeInt(strShowWait) != 0);

                        ITHardwareBase.GlobalHardware.NotifyWaitCursor(bShowWait);
                    }

                    result = true;
                }
                else
                {
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
                }
            }
            catch (Exception err)
            {
                eng.LogException(strExpression, err);
            }

            return result;
        }

        /// <summary>
        /// Returns the battery level as a string. "-1" is the result in syntax-check mode or when
        /// the hardware call throws. Parameters are ignored.
        /// </summary>
        public bool FunctionGetBatteryLife(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool result = false;

            try
            {
                oResult = "-1";

                if (!eng.SyntaxCheckMode)
                {
                    oResult = ITHardwareBase.GlobalHardware.BatteryLevel().ToString();
                }

                result = true;
            }
            catch (Exception err)
            {
                eng.LogException(strExpression, err);
            }

            return result;
        }

        /// <summary>
        /// Returns "1" when the hardware reports the device as cradled and "0" otherwise. "-1"
        /// stays in syntax-check mode or when the call throws.
        /// </summary>
        public bool FunctionGetPowerStatus(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool result = false;

            try
            {
                oResult = "-1";

                if (!eng.SyntaxCheckMode)
                {
                    oResult = ITHardwareBase.GlobalHardware.Cradled() ? "1" : "0";
                }

                result = true;
            }
            catch (Exception err)
            {
                eng.LogException(strExpression, err);
            }

            return result;
        }

   }
}
