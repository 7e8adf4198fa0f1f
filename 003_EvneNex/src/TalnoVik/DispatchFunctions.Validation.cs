/*
 * Exposes script functions for zip archives, the GPS device, logical tests and validation tables
 * to the TalnoVik script engine. Each function receives the engine, the raw expression text and
 * its parameter expressions, and returns true only when the call was parsed and run without an
 * uncaught exception. A wrong parameter count goes to eng.SetErrorCode and returns false, and an
 * uncaught exception goes to eng.LogException and also returns false. When eng.SyntaxCheckMode is
 * set, a function checks its parameter count but skips the hardware, file and table work. Results
 * come back through oResult as strings, and output parameters are written with eng.AssignVariable.
 */
using Ionic.Zip;
using NorsaTec;
using NorsaTec.GPS;
using EvneNex.ValidationFiles;
using System;
using System.Collections.Generic;
using System.IO;
using static TalnoVik.TalnoVik;

namespace TalnoVik
{
    internal partial class DispatchFunctions
    {
        #region Zip Functions
        /// <summary>
        /// Extracts every acceptable entry of the archive named by the single parameter into the
        /// folder that holds the archive, overwriting files already there. Result is "1" when the
        /// archive was read through without an exception, otherwise "0".
        /// </summary>
        public bool FunctionUnzipArchive(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRetVal = false;
            // Preset so that syntax-check mode, a wrong parameter count or a failed extraction all
            // leave the result at "0".
            oResult = "0";
            try
            {
                if (listParams.Count == 1)
                {
                    // In syntax-check mode the parameter expression is not even evaluated; only
                    // the count is checked.
                    if (!eng.SyntaxCheckMode)
                    {
                        string strZipFileName = "";
                        eng.Evaluate(listParams[0], ref strZipFileName);
                        // The evaluated name goes through the program's path conversion before any
                        // file access, so the script path and the disk path can differ.
                        strZipFileName = eng.Program.ConvertPathToITBPath(strZipFileName, true);

                        // This inner handler keeps file and archive errors from reaching the outer
                        // catch: they are logged only when a debugger is attached, the result
                        // stays "0", and the method still returns true.
                        try
                        {
                            using (ZipFile zFileInput = ZipFile.Read(strZipFileName))
                            {
                                // Overwrite mode is also passed to each Extract call below, so an
                                // existing file of the same name is replaced without a prompt.
                                zFileInput.ExtractExistingFile = ExtractExistingFileAction.OverwriteSilently;
                                // Entry paths are resolved against the archive's own folder; an
                                // entry "docs/a.txt" in "C:\\in\\pkg.zip" lands in
                                // "C:\\in\\docs\\a.txt".
                                string strTargetDir = Path.GetDirectoryName(strZipFileName);
                                foreach (ZipEntry entry in zFileInput.Entries)
                                {
                                    // Entries that could land outside the target folder are
                                    // skipped rather than failing the whole call, so the other
                                    // entries are still extracted.
                                    if (!IsEntryWithinFolder(entry.FileName))
                                    {
                                        if (eng.Debugger != null)
                                            eng.LogException("UnzipArchive: skipped entry " + entry.FileName, null);
                                        continue;
                                    }

                                    entry.Extract(strTargetDir, ExtractExistingFileAction.OverwriteSilently);
                                }
                                // Reached only after the loop finishes; skipped entries do not
                                // lower the result, so "1" can mean some entries were left out.
                                oResult = "1";
                            }

                        }
                        catch (Exception e)
                        {
                            if (eng.Debugger != null)
                                eng.LogException("UnzipArchive: " + e.Message, null);
                        }
                    }

                    // True here means parsed correctly, not that extraction succeeded; scripts
                    // must read oResult for that.
                    bRetVal = true;
                }
                else
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
            }
            catch (Exception e)
            {
                // Outer handler for failures outside the extraction block, such as evaluation
                // errors; the method then returns false.
                eng.LogException(strExpression, e);
            }

            return bRetVal;
        }

