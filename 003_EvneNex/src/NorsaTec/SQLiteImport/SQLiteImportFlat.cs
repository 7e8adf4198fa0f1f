/*
 * Prepares the database for a flat validation file by recreating the file and table, adding the
 * indexes, and returning the database path. iNumRecords is set to 0 and never changed here.
 */
using EvneNex.ValidationFiles;
using EvneNex;
using NorsaTec.SqliteCore;

namespace NorsaTec.SQLiteImport
{
    class SQLiteImportFlat : SQLiteImport
    {
        public string ImportFromCSV(ITProgramCore Program, ITValidationFile ValFile, string strDatabasePath,
            ITValidationMatchList MatchList, string strValFileOverridePath, out int iNumRecords)
        {
            iNumRecords = 0;
    
            string strSLDatabasePath = CreateDBFileName(Program, ValFile, strDatabasePath);
            RecreateDatabaseAndTable(Program, ValFile, strSLDatabasePath);

            CreateIndexes(ValFile, strSLDatabasePath);

            return strSLDatabasePath;
        }
    }

}
