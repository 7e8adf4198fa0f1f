using System;
using System.Collections.Generic;
using System.IO;

using EvneNex.CollectedData;
using NorsaTec;
using NorsaTec.SqliteCore;

namespace EvneNex.ValidationFiles
{
    /// <summary>
    /// Reads the records that a program has collected as if they were a validation file: OpenFile
    /// takes the program's full path and opens its collected-data database (the program name plus
    /// ".itcdb" beside it, table program name plus ".itc"), with the element's filters applied.
    /// </summary>
    class ValidationFileReaderCollect : ValidationFileReaderSQLite
    {
        public ValidationFileReaderCollect(ITValidationFileFilterList FilterList) :
            base(null, FilterList)
        {
        }

        protected override string GetDatabaseFileName(string FileName)
        {
            return CollectedDataSQLite.GetCollectedDataFileName(Path.GetFileNameWithoutExtension(FileName), Path.GetDirectoryName(FileName));
        }

        protected override string GetTableName(string FileName)
        {
            return Path.GetFileNameWithoutExtension(FileName) + ".itc";
        }

        /// <summary>
        /// Runs an element's query over the program's collected data, with the listed validation files
        /// attached so that the query can name their tables too; ReadNextRecord then walks the rows of the
        /// result. A failure is logged and leaves no rows.
        /// </summary>
        public void SQLQuery(ITProgramCore Program, string FileName, string strQuery, List<string> listValFiles)
        {
            CloseFile();
            try
            {
                _slConn = new SLConnection(SLConnection.CreateDBConnectionString(GetDatabaseFileName(FileName)));
                _slConn.Open();
                for (int i = 0; i < listValFiles.Count; i++)
                {
                    using (SLCommand cmdAttach = new SLCommand("ATTACH DATABASE @ValFile AS [ValFile" + i + "]", _slConn))
                    {
                        cmdAttach.Parameters.AddWithValue("@ValFile", Program.ConvertPathToITBPath(listValFiles[i], true) + ".dbval");
                        cmdAttach.ExecuteNonQuery();
                    }
                }
                using (SLCommand cmd = new SLCommand(strQuery, _slConn))
                {
                    _slDR = cmd.ExecuteReader();
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogExceptionToFileOnly(ex);
            }
        }
    }
}