        /// <summary>
        /// Decides whether an entry name stays below the extraction folder. Empty names, rooted
        /// paths, names holding a colon, and names with any ".." segment split on either slash are
        /// rejected. For example "data/x.txt" passes, while "/x.txt", "C:x.txt", "a/../b" and "a\\
        /// .. \\b" fail.
        /// </summary>
        private static bool IsEntryWithinFolder(string strEntryName)
        {
            // The colon test catches drive-qualified names such as "C:x.txt" that
            // Path.IsPathRooted alone may not flag.
            if (string.IsNullOrEmpty(strEntryName) || Path.IsPathRooted(strEntryName) || strEntryName.IndexOf(':') >= 0)
                return false;

            // Both separators are checked because archive entries may use either form.
            foreach (string strPart in strEntryName.Split('/', '\\'))
            {
                // Trim makes a segment padded with spaces around ".." count as a parent reference
                // too.
                if (strPart.Trim() == "..")
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Extracts one named entry from an archive to a file. Parameters are archive, entry name
        /// and an optional destination; at least two are required and any beyond the third are
        /// ignored.
        /// </summary>
        public bool FunctionUnzipFile(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRetVal = false;
            oResult = "0";
            try
            {
                if (listParams.Count >= 2)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strZipFileName = "";
                        string strFile = "";
                        string strDestFile = "";
                        eng.Evaluate(listParams[0], ref strZipFileName);
                        eng.Evaluate(listParams[1], ref strFile);
                        // The third parameter is evaluated only when present; otherwise the
                        // destination stays empty and falls back below.
                        if (listParams.Count >= 3)
                        {
                            eng.Evaluate(listParams[2], ref strDestFile);
                        }

                        strZipFileName = eng.Program.ConvertPathToITBPath(strZipFileName, true);
                        // With no destination given, the entry name itself is used as the output
                        // path, after path conversion.
                        if (strDestFile == "")
                        {
                            strDestFile = strFile;
                        }

                        strDestFile = eng.Program.ConvertPathToITBPath(strDestFile, true);

                        try
                        {
                            using (ZipFile zFileInput = ZipFile.Read(strZipFileName))
                            {
                                foreach (ZipEntry entry in zFileInput.Entries)
                                {
                                    // Matches the whole entry name, ignoring case, against only
                                    // the file-name part of the second parameter; an entry stored
                                    // as "sub/a.txt" does not match "a.txt", so only entries at
                                    // the archive root can be found by a bare name.
                                    if (string.Compare(entry.FileName, Path.GetFileName(strFile), true) == 0)
                                    {
                                        // File.Create makes a new file or truncates an existing
                                        // one before the entry is written into it.
                                        using (FileStream outputStream = File.Create(strDestFile))
                                        {
                                            entry.Extract(outputStream);
                                        }
                                        // Only the first matching entry is extracted.
                                        break;
                                    }
                                }

                                // Set once the archive was read, whether or not any entry matched,
                                // so "1" does not prove a file was written.
                                oResult = "1";
                            }
                        }
                        catch (Exception e)
                        {
                            if (eng.Debugger != null)
                                eng.LogException("UnzipFile: " + e.Message, null);
                        }
                    }

                    bRetVal = true;
                }
                else
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }

            return bRetVal;
        }

        /// <summary>
        /// Adds or replaces one entry in an archive, creating the archive if the file does not
        /// exist. Parameters are archive, entry name and an optional source file; at least two are
        /// required. Result is "1" after a successful save.
        /// </summary>
        public bool FunctionZipFile(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRetVal = false;
            oResult = "0";
            try
            {
                if (listParams.Count >= 2)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strZipFileName = "";
                        string strFile = "";
                        string strSrcFile = "";
                        eng.Evaluate(listParams[0], ref strZipFileName);
                        eng.Evaluate(listParams[1], ref strFile);
                        if (listParams.Count >= 3)
                        {
                            eng.Evaluate(listParams[2], ref strSrcFile);
                        }

                        strZipFileName = eng.Program.ConvertPathToITBPath(strZipFileName, true);
                        // With no source given, the entry name is also taken as the path of the
                        // file to read.
                        if (strSrcFile == "")
                        {
                            strSrcFile = strFile;
                        }

                        strSrcFile = eng.Program.ConvertPathToITBPath(strSrcFile, true);

                        try
                        {
                            // The source stream is opened first so a missing source fails before
                            // the archive is touched, and it stays open around Save because the
                            // added entry reads from it when the archive is written.
                            using (FileStream fs = File.OpenRead(strSrcFile))
                            {
                                // An existing archive is updated in place and keeps its other
                                // entries; otherwise a new archive holding only this entry is
                                // created.
                                if (File.Exists(strZipFileName))
                                {
                                    using (ZipFile zFileInput = ZipFile.Read(strZipFileName))
                                    {
                                        foreach (var entry in zFileInput)
                                        {
                                            // Same match rule as in FunctionUnzipFile: the full
                                            // entry name against the file-name part of the second
                                            // parameter, ignoring case.
                                            if (string.Compare(entry.FileName, Path.GetFileName(strFile), true) == 0)
                                            {
                                                // Removing the old entry first keeps AddEntry from
                                                // meeting an entry of the same name.
                                                zFileInput.RemoveEntry(entry);
                                                // The loop stops right after the removal, so it
                                                // never advances over the collection it has just
                                                // changed.
                                                break;
                                            }
                                        }

                                        // The entry is added under the second parameter exactly as
                                        // evaluated, including any folder part, while the removal
                                        // above compared only its file-name part.
                                        zFileInput.AddEntry(strFile, fs);
                                        zFileInput.Save(strZipFileName);
                                    }
                                }
                                else
                                {
                                    // New archive path: no existing entries to check, so the entry
                                    // is added and saved directly.
                                    using (ZipFile zFile = new ZipFile())
                                    {
                                        zFile.AddEntry(strFile, fs);
                                        zFile.Save(strZipFileName);
                                    }
                                }

                                oResult = "1";
                            }
                        }
                        catch (Exception e)
                        {
                            if (eng.Debugger != null)
                                eng.LogException("ZipFile: " + e.Message, null);
                        }
                    }

                    bRetVal = true;
                }
                else
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }

