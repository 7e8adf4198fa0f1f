/*
 * Writes collected records to a text file, either delimited or fixed-width, one line per record.
 * InitializeCollect must run first: it resolves _OutputFileName from an override setting (expanded
 * by TranslateVariables) or from the program name, and builds _Mapping in output order. It then
 * tries up to three locations to open the file and writes a header line when the format asks for
 * one and the file is empty. SaveCollectedRecord then reopens that file in append mode for each
 * record, writes the values in the mapping's order and copies image files beside it. Both methods
 * hold the base class mutex for their whole body and log failures instead of throwing.
 */
namespace ZalnoLor.ProcessCollect
{
    using DeviceAuthentication = JalvoVan.DeviceAuthentication; // not the client's global DeviceAuthentication
    using NorsaTec;
    using JalvoVan;
    using EvneNex;
    using EvneNex.Elements;
    using static EvneNex.Elements.ITInput;
    using System;
    using System.IO;
    using System.Web.Hosting;

    internal class ProcessCollectText : ProcessCollectBase
    {
        /// <summary>
        /// Maps each field key to an ITInputNameSize (header name, fixed width, image flag), in
        /// output column order; built by InitializeCollect and read by SaveCollectedRecord.
        /// </summary>
        private ZOrderedDictionary _Mapping;
        /// <summary>
        /// Final path after fallbacks; SaveCollectedRecord appends to whatever path
        /// InitializeCollect last tried, even when every open failed.
        /// </summary>
        private string _OutputFileName = "";
        /// <summary>
        /// Subfolder name used for the last open attempt: under the server configuration path when
        /// hosted, or under common application data otherwise.
        /// </summary>
        private const string _FallbackFolder = "CollectedDataDownload";

        public ProcessCollectText()
        {
        }

        public override void Dispose()
        {
            base.Dispose();
        }

