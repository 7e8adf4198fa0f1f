/*
 * Loads a command's whole result set into a DataTable.
 */
using System.Data;
using System.Data.Common;

namespace NorsaTec.SqliteCore
{
    public class SLHelpers
    {
        /// <summary>
        /// Adds one column per result field, using the reader's name and type. The table must not
        /// already have columns with those names, or Columns.Add throws. BeginLoadData pauses
        /// notifications and constraint checks while rows load. The oRow buffer is reused because
        /// Rows.Add copies its values into a new row.
        /// </summary>
        public static void FillDatatable(DbCommand command, DataTable dt)
        {
            using (DbDataReader reader = command.ExecuteReader())
            {
                int iCount = reader.FieldCount;

                for (int iCnt = 0; iCnt < iCount; iCnt++)
                {
                    dt.Columns.Add(reader.GetName(iCnt), reader.GetFieldType(iCnt));
                }

                dt.BeginLoadData();
                object[] oRow = new object[iCount];

                while (reader.Read())
                {
                    for (int iCnt = 0; iCnt < iCount; iCnt++)
                    {
                        oRow[iCnt] = reader[iCnt];
                    }

                    dt.Rows.Add(oRow);
                }

                dt.EndLoadData();
            }
        }

    }

}