            return bRetVal;
        }

        #endregion
        #region GPS Functions
        /// <summary>
        /// Closes the shared GPS device on the global hardware object. No parameter count is
        /// checked and any parameters are ignored; result is an empty string.
        /// </summary>
        public bool FunctionGPSClose(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRetVal = false;
            try
            {
                oResult = "";
                if (!eng.SyntaxCheckMode)
                {
                    NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.GPS.Close();
                }
                bRetVal = true;
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }
            return bRetVal;

        }

        /// <summary>
        /// Reads the last known GPS location. The first parameter is an age limit in seconds, and
        /// the next six are names of script variables that receive latitude, longitude, speed,
        /// heading, altitude and satellite count. Exactly seven parameters are required, and the
        /// result is the fix type as an integer string.
        /// </summary>
        public bool FunctionGPSGetPosition(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRetVal = false;
            try
            {
                if (listParams.Count == 7)
                {
                    string strIndex = "";
                    eng.Evaluate(listParams[0], ref strIndex);
                    // The limit is evaluated even in syntax-check mode, so an error in that
                    // expression is still reported.
                    int nLimit = GlobalHelpers.SafeInt(strIndex);

                    if (!eng.SyntaxCheckMode)
                    {
                        // Get location
                        NorsaTec.GPS.ITGPSBase.GPSLocation pt = null;
                        string strResult = "";
                        // The location comes from the device's last reading; this call does not
                        // wait for a new fix.
                        NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.GPS.GetLastLocation(out pt);

                        // Fix type
                        oResult = ((int)pt.FixType).ToString();

                        // Set fix quality
                        bool bOldData = false;
                        // Age of the fix, measured from its own timestamp to the local clock now.
                        TimeSpan fix = DateTime.Now - pt.FixDT;
                        // With a limit of 30, a fix 10 seconds old sets bOldData and values are
                        // written bare; a fix 45 seconds old leaves it false and each value gets a
                        // leading "*". The flag therefore marks a fix younger than the limit,
                        // despite its name.
                        if (fix.TotalSeconds < nLimit)
                            bOldData = true;

                        // Latitude
                        strResult = (bOldData ? "" : "*") + pt.Latitude.ToString();
                        // Parameters 1 to 6 are passed as raw text to AssignVariable, not
                        // evaluated, so they must name variables rather than hold expressions.
                        eng.AssignVariable(listParams[1], strResult);

                        // Longitude
                        strResult = (bOldData ? "" : "*") + pt.Longitude.ToString();
                        eng.AssignVariable(listParams[2], strResult);

                        // Speed
                        strResult = (bOldData ? "" : "*") + pt.Speed.ToString();
                        eng.AssignVariable(listParams[3], strResult);

                        // Heading
                        strResult = (bOldData ? "" : "*") + pt.Heading.ToString();
                        eng.AssignVariable(listParams[4], strResult);

                        // Altitude
                        strResult = (bOldData ? "" : "*") + pt.Altitude.ToString();
                        eng.AssignVariable(listParams[5], strResult);

                        // NumSatellites
                        strResult = (bOldData ? "" : "*") + pt.NumSatellites.ToString();
                        eng.AssignVariable(listParams[6], strResult);
                    }

                    bRetVal = true;
                }
                else
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }
            return bRetVal;
        }

        /// <summary>
        /// Reports whether the shared GPS device is open as "1" or "0"; in syntax-check mode the
        /// result is always "0".
        /// </summary>
        public bool FunctionGPSIsOpen(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRetVal = false;
            try
            {
                oResult = "0";
                if (!eng.SyntaxCheckMode)
                {
                    oResult = NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.GPS.IsOpen ? "1" : "0";
                }
                bRetVal = true;
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }
            return bRetVal;
        }

        /// <summary>
        /// Opens the shared GPS device; like FunctionGPSClose it checks no parameter count and
        /// returns an empty result.
        /// </summary>
        public bool FunctionGPSOpen(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRetVal = false;
            try
            {
                oResult = "";
                if (!eng.SyntaxCheckMode)
                {
                    NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.GPS.Open();
                }
                bRetVal = true;
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }
            return bRetVal;
        }

        /// <summary>
        /// Sets the program's GPS tracking configuration from four parameters: collection mode,
        /// filtering mode, program-specific data flag and send interval. Extra parameters are
        /// ignored, and the parameters are evaluated even in syntax-check mode.
        /// </summary>
        public bool FunctionGPSTrackingParameters(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRetVal = false;
            try
            {
                if (listParams.Count >= 4)
                {
                    string collectMode = "";
                    string filterMode = "";
                    string programSpecific = "";
                    string sendInterval = "";

                    eng.Evaluate(listParams[0], ref collectMode);
                    eng.Evaluate(listParams[1], ref filterMode);
                    eng.Evaluate(listParams[2], ref programSpecific);
                    eng.Evaluate(listParams[3], ref sendInterval);
                    if (!eng.SyntaxCheckMode)
                    {
                        // Each mode is converted with SafeInt and cast straight to its enum, so a
                        // number with no named enum value is still stored.
                        eng.Program.gpsTrackingCfg.CollectionMode.RunningValue = (EvneNex.ITGPSTrackingCfg.ITGPSTrackingCfg.GPSCollectionMode)GlobalHelpers.SafeInt(collectMode);
                        eng.Program.gpsTrackingCfg.FilteringMode.RunningValue = (EvneNex.ITGPSTrackingCfg.ITGPSTrackingCfg.GPSFilteringMode)GlobalHelpers.SafeInt(filterMode);
                        // Any non-zero value turns the program-specific data file on, and zero
                        // turns it off.
                        eng.Program.gpsTrackingCfg.ProgramSpecificDataFile.RunningValue = GlobalHelpers.SafeInt(programSpecific) != 0;
                        // Only the RunningValue of each setting is changed.
                        eng.Program.gpsTrackingCfg.SendInterval.RunningValue = GlobalHelpers.SafeInt(sendInterval);
                    }

                    bRetVal = true;
                }
                else
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }
            return bRetVal;
        }

        /// <summary>
        /// Stores one evaluated string in the GPS device's UserField; exactly one parameter is
        /// required and the result is empty.
        /// </summary>
        public bool FunctionGPSSetUserField(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRetVal = false;
            try
            {
                oResult = "";
                if (listParams.Count == 1)
                {
                    string fieldValue = "";
                    eng.Evaluate(listParams[0], ref fieldValue);
                    if (!eng.SyntaxCheckMode)
                    {
                        NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.GPS.UserField = fieldValue;
                    }

                    bRetVal = true;
                }
                else
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }
            return bRetVal;
        }

        /// <summary>
        /// Returns the great-circle distance between two points by the haversine formula.
        /// Parameters come in the order lat1, long1, lat2, long2, in degrees.
        /// </summary>
        public bool FunctionGPSDistance(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRetVal = false;
            oResult = "0";

            try
            {
                if (listParams.Count == 4)
                {
                    string lat1 = "", lat2 = "", long1 = "", long2 = "";
                    eng.Evaluate(listParams[0], ref lat1);
                    eng.Evaluate(listParams[1], ref long1);
                    eng.Evaluate(listParams[2], ref lat2);
                    eng.Evaluate(listParams[3], ref long2);

                    if (!eng.SyntaxCheckMode)
                    {
                        // Each coordinate is converted with SafeDouble, so the result depends on
                        // what SafeDouble gives for unparsable text.
                        double lat1_dbl = GlobalHelpers.SafeDouble(lat1);
                        double lat2_dbl = GlobalHelpers.SafeDouble(lat2);
                        double long1_dbl = GlobalHelpers.SafeDouble(long1);
                        double long2_dbl = GlobalHelpers.SafeDouble(long2);

                        // 4·atan(1) equals π; it converts degrees to radians below.
                        double pi = 4 * Math.Atan(1);
                        double lat1Cnv = lat1_dbl * (pi / 180);
                        double log1Cnv = long1_dbl * (pi / 180);
                        double lat2Cnv = lat2_dbl * (pi / 180);
                        double log2Cnv = long2_dbl * (pi / 180);

                        double dlog = log1Cnv - log2Cnv;
                        double dlat = lat1Cnv - lat2Cnv;

                        // a is the haversine term. For (0,0) to (0,1): dlat is 0, dlog is about
                        // -0.017453 rad, so a is sin²(0.0087266), about 7.615e-5.
                        double a = Math.Pow(Math.Sin(dlat / 2), 2) + Math.Cos(lat1Cnv) * Math.Cos(lat2Cnv) * Math.Pow(Math.Sin(dlog / 2), 2);
                        // c is the central angle in radians; in the example it comes back to about
                        // 0.017453, the one-degree gap.
                        double c = 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
                        // Scaling by 3963.19 gives the distance in that constant's unit; the
                        // example yields about 69.17.
                        double d = 3963.19 * c;

                        oResult = d.ToString();
                    }

                    bRetVal = true;
                }
                else
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }

            return bRetVal;
        }

        #endregion
        #region Logical functions

        /// <summary>
        /// Logical AND of two numeric parameters: "0" if either converts to zero, else "1". Both
        /// operands are always evaluated, and in syntax-check mode oResult is left untouched.
        /// </summary>
        public bool FunctionAnd(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRetVal = false;
            try
            {
                if (listParams.Count == 2)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strParam1 = "", strParam2 = "";
                        eng.Evaluate(listParams[0], ref strParam1);
                        eng.Evaluate(listParams[1], ref strParam2);
                        // Non-zero counts as true, so "2" and "-1" both pass while "0" fails.
                        if ((GlobalHelpers.SafeInt(strParam1) == 0) || (GlobalHelpers.SafeInt(strParam2) == 0))
                            oResult = "0";
                        else
                            oResult = "1";
                    }
                    bRetVal = true;
                }
                else
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }

            return bRetVal;
        }

        /// <summary>
        /// Conditional choice of three parameters: condition, value if non-zero, value if zero.
        /// </summary>
        public bool FunctionIIF(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRetVal = false;
            try
            {
                if (listParams.Count == 3)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strParam = "";
                        string strCondition = "";

                        eng.Evaluate(listParams[0], ref strCondition);
                        // Only the chosen branch is evaluated, so side effects in the other branch
                        // never happen.
                        if (GlobalHelpers.SafeInt(strCondition) != 0)
                            eng.Evaluate(listParams[1], ref strParam);
                        else
                            eng.Evaluate(listParams[2], ref strParam);

                        oResult = strParam;
                    }
                    bRetVal = true;
                }
                else
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }

            return bRetVal;
        }

        /// <summary>
        /// Logical OR of two numeric parameters: "0" only when both convert to zero, else "1"; both
        /// are always evaluated.
        /// </summary>
        public bool FunctionOr(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRetVal = false;
            try
            {
                if (listParams.Count == 2)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strParam1 = "", strParam2 = "";
                        eng.Evaluate(listParams[0], ref strParam1);
                        eng.Evaluate(listParams[1], ref strParam2);
                        if ((GlobalHelpers.SafeInt(strParam1) == 0) && (GlobalHelpers.SafeInt(strParam2) == 0))
                            oResult = "0";
                        else
                            oResult = "1";
                    }
                    bRetVal = true;
                }
                else
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }

            return bRetVal;
        }

        /// <summary>
        /// Logical NOT of one numeric parameter: "0" for any non-zero value, "1" for zero.
        /// </summary>
        public bool FunctionNot(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRetVal = false;
            try
            {
                if (listParams.Count == 1)
                {
                    if (!eng.SyntaxCheckMode)
                    {
                        string strParam1 = "";
                        eng.Evaluate(listParams[0], ref strParam1);
                        if (GlobalHelpers.SafeInt(strParam1) != 0)
                            oResult = "0";
                        else
                            oResult = "1";
                    }
                    bRetVal = true;
                }
                else
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }

            return bRetVal;
        }
        #endregion

        #region Old validation functions (Backoffice Prophet, Prophet)
        /// <summary>
        /// Looks up a validation record with an old and a new table name followed by pairs of
        /// source field and lookup value. The lookup's output string becomes the result.
        /// </summary>
        public bool FunctionLookupValidation(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRetVal = false;
            try
            {
                // The count must be even and at least two; six parameters give two match pairs,
                // from indices 2 and 3 and from 4 and 5. With exactly two the match list stays
                // empty.
                if (((listParams.Count % 2) == 0) && ((listParams.Count >= 2)))
                {
                    string strOldTableName = "";
                    string strNewTableName = "";
                    ITValidationMatchList matchParams = new ITValidationMatchList();

                    // Evaluate parameters
                    eng.Evaluate(listParams[0], ref strOldTableName);
                    eng.Evaluate(listParams[1], ref strNewTableName);
                    // Pairs are evaluated even in syntax-check mode, so errors in any field
                    // expression are still reported.
                    for (int i = 2; i < listParams.Count; i += 2)
                    {
                        string strSourceField = "", strLookupParam = "";
                        eng.Evaluate(listParams[i], ref strSourceField);
                        eng.Evaluate(listParams[i + 1], ref strLookupParam);
                        matchParams.Add(new ITValidationMatchParam(strSourceField, strLookupParam));
                    }

                    // Lookup records
                    if (!eng.SyntaxCheckMode)
                    {
                        string strRetVal = "";
                        // The whole lookup, including how the two table names are used, is left to
                        // ITValidationFile.LookupValidation.
                        EvneNex.ValidationFiles.ITValidationFile.LookupValidation(eng.Program, eng, strOldTableName, strNewTableName, matchParams, out strRetVal);
                        oResult = strRetVal;
                    }

                    bRetVal = true;
                }
                else
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }

            return bRetVal;
        }

        /// <summary>
        /// This function does a lookup on a validation table
        /// </summary>
        /// <param name="eng">Script engine</param>
        /// <param name="strExpression">Expression</param>
        /// <param name="listParams">List of parameters</param>
        /// <param name="oResult">Result of the lookup</param>
        /// <returns>True is parsed correctly, otherwise false</returns>
        public bool FunctionLookupValidationRecord(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            // Parameter layout here is one table name followed by field/value pairs.
            bool bRetVal = false;
            try
            {
                // The count must be odd: one table plus whole pairs, for example five parameters
                // giving two pairs. A single parameter is accepted and yields an empty match list.
                if (((listParams.Count % 2) != 0) && ((listParams.Count >= 1)))
                {
                    string strTableName = "";
                    ITValidationMatchList matchParams = new ITValidationMatchList();

                    // Evaluate parameters
                    eng.Evaluate(listParams[0], ref strTableName);
                    // Starts at index 1 because no second name precedes the pairs, unlike the
                    // functions that take a field list or array name.
                    for (int i = 1; i < listParams.Count; i += 2)
                    {
                        string strSourceField = "", strLookupParam = "";
                        eng.Evaluate(listParams[i], ref strSourceField);
                        eng.Evaluate(listParams[i + 1], ref strLookupParam);
                        matchParams.Add(new ITValidationMatchParam(strSourceField, strLookupParam));
                    }

                    // Lookup records
                    if (!eng.SyntaxCheckMode)
                    {
                        string retString = "";
                        EvneNex.ValidationFiles.ITValidationFile.LookupValidationRecord(eng.Program, eng, strTableName, matchParams, out retString);
                        oResult = retString;
                    }

                    bRetVal = true;
                }
                else
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }

            return bRetVal;
        }

        /// <summary>
        /// Parses one field out of a validation value. Parameters are table, value and field
        /// number, and the parsed result is passed straight through.
        /// </summary>
        public bool FunctionLookupParseValidationField(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRetVal = false;
            try
            {
                if (listParams.Count == 3)
                {
                    string strTbl = "", strValue = "", strFieldNum = "";
                    // Unlike most functions here, evaluation happens only outside syntax-check
                    // mode, so errors in these expressions are not caught at check time.
                    if (!eng.SyntaxCheckMode)
                    {
                        eng.Evaluate(listParams[0], ref strTbl);
                        eng.Evaluate(listParams[1], ref strValue);
                        eng.Evaluate(listParams[2], ref strFieldNum);
                        oResult = EvneNex.ValidationFiles.ITValidationFile.ParseValidationField(eng.Program, eng, strTbl, strValue, strFieldNum);
                    }
                    bRetVal = true;
                }
                else
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }

            return bRetVal;
        }

        /// <summary>
        /// Returns one field from the engine's current validation file reader by the evaluated name
        /// or key.
        /// </summary>
        public bool FunctionPickListField(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRetVal = false;
            try
            {
                if (listParams.Count == 1)
                {
                    string strValue = "";
                    if (!eng.SyntaxCheckMode)
                    {
                        eng.Evaluate(listParams[0], ref strValue);
                        // With no reader attached, the result is an empty string rather than an
                        // error.
                        if (eng.ValFileReader != null)
                        {
                            oResult = eng.ValFileReader.GetFieldValue(strValue);
                        }
                        else
                        {
                            oResult = "";
                        }
                    }

                    bRetVal = true;
                }
                else
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }

            return bRetVal;
        }

        /// <summary>
        /// Checks a validation table against field/value pairs. Parameters are table, field list
        /// and the pairs, and the result is "1" when the lookup reports success, else "0".
        /// </summary>
        public bool FunctionLookupValidationList(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRetVal = false;
            try
            {
                if (((listParams.Count % 2) == 0) && ((listParams.Count >= 2)))
                {
                    string strTableName = "";
                    string strFieldList = "";
                    ITValidationMatchList matchParams = new ITValidationMatchList();

                    // Preset to "0" before evaluation, so syntax-check mode and a failed lookup
                    // both leave "0".
                    oResult = "0";

                    // Evaluate parameters
                    eng.Evaluate(listParams[0], ref strTableName);
                    eng.Evaluate(listParams[1], ref strFieldList);
                    for (int i = 2; i < listParams.Count; i += 2)
                    {
                        string strSourceField = "", strLookupParam = "";
                        eng.Evaluate(listParams[i], ref strSourceField);
                        eng.Evaluate(listParams[i + 1], ref strLookupParam);
                        matchParams.Add(new ITValidationMatchParam(strSourceField, strLookupParam));
                    }

                    // Lookup records
                    if (!eng.SyntaxCheckMode)
                    {
                        string strRetVal = "";
                        // Only the returned flag is used; the output string from the lookup is not
                        // passed back to the script.
                        bool bLookupRetVal = EvneNex.ValidationFiles.ITValidationFile.LookupValidationList(eng.Program, eng, strTableName, strFieldList, matchParams, out strRetVal);
                        if (bLookupRetVal)
                        {
                            oResult = "1";
                        }
                    }

                    bRetVal = true;
                }
                else
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }

            return bRetVal;
        }

        /// <summary>
        /// Copies matching validation rows into a script table named by the second parameter and
        /// returns that table's row count, or "0" when the lookup fails.
        /// </summary>
        public bool FunctionLookupValidationTable(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRetVal = false;
            try
            {
                if (((listParams.Count % 2) == 0) && ((listParams.Count >= 2)))
                {
                    string strTableName = "";
                    string strArrayName = "";
                    ITValidationMatchList matchParams = new ITValidationMatchList();

                    oResult = "0";

                    // Evaluate parameters
                    eng.Evaluate(listParams[0], ref strTableName);
                    eng.Evaluate(listParams[1], ref strArrayName);
                    for (int i = 2; i < listParams.Count; i += 2)
                    {
                        string strSourceField = "", strLookupParam = "";
                        eng.Evaluate(listParams[i], ref strSourceField);
                        eng.Evaluate(listParams[i + 1], ref strLookupParam);
                        matchParams.Add(new ITValidationMatchParam(strSourceField, strLookupParam));
                    }

                    // Lookup records
                    if (!eng.SyntaxCheckMode)
                    {
                        string strRetVal = "";
                        bool bLookupRetVal = EvneNex.ValidationFiles.ITValidationFile.LookupValidationTable(eng.Program, eng, strTableName, strArrayName, matchParams, out strRetVal);
                        if (bLookupRetVal)
                        {
                            // The count is read from the script table after the lookup, so it
                            // reflects the table's contents at that moment.
                            oResult = eng.Program.ScriptTables.TableRowCount(strArrayName).ToString();
                        }
                    }

                    bRetVal = true;
                }
                else
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }

            return bRetVal;
        }

        /// <summary>
        /// Updates validation records. Parameters are table, field list, field values and then
        /// field/value pairs that select the records; the result is the number of rows affected.
        /// </summary>
        public bool FunctionUpdateValidation(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRetVal = false;
            try
            {
                // The count must be odd and at least three; three parameters mean no selecting
                // pairs, and seven give two pairs.
                if (((listParams.Count % 2) != 0) && ((listParams.Count >= 3)))
                {
                    ITValidationMatchList matchParams = new ITValidationMatchList();
                    string strTableName = "";
                    string strFieldList = "";
                    string strFieldValues = "";

                    // Evaluate parameters
                    eng.Evaluate(listParams[0], ref strTableName);
                    eng.Evaluate(listParams[1], ref strFieldList);
                    eng.Evaluate(listParams[2], ref strFieldValues);
                    // Pairs start at index 3, after the table, field list and values.
                    for (int i = 3; i < listParams.Count; i += 2)
                    {
                        string strSourceField = "", strLookupParam = "";
                        eng.Evaluate(listParams[i], ref strSourceField);
                        eng.Evaluate(listParams[i + 1], ref strLookupParam);
                        matchParams.Add(new ITValidationMatchParam(strSourceField, strLookupParam));
                    }

                    // Update records
                    if (!eng.SyntaxCheckMode)
                    {
                        oResult = "0";
                        // The "0" set just above stays only if this call throws; otherwise it is
                        // replaced by the affected-row count.
                        int iRowsAffected = EvneNex.ValidationFiles.ITValidationFile.UpdateValidation(eng.Program, eng, strTableName, strFieldList, strFieldValues, matchParams);
                        oResult = iRowsAffected.ToString();
                    }

                    bRetVal = true;
                }
                else
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }

            return bRetVal;
        }

        /// <summary>
        /// Updates validation records with a table, a field list and field/value pairs; even count,
        /// at least two. Result is the affected-row count.
        /// </summary>
        public bool FunctionUpdateValidationRecord(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRetVal = false;
            try
            {
                if (((listParams.Count % 2) == 0) && ((listParams.Count >= 2)))
                {
                    ITValidationMatchList matchParams = new ITValidationMatchList();
                    string strTableName = "";
                    string strFieldList = "";

                    // Evaluate parameters
                    eng.Evaluate(listParams[0], ref strTableName);
                    eng.Evaluate(listParams[1], ref strFieldList);
                    for (int i = 2; i < listParams.Count; i += 2)
                    {
                        string strSourceField = "", strLookupParam = "";
                        eng.Evaluate(listParams[i], ref strSourceField);
                        eng.Evaluate(listParams[i + 1], ref strLookupParam);
                        matchParams.Add(new ITValidationMatchParam(strSourceField, strLookupParam));
                    }

                    // Update records
                    if (!eng.SyntaxCheckMode)
                    {
                        oResult = "0";
                        // Same contract as FunctionUpdateValidation except that no separate values
                        // parameter is passed.
                        int iRowsAffected = EvneNex.ValidationFiles.ITValidationFile.UpdateValidationRecord(eng.Program, eng, strTableName, strFieldList, matchParams);
                        oResult = iRowsAffected.ToString();
                    }

                    bRetVal = true;
                }
                else
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }

            return bRetVal;
        }

        /// <summary>
        /// Same parameter layout and result as FunctionUpdateValidationRecord, but routed to
        /// ITValidationFile.UpdateValidationList.
        /// </summary>
        public bool FunctionUpdateValidationList(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRetVal = false;
            try
            {
                if (((listParams.Count % 2) == 0) && ((listParams.Count >= 2)))
                {
                    ITValidationMatchList matchParams = new ITValidationMatchList();
                    string strTableName = "";
                    string strFieldList = "";

                    // Evaluate parameters
                    eng.Evaluate(listParams[0], ref strTableName);
                    eng.Evaluate(listParams[1], ref strFieldList);
                    for (int i = 2; i < listParams.Count; i += 2)
                    {
                        string strSourceField = "", strLookupParam = "";
                        eng.Evaluate(listParams[i], ref strSourceField);
                        eng.Evaluate(listParams[i + 1], ref strLookupParam);
                        matchParams.Add(new ITValidationMatchParam(strSourceField, strLookupParam));
                    }

                    // Update records
                    if (!eng.SyntaxCheckMode)
                    {
                        oResult = "0";
                        // Result becomes the affected-row count, or stays "0" if the call throws.
                        int iRowsAffected = EvneNex.ValidationFiles.ITValidationFile.UpdateValidationList(eng.Program, eng, strTableName, strFieldList, matchParams);
                        oResult = iRowsAffected.ToString();
                    }

                    bRetVal = true;
                }
                else
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }

            return bRetVal;
        }

        /// <summary>
        /// Replaces one field inside a validation string held in a script variable. Parameters are
        /// table, variable, field number, replacement value and field/value pairs; the count must
        /// be even and at least four.
        /// </summary>
        public bool FunctionUpdateValidationField(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRetVal = false;
            try
            {
                if (((listParams.Count % 2) == 0) && ((listParams.Count >= 4)))
                {
                    ITValidationMatchList matchParams = new ITValidationMatchList();
                    string strTableName = "";
                    string strResultVariable = "";
                    string strFieldNumToUpdate = "";
                    string strReplaceValue = "";

                    // Evaluate parameters
                    eng.Evaluate(listParams[0], ref strTableName);
                    // The second parameter is evaluated here to get the current string, and its
                    // raw text is used below as the name of the variable to write back.
                    eng.Evaluate(listParams[1], ref strResultVariable);
                    eng.Evaluate(listParams[2], ref strFieldNumToUpdate);
                    eng.Evaluate(listParams[3], ref strReplaceValue);
                    for (int i = 4; i < listParams.Count; i += 2)
                    {
                        string strSourceField = "", strLookupParam = "";
                        eng.Evaluate(listParams[i], ref strSourceField);
                        eng.Evaluate(listParams[i + 1], ref strLookupParam);
                        matchParams.Add(new ITValidationMatchParam(strSourceField, strLookupParam));
                    }

                    // Update records
                    if (!eng.SyntaxCheckMode)
                    {
                        oResult = "0";
                        // Only table, current string, field number and replacement are passed to
                        // this call; the match pairs built above are not part of it.
                        string strUpdatedValidationString = EvneNex.ValidationFiles.ITValidationFile.UpdateValidationField(eng.Program, eng, strTableName, strResultVariable, strFieldNumToUpdate, strReplaceValue);
                        // The updated string goes back into the variable given by the second
                        // parameter, while oResult stays "0".
                        eng.AssignVariable(listParams[1], strUpdatedValidationString);
                    }

                    bRetVal = true;
                }
                else
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }

            return bRetVal;
        }


        /// <summary>
        /// Adds a validation record to a table from field/value pairs. Parameters are table and at
        /// least one pair, so the count is odd and at least three; the result is an empty string.
        /// </summary>
        public bool FunctionAddValidation(TalnoVik eng, string strExpression, List<string> listParams, ref object oResult)
        {
            bool bRetVal = false;
            try
            {
                if (((listParams.Count % 2) != 0) && ((listParams.Count >= 3)))
                {
                    ITValidationMatchList matchParams = new ITValidationMatchList();
                    string strTableName = "";

                    // Evaluate parameters
                    eng.Evaluate(listParams[0], ref strTableName);
                    for (int i = 1; i < listParams.Count; i += 2)
                    {
                        string strSourceField = "", strLookupParam = "";
                        eng.Evaluate(listParams[i], ref strSourceField);
                        eng.Evaluate(listParams[i + 1], ref strLookupParam);
                        matchParams.Add(new ITValidationMatchParam(strSourceField, strLookupParam));
                    }

                    // Update records
                    if (!eng.SyntaxCheckMode)
                    {
                        oResult = "";
                        // The return of AddValidation is not read, so scripts cannot tell from
                        // this function's result whether the add succeeded.
                        EvneNex.ValidationFiles.ITValidationFile.AddValidation(eng.Program, eng, strTableName, matchParams);
                    }

                    bRetVal = true;
                }
                else
                    eng.SetErrorCode(strExpression, ErrorCodes.WrongNumberOfParameters);
            }
            catch (Exception e)
            {
                eng.LogException(strExpression, e);
            }

            return bRetVal;
        }

        #endregion

    }
}