        public override void InitializeCollect(DeviceAuthentication Authentication, ServerConfiguration ServerConfig, ITProgramCore Program)
        {
            string sDestinationFileName = OverrideINI.GetOverrideINIParameter("Program", "Download", Program.DatabaseName.DesignValue, Program.sProgramFullPath);
            // A configured destination may contain %TOKEN% placeholders, which are expanded before
            // the path is classified.
            string sDestination = TranslateVariables(Authentication, ServerConfig, Program, sDestinationFileName);
            // A blank result falls back to the program file name: with either comma format "Inv"
            // becomes "Inv.csv", and with any other format it becomes "Inv.txt".
            if (sDestination.Trim().Length == 0)
            {
                string sExtension = ".txt";
                if ((Program.TextFileFormat.DesignValue == ITGlobalEnums.TextFileFormat.CommaDelimitedNoHeader) || (Program.TextFileFormat.DesignValue == ITGlobalEnums.TextFileFormat.CommaDelimitedWithHeader))
                {
                    sExtension = ".csv";
                }
                sDestination = Program.sProgramFileName + sExtension;
            }
            // Only a relative path is changed, by resolving it against the program's folder:
            // "out.csv" for a program in C:\Progs becomes C:\Progs\out.csv. Absolute, unparseable
            // or non-file paths are used as given.
            Uri result;
            if (!Uri.TryCreate(sDestination, UriKind.RelativeOrAbsolute, out result))
            {
                this._OutputFileName = sDestination;
            }
            else if (!result.IsAbsoluteUri)
            {
                this._OutputFileName = Path.Combine(Path.GetDirectoryName(Program.sProgramFullPath), sDestination);
            }
            else if (result.IsFile)
            {
                this._OutputFileName = sDestination;
            }
            else
            {
                this._OutputFileName = sDestination;
            }
            this._Mapping = Program.ClientGetFieldMapping();
            // Reorders and filters the mapping by the custom output order, and fills in empty
            // header names.
            this._Mapping = this.UpdateMappingForCustomFieldOrder(Authentication, ServerConfig, Program, this._Mapping);
            // Taken before any file work and released in the finally block on every exit,
            // including the logged-exception path.
            base.LockMutex();
            try
            {
                FileStream stream = null;
                // Append keeps existing content and positions the stream at its end; Create
                // truncates the file, or makes it if missing.
                FileMode mode = Program.AppendToFile.DesignValue ? FileMode.Append : FileMode.Create;
                try
                {
                    // A failure here is ignored and left for the open below to report. A bare file
                    // name yields an empty directory name, which CreateDirectory rejects and this
                    // catch absorbs.
                    Directory.CreateDirectory(Path.GetDirectoryName(this._OutputFileName));
                }
                catch
                {
                }
                try
                {
                    stream = File.Open(this._OutputFileName, mode);
                }
                catch
                {
                    LogActivity.LogEvent(Authentication, ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.ProcessCollectTextCannotOpenFile, "Cannot open file: " + this._OutputFileName);
                }
                // Second attempt, made only outside ASP.NET hosting: the same file name in the
                // process's current directory.
                if ((stream == null) && !HostingEnvironment.IsHosted)
                {
                    this._OutputFileName = Path.Combine(Environment.CurrentDirectory, Path.GetFileName(this._OutputFileName));
                    try
                    {
                        stream = File.Open(this._OutputFileName, mode);
                    }
                    catch
                    {
                        LogActivity.LogEvent(Authentication, ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.ProcessCollectTextCannotOpenFile, "Cannot open file: " + this._OutputFileName);
                    }
                }
                // Third attempt, in a fallback folder that keeps only the file name, so
                // C:\Out\inv.csv becomes inv.csv inside that folder.
                if (stream == null)
                {
                    if (HostingEnvironment.IsHosted)
                    {
                        ServerConfiguration cfgLocal = new ServerConfiguration();
                        string strFallbackFolder = Path.Combine(cfgLocal.GetConfigPath(), _FallbackFolder);
                        // A creation failure is ignored; the open below then fails and is logged.
                        if (!Directory.Exists(strFallbackFolder))
                        {
                            try
                            {
                                Directory.CreateDirectory(strFallbackFolder);
                            }
                            catch
                            {
                            }
                        }
                        this._OutputFileName = Path.Combine(strFallbackFolder, Path.GetFileName(this._OutputFileName));
                    }
                    else
                    {
                        CommonApplicationData cadOutputFolder = new CommonApplicationData(_FallbackFolder, true);
                        this._OutputFileName = Path.Combine(cadOutputFolder.SubFolderPath, Path.GetFileName(this._OutputFileName));
                    }
                    try
                    {
                        stream = File.Open(this._OutputFileName, mode);
                    }
                    catch
                    {
                        LogActivity.LogEvent(Authentication, ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.ProcessCollectTextCannotOpenFile, "Cannot open file: " + this._OutputFileName);
                    }
                }
                // When every attempt has failed, an error is logged but no exception is raised, so
                // each later SaveCollectedRecord tries the last path again.
                if (stream == null)
                {
                    LogActivity.LogEvent(Authentication, ServerConfig, LogActivity.LogEntryType.Error, LogEntryID.LogEntryIDs.ProcessCollectTextUnableToOpenDestinationFile, "Unable to open the destination file!");
                }
                else
                {
                    LogActivity.LogEvent(Authentication, ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.ProcessCollectTextDestinationFilePath, "Destination File Path: " + this._OutputFileName);
                    // The header is written only to an empty stream: a new or truncated file, or
                    // an empty file opened for append. Appending to a file with content leaves
                    // Position above 0, so the header is skipped.
                    if ((Program.TextFileFormat.DesignValue == ITGlobalEnums.TextFileFormat.CommaDelimitedWithHeader) && (stream.Position == 0L))
                    {
                        // Disposing the writer flushes the header and also closes the stream.
                        using (StreamWriter stmWriter = new StreamWriter(stream))
                        {
                            string strDelimiter = "";
                            string strQualifier = "";
                            this.GetQualifierAndDelimiter(Program, out strDelimiter, out strQualifier);
                            for (int i = 0; i < this._Mapping.Count; i++)
                            {
                                // The delimiter precedes every column after the first, even one
                                // whose mapping value is not an ITInputNameSize and so writes no
                                // name.
                                if (i != 0)
                                {
                                    stmWriter.Write(strDelimiter);
                                }
                                ITInputNameSize insField = this._Mapping.GetAt(i) as ITInputNameSize;
                                if (insField != null)
                                {
                                    // The header name can be overridden per field key through
                                    // OverrideINI; the field's own Name is passed along with the
                                    // key.
                                    string name = OverrideINI.GetOverrideINIParameter("Program", this._Mapping.GetKeyAt(i).ToString(), insField.Name, Program.sProgramFullPath);
                                    stmWriter.Write(this.QualifyText(name, strDelimiter, strQualifier));
                                }
                            }
                            stmWriter.WriteLine();
                        }
                    }
                    stream.Close();
                    stream.Dispose();
                }
                return;
            }
            catch (Exception e)
            {
                // Any other exception is logged and swallowed, leaving _OutputFileName and
                // _Mapping as they were set so far.
                LogActivity.LogEvent(Authentication, ServerConfig, e);
                return;
            }
            finally
            {
                base.ReleaseMutex();
            }
        }

