/*
 * Holds the saved settings of one validation file definition and offers static helpers that look
 * up, update, insert, add, count, sum, delete and initialize data through a definition chosen by
 * name. Settings are ITPropertyType objects registered in a save/load list. Save writes the
 * settings, then the field list and the index list, inside one archive object. Load reads elements
 * back by name until an empty name ends the sequence. Each static helper resolves the definition
 * through Program.listValFiles, builds a new ValidationFileReaderSQLite over it and calls the
 * reader method of the same name. Exceptions from the lookup and reader calls are logged and
 * turned into a default return value.
 */
using System;
using System.IO;
using System.Collections.Generic;
using EvneNex;
using NorsaTec;
using EvneNex.Archiver;
using TalnoVik;
using System.ComponentModel;

namespace EvneNex.ValidationFiles
{
    /// <summary>
    /// Each property object is held both by its field and by listSaveLoadProperties. Replacing a
    /// property field without registering the new object again would leave Save and Load working on
    /// the old one.
    /// </summary>
    public class ITValidationFile
    {
        /// <summary>
        /// Name of the object that Save opens around a definition's properties and lists.
        /// </summary>
        static internal string sValidationFileNode = "ValidationFile";

        /// <summary>
        /// Kinds of source a definition can name. The Description text supplies a display label for
        /// each member, and the explicit numbers keep each member's value fixed even if the members
        /// are reordered.
        /// </summary>
        public enum ValFileTypes
        {
            [DescriptionAttribute("Fixed Width")]   FixedWidth = 0,
            [DescriptionAttribute("Delimited")]     Delimited   = 1,
            [DescriptionAttribute("Database")]      DataSource = 2,
            [DescriptionAttribute("XML File")]      XML = 3,
            [DescriptionAttribute("Assembly Call")] AssemblyCall = 4
        };

        /// <summary>
        /// Each property takes its archive element name as the first argument and a default as the
        /// second. A new instance therefore starts as a comma-delimited, double-quote-qualified
        /// file whose first line is a header.
        /// </summary>
        public ITPropertyType<ValFileTypes> FileType = new ITPropertyType<ValFileTypes>("FileType", ValFileTypes.Delimited);

        public ITPropertyType<string> FileName = new ITPropertyType<string>("FileName", "");

        public ITPropertyType<ITGlobalEnums.ScriptLanguage> FileNameOverrideScript = new ITPropertyType<ITGlobalEnums.ScriptLanguage>("FileNameOverrideScript", ITGlobalEnums.ScriptLanguage.VBScript);

        public ITPropertyType<ITGlobalEnums.FieldDelimiters> FieldDelimiter = 
            new ITPropertyType<ITGlobalEnums.FieldDelimiters>("FieldDelimiter", ITGlobalEnums.FieldDelimiters.Comma);

        /// <summary>
        /// FieldDelimiterOther and TextQualifierOther are free-text strings that are saved and
        /// copied next to the enum choices. Both default to empty.
        /// </summary>
        public ITPropertyType<string> FieldDelimiterOther = new ITPropertyType<string>("FieldDelimiterOther", "");

        public ITPropertyType<ITGlobalEnums.TextQualifiers> TextQualifier = new ITPropertyType<ITGlobalEnums.TextQualifiers>("TextQualifier", ITGlobalEnums.TextQualifiers.DoubleQuote);

        public ITPropertyType<string> TextQualifierOther = new ITPropertyType<string>("TextQualifierOther", "");
        
        public ITPropertyType<bool> FirstLineIsHeader = new ITPropertyType<bool>("FirstLineIsHeader", true);
        public ITPropertyType<bool> SendWithProgramLoad = new ITPropertyType<bool>("SendWithProgramLoad", true);
        
        public ITPropertyType<bool> ServerLookups = new ITPropertyType<bool>("ServerLookups", false);

        public ITPropertyType<bool> ManualGeneration = new ITPropertyType<bool>("ManualGeneration", false);
        public ITPropertyType<string> ConnectionString = new ITPropertyType<string>("ConnectionString", "");
        public ITPropertyType<string> SQLQuery = new ITPropertyType<string>("SQLQuery", "");

        /// <summary>
        /// The field and index lists are not in listSaveLoadProperties. Save and Load handle them
        /// as separate child objects after the properties.
        /// </summary>
        public ITValidationFileFieldList listFields = new ITValidationFileFieldList();
        public ITValidationFileIndexList listIndexes = new ITValidationFileIndexList();

        public ITPropertyType<string> AssemblyFile = new ITPropertyType<string>("AssemblyFile", "");
        public ITPropertyType<string> AssemblyMethod = new ITPropertyType<string>("AssemblyMethod", "");

