/*
 * Base class for reading and updating a validation file's records, holding the file definition and
 * filter list that derived readers work from. Every method is virtual and has a fixed default
 * here. The lookups, counts, sums and deletes return false; the update methods return 0 or an
 * empty string; the field getters return an empty string; and out parameters are set to empty,
 * zero or null. A reader that does not override an operation therefore reports it as failed or
 * empty.
 */
using System.Data.SQLite;

using NorsaTec;

namespace EvneNex.ValidationFiles
{
	public class ITValidationFileReader
	{
		/// <summary>
		/// Both fields are set once by the constructor for derived readers to use; no base method
		/// reads them.
		/// </summary>
		protected ITValidationFile _ValFile;
        protected ITValidationFileFilterList _FilterList;

        public ITValidationFileReader(ITValidationFile ValFile, ITValidationFileFilterList FilterList)
        {
            _ValFile = ValFile;
            _FilterList = FilterList;
        }

        /// <summary>
        /// OpenFile and CloseFile are empty, so readers with nothing to open or release need not
        /// override them.
        /// </summary>
        public virtual void OpenFile(string FileName)
        {
            // don't alwys have to override this.....
        }
        public virtual void CloseFile()
        {
            // don't alwys have to override this.....
        }

        /// <summary>
        /// The base reports false and leaves FilePosition as it was passed in.
        /// </summary>
        public virtual bool ReadNextRecord(ref long FilePosition)
        {
            return false;
        }

        public virtual bool ContainsField(string FieldName)
        {
            return false;
        }

        /// <summary>
        /// Both GetFieldValue overloads return an empty string boxed as object, whether asked by
        /// name or by index.
        /// </summary>
        public virtual object GetFieldValue(string FieldName)
        {
            return "";
        }

        public virtual object GetFieldValue(int iIndex)
        {
            return "";
        }
        
        /// <summary>
        /// Out parameters are assigned before the false return, as C# requires, so callers get an
        /// empty string here, null from the binary lookup, and 0 from count and sum.
        /// </summary>
        public virtual bool LookupValidation(ITProgramCore Program, string strLookupField, ITValidationMatchList MatchList, out string Result)
        {
            Result = "";
            return false;
        }

        public virtual bool LookupValidationBinary(ITProgramCore Program, string strLookupField, ITValidationMatchList MatchList, out byte[] Result)
        {
            Result = null;
            return false;
        }

        public virtual bool LookupValidationRecord(ITProgramCore Program, ITValidationMatchList MatchList, out string Result)
        {
            Result = "";
            return false;
        }

        public virtual string ParseValidationField(ITProgramCore Program, string strFileName, string strFieldName, string strRecord)
        {
            return "";
        }

        public virtual bool LookupValidationList(ITProgramCore Program, string strListName, ITValidationMatchList MatchList)
        {
            return false;
        }

        public virtual bool LookupValidationTable(ITProgramCore Program, string strTableName, ITValidationMatchList MatchList)
		{
			return false;
		}

        /// <summary>
        /// The update methods return a count of 0 in the base, while UpdateValidationField returns
        /// an empty string.
        /// </summary>
        public virtual int UpdateValidation(ITProgramCore Program, string strUpdateField, string strUpdateValue, ITValidationMatchList MatchList)
        {
            return 0;
        }

        public virtual int UpdateValidationRecord(ITProgramCore Program, string strRecord, ITValidationMatchList MatchList)
        {
            return 0;
        }

        public virtual int UpdateValidationList(ITProgramCore Program, string strListName, ITValidationMatchList MatchList)
		{
			return 0;
		}

        public virtual string UpdateValidationField(ITProgramCore Program, string strRecord, string strUpdateField, string strUpdateValue)
        {
            return "";
        }

        public virtual bool UpdateValidationBinary(ITProgramCore Program, string strBinaryField, ITValidationMatchList MatchList, byte[] BinaryData)
        {
            return false;
        }

        /// <summary>
        /// AddValidation and AddValidationList have empty bodies, so calling them on the base
        /// reader changes nothing.
        /// </summary>
        public virtual void AddValidation(ITProgramCore Program, ITValidationMatchList MatchList)
        {

            
        }

        public virtual void AddValidationList(ITProgramCore Program, string strListName)
        {


        }

        public virtual bool CountValidation(ITProgramCore Program, ITValidationMatchList MatchList, out int Result)
        {
            Result = 0;
            return false;
        }

        public virtual bool SumValidation(ITProgramCore Program, string strLookupField, ITValidationMatchList MatchList, out double Result)
        {
            Result = 0.0;
            return false;
        }

        /// <summary>
        /// iNumDeleted is set to 0 alongside the false result.
        /// </summary>
        public virtual bool DeleteValidation(ITProgramCore Program, ITValidationMatchList MatchList, out int iNumDeleted)
        {
            iNumDeleted = 0;
            return false;
        }

        /// <summary>
        /// Returns false whatever value InitIfExists has.
        /// </summary>
        public virtual bool InitializeValidation(ITProgramCore Program, bool InitIfExists)
        {
            return false;
        }

	}
}