        /// <summary>
        /// An unmatched enum value leaves the delimiter or qualifier empty; the Other cases take
        /// free text from the program's design values.
        /// </summary>
        private void GetQualifierAndDelimiter(ITProgramCore Program, out string strDelimiter, out string strQualifier)
        {
            strDelimiter = "";
            strQualifier = "";
            switch (Program.TextFileDelimiter.DesignValue)
            {
                case ITGlobalEnums.FieldDelimiters.Comma:
                    strDelimiter = ",";
                    break;

                case ITGlobalEnums.FieldDelimiters.Semicolon:
                    strDelimiter = ";";
                    break;

                case ITGlobalEnums.FieldDelimiters.Tab:
                    strDelimiter = "\t";
                    break;

                case ITGlobalEnums.FieldDelimiters.Pipe:
                    strDelimiter = "|";
                    break;

                case ITGlobalEnums.FieldDelimiters.Space:
                    strDelimiter = " ";
                    break;

                case ITGlobalEnums.FieldDelimiters.Other:
                    strDelimiter = Program.TextFileDelimiterOther.DesignValue;
                    break;
            }
            switch (Program.TextFileQualifier.DesignValue)
            {
                case ITGlobalEnums.TextQualifiers.None:
                    strQualifier = "";
                    break;

                case ITGlobalEnums.TextQualifiers.SingleQuote:
                    strQualifier = "'";
                    break;

                case ITGlobalEnums.TextQualifiers.DoubleQuote:
                    strQualifier = "\"";
                    break;

                case ITGlobalEnums.TextQualifiers.Other:
                    strQualifier = Program.TextFileQualifierOther.DesignValue;
                    break;
            }
        }

        /// <summary>
        /// Wraps the text in the qualifier only when it contains the delimiter: with delimiter ","
        /// and a double-quote qualifier, a,b is written inside double quotes while ab stays ab. An
        /// empty delimiter is contained in every string, so then every value is wrapped. A null
        /// source comes back null through the catch.
        /// </summary>
        private string QualifyText(string strSource, string strDelimiter, string strQualifier)
        {
            string strOut = strSource;
            try
            {
                if (strSource.Contains(strDelimiter))
                {
                    strOut = strQualifier + strSource + strQualifier;
                }
                return strOut;
            }
            catch
            {
            }
            return strOut;
        }

        /// <summary>
        /// Truncates or right-pads with spaces to exactly iLength: "ABCDEF" at width 4 gives
        /// "ABCD", and "AB" gives "AB" plus two spaces. A negative width makes Substring throw, and
        /// the catch returns the source unchanged.
        /// </summary>
        private string FixedWidth(string strSource, int iLength)
        {
            string strOut = strSource;
            try
            {
                if (strSource.Length > iLength)
                {
                    strOut = strSource.Substring(0, iLength);
                }
                else if (strSource.Length < iLength)
                {
                    strOut = strSource.PadRight(iLength);
                }
                return strOut;
            }
            catch
            {
            }
            return strOut;
        }

