namespace EvneNex.ValidationFiles
{
    /// <summary>
    /// Support abstract methods and methods to create specific readers defined in this library.
    /// </summary>
    public class ITValidationFileReader
    {
        // to support access and filtering
        protected ITValidationFile _ValFile;
        /// <summary>
        /// Passed through to subclasses as given; this base class never uses it.
        /// </summary>
        protected ITValidationFileFilterList _FilterList;

        /// <summary>
        /// Both references are stored as given; no null check is made.
        /// </summary>
        public ITValidationFileReader(ITValidationFile ValFile, ITValidationFileFilterList FilterList)
        {
            _ValFile = ValFile;
            _FilterList = FilterList;
        }
        /// <summary>
        /// Opens the resource - when passed a null, all filters fail.
        /// </summary>
        /// <param name="FileName">The fully qualified object to open.</param>
        public virtual void OpenFile(string FileName) { }
        /// <summary>
        /// Unconditionally closes the readers file or connection
        /// </summary>
        public virtual void CloseFile() { }

        /// <summary>
        /// Read the next record in the file, retrieving its disk file position (whatever is approriate for the underlying file)
        /// </summary>
        /// <param name="FilePosition">Filled with the disk file postion or an OLE DB EOF, record DNE, etc., indication.</param>
        /// <returns>True, a record was read, false, it was not.</returns>
        public virtual bool ReadNextRecord(ref long FilePosition) { return false; }

        /// <summary>
        /// Determines if the current record has the named field defined in the schema.
        /// </summary>
        /// <param name="FieldName">The name of the sought field.</param>
        /// <returns>True the column existed in the schema, false it did not.</returns>
        public virtual bool ContainsField(string FieldName) { return false; }

        /// <summary>
        /// Retrieves a string even if DBNULL and empty on any exceptions... includes trim.
        /// </summary>
        /// <param name="FieldName">The column name, text names only.</param>
        /// <returns>String or empty string on failure.</returns>
        public virtual object GetFieldValue(string FieldName) { return ""; }

        /// <summary>
        /// Retrieves a string by index rather than column name
        /// </summary>
        /// <param name="iIndex">Column index.</param>
        /// <returns>String or empty</returns>
        public virtual object GetFieldValue(int iIndex) { return ""; }

        /// <summary>
        /// The base lookup finds nothing: it returns false with an empty result, and subclasses
        /// override it.
        /// </summary>
        public virtual bool LookupValidation(ITProgramCore Program, string strLookupField, ITValidationMatchList MatchList, out string Result)
        {
            // An out parameter must be set on every path.
            Result = "";
            // false means no match.
            return false;
        }
        /// <summary>
        /// The base class gives no binary data.
        /// </summary>
        public virtual bool LookupValidationBinary(ITProgramCore Program, string strLookupField, ITValidationMatchList MatchList, out byte[] Result)
        {
            // null, not an empty array.
            Result = null;
            // false means no match.
            return false;
        }
        /// <summary>
        /// The base class matches no record.
        /// </summary>
        public virtual bool LookupValidationRecord(ITProgramCore Program, ITValidationMatchList MatchList, out string Result)
        {
            // An empty record.
            Result = "";
            // false means no match.
            return false;
        }
        /// <summary>
        /// The base class cannot parse anything and returns "".
        /// </summary>
        public virtual string ParseValidationField(ITProgramCore Program, string strFileName, string strFieldName, string strRecord)
        {
            // "" for every input.
            return "";

        }
        /// <summary>
        /// The base class fills no list.
        /// </summary>
        public virtual bool LookupValidationList(ITProgramCore Program, string strListName, ITValidationMatchList MatchList)
        {
            // false means nothing was found.
            return false;
        }
        /// <summary>
        /// The base class fills no table.
        /// </summary>
        public virtual bool LookupValidationTable(ITProgramCore Program, string strTableName, ITValidationMatchList MatchList)
        {
            // false means nothing was found.
            return false;
        }

        /// <summary>
        /// Returns the number of records updated; the base class always gives 0.
        /// </summary>
        public virtual int UpdateValidation(ITProgramCore Program, string strUpdateField, string strUpdateValue, ITValidationMatchList MatchList)
        {
            // No updates.
            return 0;
        }
        /// <summary>
        /// The base class updates no record.
        /// </summary>
        public virtual int UpdateValidationRecord(ITProgramCore Program, string strRecord, ITValidationMatchList MatchList)
        {
            // 0 records.
            return 0;
        }
        /// <summary>
        /// The base class makes no list updates.
        /// </summary>
        public virtual int UpdateValidationList(ITProgramCore Program, string strListName, ITValidationMatchList MatchList)
        {
            // 0 records.
            return 0;
        }
        /// <summary>
        /// Returns the updated record text; the base class gives "".
        /// </summary>
        public virtual string UpdateValidationField(ITProgramCore Program, string strRecord, string strUpdateField, string strUpdateValue)
        {
            // An empty record.
            return "";
        }
        /// <summary>
        /// The base class makes no binary update.
        /// </summary>
        public virtual bool UpdateValidationBinary(ITProgramCore Program, string strBinaryField, ITValidationMatchList MatchList, byte[] BinaryData)
        {
            // false means not updated.
            return false;
        }

        /// <summary>
        /// The base class adds nothing.
        /// </summary>
        public virtual void AddValidation(ITProgramCore Program, ITValidationMatchList MatchList)
        {
        }
        /// <summary>
        /// The base class adds no list.
        /// </summary>
        public virtual void AddValidationList(ITProgramCore Program, string strListName)
        {
        }

        /// <summary>
        /// The base class counts nothing.
        /// </summary>
        public virtual bool CountValidation(ITProgramCore Program, ITValidationMatchList MatchList, out int Result)
        {
            // Count 0.
            Result = 0;
            // false means the count was not done.
            return false;
        }

        /// <summary>
        /// The base class sums nothing.
        /// </summary>
        public virtual bool SumValidation(ITProgramCore Program, string strLookupField, ITValidationMatchList MatchList, out double Result)
        {
            // Sum 0.
            Result = 0;
            // false means the sum was not done.
            return false;
        }
        /// <summary>
        /// The base class deletes nothing.
        /// </summary>
        public virtual bool DeleteValidation(ITProgramCore Program, ITValidationMatchList MatchList, out int iNumDeleted)
        {
            // 0 deleted.
            iNumDeleted = 0;
            // false means nothing was deleted.
            return false;
        }
        /// <summary>
        /// The base class initializes nothing.
        /// </summary>
        public virtual bool InitializeValidation(ITProgramCore Program, bool InitIfExists)
        {
            // false means not initialized.
            return false;
        }
    }
}