        /// <summary>
        /// List of properties to load/save
        /// </summary>
        protected ITPropertySaveLoadList listSaveLoadProperties = new ITPropertySaveLoadList();

        /// <summary>
        /// The cache fields are not registered for save/load and are not copied by the copy
        /// constructor. Every new or copied definition therefore starts with an empty match list
        /// and a position of -1.
        /// </summary>
        public ITValidationMatchList CachedMatchList = new ITValidationMatchList();
        public long CachedFilePosition = -1;


        /// <summary>
        /// The property fields already exist from their initializers when this body runs, so
        /// registering them here adds the live objects.
        /// </summary>
        public ITValidationFile()
        {
            AddSaveLoadProperties();
        }

        /// <summary>
        /// The order of these Add calls is the order in which Save writes the properties. Load
        /// finds properties by name, so reading does not depend on that order. A property left out
        /// here is neither saved nor loaded. A new property also needs a matching line in the copy
        /// constructor.
        /// </summary>
        private void AddSaveLoadProperties()
        {
            listSaveLoadProperties.Add(FileType);
            listSaveLoadProperties.Add(FileName);
            listSaveLoadProperties.Add(FileNameOverrideScript);
            listSaveLoadProperties.Add(FieldDelimiter);
            listSaveLoadProperties.Add(FieldDelimiterOther);
            listSaveLoadProperties.Add(TextQualifier);
            listSaveLoadProperties.Add(TextQualifierOther);
            listSaveLoadProperties.Add(FirstLineIsHeader);
            listSaveLoadProperties.Add(SendWithProgramLoad);
            listSaveLoadProperties.Add(ServerLookups);
            listSaveLoadProperties.Add(ManualGeneration);
            listSaveLoadProperties.Add(ConnectionString);
            listSaveLoadProperties.Add(SQLQuery);
            listSaveLoadProperties.Add(AssemblyFile);
            listSaveLoadProperties.Add(AssemblyMethod);
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="old"></param>
        public ITValidationFile(ITValidationFile old)
        {
            // The save/load property list is filled with the copied properties below, so Load
            // on a copy finds them by name.
            FileType = new ITPropertyType<ValFileTypes>(old.FileType);
            FileName = new ITPropertyType<string>(old.FileName);
            FileNameOverrideScript = new ITPropertyType<ITGlobalEnums.ScriptLanguage>(old.FileNameOverrideScript);
            FieldDelimiter = new ITPropertyType<ITGlobalEnums.FieldDelimiters>(old.FieldDelimiter);
            FieldDelimiterOther = new ITPropertyType<string>(old.FieldDelimiterOther);
            TextQualifier = new ITPropertyType<ITGlobalEnums.TextQualifiers>(old.TextQualifier);
            TextQualifierOther = new ITPropertyType<string>(old.TextQualifierOther);
            FirstLineIsHeader = new ITPropertyType<bool>(old.FirstLineIsHeader);
            SendWithProgramLoad = new ITPropertyType<bool>(old.SendWithProgramLoad);
            ManualGeneration = new ITPropertyType<bool>(old.ManualGeneration);
            ServerLookups = new ITPropertyType<bool>(old.ServerLookups);
            ConnectionString = new ITPropertyType<string>(old.ConnectionString);
            SQLQuery = new ITPropertyType<string>(old.SQLQuery);
            AssemblyFile = new ITPropertyType<string>(old.AssemblyFile);
            AssemblyMethod = new ITPropertyType<string>(old.AssemblyMethod);

            // This call must come after the reassignments above. The list stores the property
            // objects themselves, so registering earlier would capture the instances made by the
            // field initializers, which the copy has already replaced.
            AddSaveLoadProperties();

            // The field list's copy constructor creates a new ITValidationFileField for each
            // entry. Editing a field of the copy therefore leaves the original definition's field
            // untouched.
            listFields = new ITValidationFileFieldList(old.listFields);
            listIndexes = new ITValidationFileIndexList(old.listIndexes);
        }


        #region Validation File Properties

        /// <summary>
        /// Writes what Load reads: the properties, then the field and index lists.
        /// </summary>
        internal void Save(ArchiverSave save)
        {
            // StartObject and EndObject bracket everything, so the properties, the field list and
            // the index list all sit under one object named by sValidationFileNode.
            save.StartObject(sValidationFileNode);
            // Each property writes itself through its own SaveProperty, in registration order.
            foreach (ITProperty prop in listSaveLoadProperties)
            {
                prop.SaveProperty(save);
            }
            // The lists are written after all the properties, so in the archive they follow the
            // property elements.
            listFields.Save(save);
            listIndexes.Save(save);
            save.EndObject();
        }

        #region Load File Functionality
        /// <summary>
        /// Load configuration from argument
        /// </summary>
        internal bool Load(ArchiverLoad load)
        {
            // This stays false unless the whole element loop finishes. An exception is logged and
            // reported as false. Properties read before the failure keep their loaded values,
            // because nothing is rolled back.
            bool bRetval = false;
            string sLine = "";

            try
            {
                // Loop until 0 length string encountered
                do
                {
                    // The loop ends when GetNextElement returns an empty string. That empty name
                    // also fails the Length check below, so it is never looked up as a property.
                    sLine = load.GetNextElement(true);

                    if (sLine.Length > 0)
                    {
                        // Property elements are matched by name first. For example, an element
                        // named FileName is read into the FileName property.
                        ITProperty FoundProperty = listSaveLoadProperties.GetPropertyByName(sLine);

                        if (FoundProperty != null)
                        {
                            FoundProperty.LoadProperty(load);
                        }
                        else
                        {
                            // Every element that is not a property gets its own sub-archive,
                            // including names the switch does not recognise. Those unrecognised
                            // ones are opened and closed without being read.
                            ArchiverLoad LoadSubNode = load.CreateFromElement();

                            // The case labels use the lists' node-name constants, which C#
                            // requires to be constants. Field entries are appended to listFields,
                            // so loading into a definition that already has fields adds to them
                            // rather than replacing them.
                            switch (sLine)
                            {
                                case ITValidationFileFieldList.sValidationFileFieldListNode:
                                    listFields.Load(LoadSubNode);
                                    break;
                                case ITValidationFileIndexList.sValidationFileIndexListNode:
                                    listIndexes.Load(LoadSubNode);
                                    break;
                            }

                            // The sub-archive is closed after every child element, matched or not,
                            // so each CreateFromElement is paired with exactly one CloseArchive.
                            LoadSubNode.CloseArchive();
                        }
                    }
                }
                while (sLine != "");

                bRetval = true;
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }

            return bRetval;
        }

        #endregion

        #endregion // Validation File Properties


        #region Lookup Functions

        static private void LogInvalidValidationFileName(TalnoVik.TalnoVik eng, string strValidationFile)
        {
        }

        /// <summary>
        /// Lookup strLookupField in the specified File using the MatchList conditions.
        /// </summary>
        /// <param name="strValidationFile"></param>
        /// <param name="strLookupField"></param>
        /// <param name="MatchList"></param>
        /// <param name="Result"></param>
        /// <returns></returns>
        static public bool LookupValidation(ITProgramCore Program, string strValidationFile, string strLookupField, ITValidationMatchList MatchList, out string Result)
        {
            // The overloads without an engine pass null for eng. Errors are then logged through
            // ErrorLogging.LogException(exc) alone, without a script position. The same holds for
            // every other overload pair below.
            return LookupValidation(Program, null, strValidationFile, strLookupField, MatchList, out Result);
        }
        static public bool LookupValidation(ITProgramCore Program, TalnoVik.TalnoVik eng, string strValidationFile, string strLookupField, ITValidationMatchList MatchList, out string Result)
        {
            bool bRetval = false;
            // Result starts empty, so callers get "" for an unknown name or an exception thrown
            // before the reader assigns it.
            Result = "";

			try
			{
                // The definition is looked up by name on every call. No reader or result is kept
                // between calls, and the cache fields are not touched here.
                ITValidationFile File = Program.listValFiles.GetValidationFileByName(strValidationFile);

                // When the name is not found, the method returns false with Result still empty.
                if (File != null)
                {
                    // A fresh reader is built over the definition for each call, a pattern every
                    // helper below repeats.
                    ValidationFileReaderSQLite Reader = new ValidationFileReaderSQLite(File);

                    if (Reader != null)
                    {
                        bRetval = Reader.LookupValidation(Program, strLookupField, MatchList, out Result);
                        // The trim runs whether or not the lookup succeeded, so a value "AB  "
                        // comes back as "AB".
                        Result = Result.TrimEnd();
                    }
                }
                else
                {
                    LogInvalidValidationFileName(eng, strValidationFile);
                }
			}
            catch (Exception exc)
            {
                // With an engine, the log entry also carries eng.Property and the engine's current
                // line, so a script error can be traced to its position.
                if (eng != null)
                    ErrorLogging.LogException("", exc, eng.Property, eng.GetCurrentLine());
                else
                    ErrorLogging.LogException(exc);
            }

            return bRetval;
        }


        static public bool LookupValidationRecord(ITProgramCore Program, string strValidationFile, ITValidationMatchList MatchList, out string Result)
        {
            return LookupValidationRecord(Program, null, strValidationFile, MatchList, out Result);
        }
        static public bool LookupValidationRecord(ITProgramCore Program, TalnoVik.TalnoVik eng, string strValidationFile, ITValidationMatchList MatchList, out string Result)
        {
            bool bRetval = false;
            // An unknown name or a caught exception leaves Result as "" and the return value
            // false.
            Result = "";

			try
			{
                ITValidationFile File = Program.listValFiles.GetValidationFileByName(strValidationFile);

                if (File != null)
                {
                    ValidationFileReaderSQLite Reader = new ValidationFileReaderSQLite(File);

                    if (Reader != null)
                    {
                        // Unlike LookupValidation, this passes the record text through without
                        // TrimEnd.
                        bRetval = Reader.LookupValidationRecord(Program, MatchList, out Result);
                    }
                }
                else
                {
                    LogInvalidValidationFileName(eng, strValidationFile);
                }
			}
			catch (Exception exc)
			{
                if (eng != null)
                    ErrorLogging.LogException("", exc, eng.Property, eng.GetCurrentLine());
                else
                    ErrorLogging.LogException(exc);
			}

            return bRetval;
        }


        static public string ParseValidationField(ITProgramCore Program, string strFileName, string strFieldName, string strRecord)
        {
            return ParseValidationField(Program, null, strFileName, strFieldName, strRecord);
        }

        /// <summary>
        /// Parse individual field
        /// </summary>
        /// <param name="strFileName"></param>
        /// <param name="strFieldName"></param>
        /// <param name="strRecord"></param>
        /// <returns></returns>
        static public string ParseValidationField(ITProgramCore Program, TalnoVik.TalnoVik eng, string strFileName, string strFieldName, string strRecord)
        {
            // The result is "" when the definition is unknown or an exception is caught. Otherwise
            // it is whatever the reader returns.
            string strResult = "";

            try
            {
                ITValidationFile File = Program.listValFiles.GetValidationFileByName(strFileName);

                if (File != null)
                {
                    ValidationFileReaderSQLite Reader = new ValidationFileReaderSQLite(File);

                    if (Reader != null)
                    {
                        // The reader receives the file name as well as the definition object it
                        // was built from.
                        strResult = Reader.ParseValidationField(Program, strFileName, strFieldName, strRecord);
                    }
                }
                else
                {
                    LogInvalidValidationFileName(eng, strFileName);
                }
            }
            catch (Exception exc)
            {
                if (eng != null)
                    ErrorLogging.LogException("", exc, eng.Property, eng.GetCurrentLine());
                else
                    ErrorLogging.LogException(exc);
            }

            return strResult;
        }



        static public bool LookupValidationList(ITProgramCore Program, string strValidationFile, string strListName, ITValidationMatchList MatchList, out string Result)
        {
            return LookupValidationList(Program, null, strValidationFile, strListName, MatchList, out Result);
        }
        static public bool LookupValidationList(ITProgramCore Program, TalnoVik.TalnoVik eng, string strValidationFile, string strListName, ITValidationMatchList MatchList, out string Result)
        {
            bool bRetval = false;
            // Result is not reassigned after this line, because the reader's list call takes no
            // out value. The bool is the only outcome reported.
            Result = "";

			try
			{
                ITValidationFile File = Program.listValFiles.GetValidationFileByName(strValidationFile);

                if (File != null)
                {
                    ValidationFileReaderSQLite Reader = new ValidationFileReaderSQLite(File);

                    if (Reader != null)
                    {
                        bRetval = Reader.LookupValidationList(Program, strListName, MatchList);
                    }
                }
                else
                {
                    LogInvalidValidationFileName(eng, strValidationFile);
                }
			}
			catch (Exception exc)
			{
                if (eng != null)
                    ErrorLogging.LogException("", exc, eng.Property, eng.GetCurrentLine());
                else
                    ErrorLogging.LogException(exc);
			}

            return bRetval;
        }



        static public bool LookupValidationTable(ITProgramCore Program, string strValidationFile, string strTableName, ITValidationMatchList MatchList, out string Result)
        {
            return LookupValidationTable(Program, null, strValidationFile, strTableName, MatchList, out Result);
        }
        static public bool LookupValidationTable(ITProgramCore Program, TalnoVik.TalnoVik eng, string strValidationFile, string strTableName, ITValidationMatchList MatchList, out string Result)
        {
            bool bRetval = false;
            // As with LookupValidationList, only the reader's bool comes back and Result stays
            // empty.
            Result = "";

			try
			{
                ITValidationFile File = Program.listValFiles.GetValidationFileByName(strValidationFile);

                if (File != null)
                {
                    ValidationFileReaderSQLite Reader = new ValidationFileReaderSQLite(File);

                    if (Reader != null)
                    {
                        bRetval = Reader.LookupValidationTable(Program, strTableName, MatchList);
                    }
                }
                else
                {
                    LogInvalidValidationFileName(eng, strValidationFile);
                }
			}
			catch (Exception exc)
			{
                if (eng != null)
                    ErrorLogging.LogException("", exc, eng.Property, eng.GetCurrentLine());
                else
                    ErrorLogging.LogException(exc);
			}

            return bRetval;
        }

        #endregion


        #region Save to File Functions

        static public bool SaveValidationBinaryFieldToFile(ITProgramCore Program, string strValidationFile, string strLookupField, string strSaveFile, ITValidationMatchList MatchList)
        {
            return SaveValidationBinaryFieldToFile(Program, null, strValidationFile, strLookupField, strSaveFile, MatchList);
        }
        static public bool SaveValidationBinaryFieldToFile(ITProgramCore Program, TalnoVik.TalnoVik eng, string strValidationFile, string strLookupField, string strSaveFile, ITValidationMatchList MatchList)
        {
            bool bRetval = false;
            byte[] strResult = null;
            // Path conversion runs before any try block, so an exception from ConvertPathToITBPath
            // reaches the caller instead of being logged.
            string strConvSaveFile = Program.ConvertPathToITBPath(strSaveFile, true);

            // delete file if it exists
            try
            {
                // Any existing target is removed first, and a deletion error is ignored. When the
                // deletion succeeds, a failed lookup leaves no file at all rather than an older
                // one.
                if (File.Exists(strConvSaveFile))
                    File.Delete(strConvSaveFile);
            }
            catch
            {
            }

			try
			{
                ITValidationFile File = Program.listValFiles.GetValidationFileByName(strValidationFile);

                if (File != null)
                {
                    ValidationFileReaderSQLite Reader = new ValidationFileReaderSQLite(File);

                    if (Reader != null)
                    {                    
                        // The reader's return value is not used. Success depends only on whether
                        // strResult was filled.
                        Reader.LookupValidationBinary(Program, strLookupField, MatchList, out strResult);

                        // A null result writes nothing and returns false. A zero-length array
                        // still creates an empty file and returns true.
                        if (strResult != null)
                        {
                            // FileMode.Create truncates any file that survived the delete attempt
                            // above.
                            using (FileStream savefile = new FileStream(strConvSaveFile, FileMode.Create))
                            {
                                using (BinaryWriter bw = new BinaryWriter(savefile))
                                {
                                    // The bytes go straight to the FileStream. Both using blocks
                                    // close the file even if Write throws, and that exception is
                                    // then logged below.
                                    savefile.Write(strResult, 0, strResult.Length);
                                    bRetval = true;
                                }
                            }
                        }
                    }
                }
                else
                {
                    LogInvalidValidationFileName(eng, strValidationFile);
                }
			}
            catch (Exception exc)
            {
                if (eng != null)
                    ErrorLogging.LogException("", exc, eng.Property, eng.GetCurrentLine());
                else
                    ErrorLogging.LogException(exc);
            }

            return bRetval;
        }

        #endregion


        #region Input From File Functions

        static public bool InsertFileToValidationBinaryField(ITProgramCore Program, string strValidationFile, string strSourceFile, string strBinaryField, ITValidationMatchList MatchList)
        {
            return InsertFileToValidationBinaryField(Program, null, strValidationFile, strSourceFile, strBinaryField, MatchList);
        }
        static public bool InsertFileToValidationBinaryField(ITProgramCore Program, TalnoVik.TalnoVik eng, string strValidationFile, string strSourceFile, string strBinaryField, ITValidationMatchList MatchList)
        {
            bool bRetval = false;
            byte[] inData = null;
            // As in the save helper, path conversion happens outside the try blocks.
            string strConvSourceFile = Program.ConvertPathToITBPath(strSourceFile, true);

            // read file if it exists
            try
            {
                // A missing file or any read error leaves inData null. These cases are not logged,
                // and the method returns false without touching the validation data.
                if (File.Exists(strConvSourceFile))
                {
                    using (FileStream sourcefile = new FileStream(strConvSourceFile, FileMode.Open, FileAccess.Read))
                    {
                        using (BinaryReader br = new BinaryReader(sourcefile))
                        {
                            // The whole file is read in one call, sized from the stream length. A
                            // 0-byte file yields an empty but non-null array, which is still sent
                            // to the reader.
                            inData = br.ReadBytes((int)sourcefile.Length);
                        }
                    }
                }
            }
            catch
            {
            }

            if (inData != null)
            {
                try
                {
                    ITValidationFile File = Program.listValFiles.GetValidationFileByName(strValidationFile);

                    if (File != null)
                    {
                        ValidationFileReaderSQLite Reader = new ValidationFileReaderSQLite(File);

                        if (Reader != null)
                        {
                            // The return value is whatever the reader reports for the update. An
                            // unknown definition name keeps it false.
                            bRetval = Reader.UpdateValidationBinary(Program, strBinaryField, MatchList, inData);
                        }
                    }
                    else
                    {
                        LogInvalidValidationFileName(eng, strValidationFile);
                    }
                }
                catch (Exception exc)
                {
                    if (eng != null)
                        ErrorLogging.LogException("", exc, eng.Property, eng.GetCurrentLine());
                    else
                        ErrorLogging.LogException(exc);
                }
            }

            return bRetval;
        }

        #endregion


        #region Update Functions

        static public int UpdateValidation(ITProgramCore Program, string strValidationFile, string strUpdateField, string strUpdateValue, ITValidationMatchList MatchList)
        {
            return UpdateValidation(Program, null, strValidationFile, strUpdateField, strUpdateValue, MatchList);
        }
        static public int UpdateValidation(ITProgramCore Program, TalnoVik.TalnoVik eng, string strValidationFile, string strUpdateField, string strUpdateValue, ITValidationMatchList MatchList)
        {
            // This returns the reader's int unchanged. Callers also get 0 for an unknown name or a
            // caught exception, so 0 alone does not separate those cases from a reader result of
            // 0.
            int iRetVal = 0;

            try
            {
                ITValidationFile File = Program.listValFiles.GetValidationFileByName(strValidationFile);

                if (File != null)
                {
                    ValidationFileReaderSQLite Reader = new ValidationFileReaderSQLite(File);

                    if (Reader != null)
                    {
                        iRetVal = Reader.UpdateValidation(Program, strUpdateField, strUpdateValue, MatchList);
                    }
                }
                else
                {
                    LogInvalidValidationFileName(eng, strValidationFile);
                }
            }
            catch (Exception exc)
            {
                if (eng != null)
                    ErrorLogging.LogException("", exc, eng.Property, eng.GetCurrentLine());
                else
                    ErrorLogging.LogException(exc);
            }

            return iRetVal;
        }


        static public int UpdateValidationRecord(ITProgramCore Program, string strValidationFile, string strRecord, ITValidationMatchList MatchList)
        {
            return UpdateValidationRecord(Program, null, strValidationFile, strRecord, MatchList);
        }
        static public int UpdateValidationRecord(ITProgramCore Program, TalnoVik.TalnoVik eng, string strValidationFile, string strRecord, ITValidationMatchList MatchList)
        {
            // Same 0 default as UpdateValidation: 0 for an unknown name or a caught exception,
            // otherwise the reader's count.
            int iRetVal = 0;

            try
            {
                ITValidationFile File = Program.listValFiles.GetValidationFileByName(strValidationFile);

                if (File != null)
                {
                    ValidationFileReaderSQLite Reader = new ValidationFileReaderSQLite(File);

                    if (Reader != null)
                    {
                        iRetVal = Reader.UpdateValidationRecord(Program, strRecord, MatchList);
                    }
                }
                else
                {
                    LogInvalidValidationFileName(eng, strValidationFile);
                }
            }
            catch (Exception exc)
            {
                if (eng != null)
                    ErrorLogging.LogException("", exc, eng.Property, eng.GetCurrentLine());
                else
                    ErrorLogging.LogException(exc);
            }

            return iRetVal;
        }

        static public int UpdateValidationList(ITProgramCore Program, string strValidationFile, string strListName, ITValidationMatchList MatchList)
        {
            return UpdateValidationList(Program, null, strValidationFile, strListName, MatchList);
        }
        static public int UpdateValidationList(ITProgramCore Program, TalnoVik.TalnoVik eng, string strValidationFile, string strListName, ITValidationMatchList MatchList)
        {
            // Same 0 default as UpdateValidation; the list name is passed to the reader as given.
            int iRetVal = 0;

            try
            {
                ITValidationFile File = Program.listValFiles.GetValidationFileByName(strValidationFile);

                if (File != null)
                {
                    ValidationFileReaderSQLite Reader = new ValidationFileReaderSQLite(File);

                    if (Reader != null)
                    {
                        iRetVal = Reader.UpdateValidationList(Program, strListName, MatchList);
                    }
                }
                else
                {
                    LogInvalidValidationFileName(eng, strValidationFile);
                }
            }
            catch (Exception exc)
            {
                if (eng != null)
                    ErrorLogging.LogException("", exc, eng.Property, eng.GetCurrentLine());
                else
                    ErrorLogging.LogException(exc);
            }

            return iRetVal;
        }

        static public string UpdateValidationField(ITProgramCore Program, string strValidationFile, string strRecord, string strUpdateField, string strUpdateValue)
        {
            return UpdateValidationField(Program, null, strValidationFile, strRecord, strUpdateField, strUpdateValue);
        }
        static public string UpdateValidationField(ITProgramCore Program, TalnoVik.TalnoVik eng, string strValidationFile, string strRecord, string strUpdateField, string strUpdateValue)
        {
            // This returns "" for an unknown name or a caught exception, otherwise the string the
            // reader returns.
            string strRetVal = "";

            try
            {
                ITValidationFile File = Program.listValFiles.GetValidationFileByName(strValidationFile);

                if (File != null)
                {
                    ValidationFileReaderSQLite Reader = new ValidationFileReaderSQLite(File);

                    if (Reader != null)
                    {
                        strRetVal = Reader.UpdateValidationField(Program, strRecord, strUpdateField, strUpdateValue);
                    }
                }
                else
                {
                    LogInvalidValidationFileName(eng, strValidationFile);
                }
            }
            catch (Exception exc)
            {
                if (eng != null)
                    ErrorLogging.LogException("", exc, eng.Property, eng.GetCurrentLine());
                else
                    ErrorLogging.LogException(exc);
            }

            return strRetVal;
        }

        #endregion


        #region Add Functions

        static public void AddValidation(ITProgramCore Program, string strValidationFile, ITValidationMatchList MatchList)
        {
            AddValidation(Program, null, strValidationFile, MatchList);
        }
        /// <summary>
        /// There is no return value, so callers cannot tell whether the add took effect. Exceptions
        /// are only logged.
        /// </summary>
        static public void AddValidation(ITProgramCore Program, TalnoVik.TalnoVik eng, string strValidationFile, ITValidationMatchList MatchList)
        {
            try
            {
                ITValidationFile File = Program.listValFiles.GetValidationFileByName(strValidationFile);

                if (File != null)
                {
                    ValidationFileReaderSQLite Reader = new ValidationFileReaderSQLite(File);

                    if (Reader != null)
                    {
                        Reader.AddValidation(Program, MatchList);
                    }
                }
                else
                {
                    LogInvalidValidationFileName(eng, strValidationFile);
                }
            }
            catch (Exception exc)
            {
                if (eng != null)
                    ErrorLogging.LogException("", exc, eng.Property, eng.GetCurrentLine());
                else
                    ErrorLogging.LogException(exc);
            }
        }

        static public void AddValidationList(ITProgramCore Program, string strValidationFile, string strListName)
        {
            AddValidationList(Program, null, strValidationFile, strListName);
        }
        /// <summary>
        /// Same shape as AddValidation, but it passes a list name instead of match conditions.
        /// </summary>
        static public void AddValidationList(ITProgramCore Program, TalnoVik.TalnoVik eng, string strValidationFile, string strListName)
        {
            try
            {
                ITValidationFile File = Program.listValFiles.GetValidationFileByName(strValidationFile);

                if (File != null)
                {
                    ValidationFileReaderSQLite Reader = new ValidationFileReaderSQLite(File);

                    if (Reader != null)
                    {
                        Reader.AddValidationList(Program, strListName);
                    }
                }
                else
                {
                    LogInvalidValidationFileName(eng, strValidationFile);
                }
            }
            catch (Exception exc)
            {
                if (eng != null)
                    ErrorLogging.LogException("", exc, eng.Property, eng.GetCurrentLine());
                else
                    ErrorLogging.LogException(exc);
            }
        }

        #endregion


        #region Count Functions

        static public bool CountValidation(ITProgramCore Program, string strValidationFile, ITValidationMatchList MatchList, out int Result)
        {
            return CountValidation(Program, null, strValidationFile, MatchList, out Result);
        }
        static public bool CountValidation(ITProgramCore Program, TalnoVik.TalnoVik eng, string strValidationFile, ITValidationMatchList MatchList, out int Result)
        {
            bool bRetval = false;
            // Result starts at 0, so an unknown name or an exception reports a count of 0 together
            // with false.
            Result = 0;

            try
            {
                ITValidationFile File = Program.listValFiles.GetValidationFileByName(strValidationFile);

                if (File != null)
                {
                    ValidationFileReaderSQLite Reader = new ValidationFileReaderSQLite(File);

                    if (Reader != null)
                    {
                        bRetval = Reader.CountValidation(Program, MatchList, out Result);
                    }
                }
                else
                {
                    LogInvalidValidationFileName(eng, strValidationFile);
                }
            }
            catch (Exception exc)
            {
                if (eng != null)
                    ErrorLogging.LogException("", exc, eng.Property, eng.GetCurrentLine());
                else
                    ErrorLogging.LogException(exc);
            }

            return bRetval;
        }

        #endregion


        #region Sum Functions

        static public bool SumValidation(ITProgramCore Program, string strValidationFile, string strLookupField, ITValidationMatchList MatchList, out double Result)
        {
            return SumValidation(Program, null, strValidationFile, strLookupField, MatchList, out Result);
        }
        static public bool SumValidation(ITProgramCore Program, TalnoVik.TalnoVik eng, string strValidationFile, string strLookupField, ITValidationMatchList MatchList, out double Result)
        {
            bool bRetval = false;
            // Result defaults to 0.0 with false, so check the bool before trusting a zero sum.
            Result = 0.0;

            try
            {
                ITValidationFile File = Program.listValFiles.GetValidationFileByName(strValidationFile);

                if (File != null)
                {
                    ValidationFileReaderSQLite Reader = new ValidationFileReaderSQLite(File);

                    if (Reader != null)
                    {
                        bRetval = Reader.SumValidation(Program, strLookupField, MatchList, out Result);
                    }
                }
                else
                {
                    LogInvalidValidationFileName(eng, strValidationFile);
                }
            }
            catch (Exception exc)
            {
                if (eng != null)
                    ErrorLogging.LogException("", exc, eng.Property, eng.GetCurrentLine());
                else
                    ErrorLogging.LogException(exc);
            }

            return bRetval;
        }

        #endregion


        #region Delete Functions

        static public bool DeleteValidation(ITProgramCore Program, string strValidationFile, ITValidationMatchList MatchList, out int iNumDeleted)
        {
            return DeleteValidation(Program, null, strValidationFile, MatchList, out iNumDeleted);
        }
        static public bool DeleteValidation(ITProgramCore Program, TalnoVik.TalnoVik eng, string strValidationFile, ITValidationMatchList MatchList, out int iNumDeleted)
        {
            bool bRetval = false;
            // iNumDeleted stays 0 unless the reader assigns it, including for an unknown name.
            iNumDeleted = 0;

            try
            {
                ITValidationFile File = Program.listValFiles.GetValidationFileByName(strValidationFile);

                if (File != null)
                {
                    ValidationFileReaderSQLite Reader = new ValidationFileReaderSQLite(File);

                    if (Reader != null)
                    {
                        bRetval = Reader.DeleteValidation(Program, MatchList, out iNumDeleted);
                    }
                }
                else
                {
                    LogInvalidValidationFileName(eng, strValidationFile);
                }
            }
            catch (Exception exc)
            {
                if (eng != null)
                    ErrorLogging.LogException("", exc, eng.Property, eng.GetCurrentLine());
                else
                    ErrorLogging.LogException(exc);
            }

            return bRetval;
        }

        #endregion


        #region Initialize Functions

        static public bool InitializeValidation(ITProgramCore Program, string strValidationFile, bool InitIfExists)
        {
            return InitializeValidation(Program, null, strValidationFile, InitIfExists);
        }
        static public bool InitializeValidation(ITProgramCore Program, TalnoVik.TalnoVik eng, string strValidationFile, bool InitIfExists)
        {
            bool bRetval = false;

            try
            {
                ITValidationFile File = Program.listValFiles.GetValidationFileByName(strValidationFile);

                if (File != null)
                {
                    ValidationFileReaderSQLite Reader = new ValidationFileReaderSQLite(File);

                    if (Reader != null)
                    {
                        // InitIfExists is handed to the reader unchanged; its effect is decided
                        // there.
                        bRetval = Reader.InitializeValidation(Program, InitIfExists);
                    }
                }
                else
                {
                    LogInvalidValidationFileName(eng, strValidationFile);
                }
            }
            catch (Exception exc)
            {
                if (eng != null)
                    ErrorLogging.LogException("", exc, eng.Property, eng.GetCurrentLine());
                else
                    ErrorLogging.LogException(exc);
            }

            return bRetval;
        }

        #endregion
    }
}