        /// <summary>
        /// Requires InitializeCollect to have set _OutputFileName and _Mapping. Each call reopens
        /// the file in append mode, creating it if absent, and writes one line.
        /// </summary>
        public override void SaveCollectedRecord(DeviceAuthentication Authentication, ServerConfiguration ServerConfig, string strTokenFolder, ITProgramCore Program, ZOrderedDictionary zodValues)
        {
            base.LockMutex();
            try
            {
                string strDelimiter = "";
                string strQualifier = "";
                this.GetQualifierAndDelimiter(Program, out strDelimiter, out strQualifier);
                using (FileStream stream = File.Open(this._OutputFileName, FileMode.Append))
                using (StreamWriter stmWriter = new StreamWriter(stream))
                {
                    for (int i = 0; i < this._Mapping.Count; i++)
                    {
                        object oValue;
                        // Only keys present in zodValues write anything; the column sequence
                        // follows the mapping's order, not the order of zodValues.
                        if (zodValues.TryGetValue(this._Mapping.GetKeyAt(i).ToString(), out oValue))
                        {
                            string strData = GlobalHelpers.SafeString(oValue);
                            if (this._Mapping.GetKeyAt(i).ToString() == "Timestamp")
                            {
                                // A value under the key Timestamp is reformatted through the base
                                // class's ConvertTimestamp before it is written.
                                strData = this.ConvertTimestamp(Program, strData);
                            }
                            ITInputNameSize insField = this._Mapping.GetAt(i) as ITInputNameSize;
                            // Both comma formats write delimited text; every other format writes
                            // fixed-width columns using the field's Width, and a value without an
                            // ITInputNameSize is skipped there.
                            if ((Program.TextFileFormat.DesignValue == ITGlobalEnums.TextFileFormat.CommaDelimitedWithHeader) || (Program.TextFileFormat.DesignValue == ITGlobalEnums.TextFileFormat.CommaDelimitedNoHeader))
                            {
                                if (i > 0)
                                {
                                    stmWriter.Write(strDelimiter);
                                }
                                stmWriter.Write(this.QualifyText(strData, strDelimiter, strQualifier));
                            }
                            else if (insField != null)
                            {
                                stmWriter.Write(this.FixedWidth(strData, insField.Width));
                            }
                            // For an image field, the written value is taken as a file name in the
                            // token folder, and that file is copied beside the output file,
                            // overwriting any existing copy.
                            if ((insField != null) && insField.ImageFile)
                            {
                                string strSourcePath = Path.Combine(strTokenFolder, strData);
                                string strDestPath = Path.Combine(Path.GetDirectoryName(this._OutputFileName), strData);
                                try
                                {
                                    // Both paths must resolve inside their folders, so a value
                                    // such as ..\x.jpg is not copied; a missing source file is
                                    // skipped without a log entry.
                                    if (IsWithinFolder(strTokenFolder, strSourcePath) && IsWithinFolder(Path.GetDirectoryName(this._OutputFileName), strDestPath) && File.Exists(strSourcePath))
                                    {
                                        File.Copy(strSourcePath, strDestPath, true);
                                    }
                                }
                                catch (Exception e)
                                {
                                    // Copy errors are logged as warnings, and the record's line is
                                    // still completed.
                                    LogActivity.LogEvent(Authentication, ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.ProcessCollectTextImageCopyException, "Unable to copy the image file to: " + strDestPath + ", " + e.Message);
                                }
                            }
                        }
                    }
                    // Ends the line even when no mapped key was found, which gives an empty line.
                    stmWriter.WriteLine();
                }
                return;
            }
            catch (Exception e)
            {
                LogActivity.LogEvent(Authentication, ServerConfig, e);
                return;
            }
            finally
            {
                base.ReleaseMutex();
            }
        }

        /// <summary>
        /// Both paths are made absolute and compared case-insensitively, and the trailing separator
        /// stops C:\data from matching C:\data2\x.png. An empty folder stands for the current
        /// directory.
        /// </summary>
        private static bool IsWithinFolder(string strFolder, string strPath)
        {
            string strBase = Path.GetFullPath(string.IsNullOrEmpty(strFolder) ? "." : strFolder);
            if (!strBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                strBase += Path.DirectorySeparatorChar;
            }
            return Path.GetFullPath(strPath).StartsWith(strBase, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Replaces case-sensitive tokens such as %DATE% (yyyyMMdd), %TIME% (HHmmss) and %UNIQUEID%
        /// (a new GUID). If a step throws, for example on a null Authentication, a warning is
        /// logged and the string is returned with the replacements made so far.
        /// </summary>
        private string TranslateVariables(DeviceAuthentication Authentication, ServerConfiguration ServerConfig, ITProgramCore Program, string strSource)
        {
            string strOut = strSource;
            try
            {
                string val = DateTime.Now.ToString("yyyyMMdd");
                strOut = strOut.Replace("%DATE%", val);
                val = DateTime.Now.ToString("HHmmss");
                strOut = strOut.Replace("%TIME%", val);
                val = DateTime.Now.ToString("yyyy");
                strOut = strOut.Replace("%YEAR%", val);
                val = DateTime.Now.ToString("MM");
                strOut = strOut.Replace("%MONTH%", val);
                val = DateTime.Now.ToString("dd");
                strOut = strOut.Replace("%DAY%", val);
                val = DateTime.Now.ToString("HH");
                strOut = strOut.Replace("%HOUR%", val);
                val = DateTime.Now.ToString("mm");
                strOut = strOut.Replace("%MINUTE%", val);
                val = DateTime.Now.ToString("ss");
                strOut = strOut.Replace("%SECOND%", val);
                strOut = strOut.Replace("%MACHINENAME%", Environment.MachineName);
                strOut = strOut.Replace("%PROGRAMNAME%", Program.sProgramFileName);
                strOut = strOut.Replace("%UNIQUEID%", Guid.NewGuid().ToString());
                strOut = strOut.Replace("%ALIAS%", Authentication.Alias);
                strOut = strOut.Replace("%DEVICESERIAL%", Authentication.DeviceID);
            }
            catch (Exception e)
            {
                LogActivity.LogEvent(Authentication, ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.ProcessCollectTextTranslateVariableError, "Error translating variables: " + e.Message);
            }
            return strOut;
        }

        /// <summary>
        /// With a custom order, only the listed keys that exist in the source mapping are kept, in
        /// listed order, and all other fields are dropped. Without one, every ITInputNameSize entry
        /// is copied in source order. Entries of any other type are dropped in both cases.
        /// </summary>
        private ZOrderedDictionary UpdateMappingForCustomFieldOrder(DeviceAuthentication Authentication, ServerConfiguration ServerConfig, ITProgramCore Program, ZOrderedDictionary SourceMapping)
        {
            ZOrderedDictionary zodNewOutput = new ZOrderedDictionary();
            if (Program.CustomOutputOrder.Count > 0)
            {
                foreach (EvneNex.CustomOutputOrder.CustomOutputItem CustomOutput in Program.CustomOutputOrder)
                {
                    object oMapped;
                    if (SourceMapping.TryGetValue(CustomOutput.DesignValue, out oMapped))
                    {
                        ITInputNameSize insField = oMapped as ITInputNameSize;
                        if (insField != null)
                        {
                            // An empty header name takes the key; this changes the ITInputNameSize
                            // object itself, which the source mapping also holds.
                            if (insField.Name.Length == 0)
                            {
                                insField.Name = CustomOutput.DesignValue;
                            }
                            zodNewOutput.Add(CustomOutput.DesignValue, insField);
                        }
                    }
                }
            }
            else
            {
                for (int i = 0; i < SourceMapping.Count; i++)
                {
                    ITInputNameSize insField = SourceMapping.GetAt(i) as ITInputNameSize;
                    if (insField != null)
                    {
                        if (insField.Name.Length == 0)
                        {
                            insField.Name = SourceMapping.GetKeyAt(i).ToString();
                        }
                        zodNewOutput.Add(SourceMapping.GetKeyAt(i).ToString(), insField);
                    }
                }
            }
            return zodNewOutput;
        }
    }
}
