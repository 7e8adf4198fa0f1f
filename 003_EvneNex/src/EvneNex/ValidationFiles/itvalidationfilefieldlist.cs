/*
 * Ordered list of the field definitions belonging to one validation file, with a copy constructor
 * that duplicates every field and a Load that rebuilds entries from an archive.
 */
using System;
using System.Data.SQLite;
using System.Collections.Generic;
using EvneNex.Archiver;
using NorsaTec;

namespace EvneNex.ValidationFiles
{
    public class ITValidationFileFieldList : List<ITValidationFileField>
    {
        internal const string sValidationFileFieldListNode = "ValidationFileFieldList";


        public ITValidationFileFieldList()
        {
        }


        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="old"></param>
        public ITValidationFileFieldList(ITValidationFileFieldList old)
            : this()
        {
            ITValidationFileField newFF;

            // Each field is copied through ITValidationFileField's copy constructor, keeping the
            // original order.
            foreach (ITValidationFileField oldFF in old)
            {
                newFF = new ITValidationFileField(oldFF);

                this.Add(newFF);
            }
        }



        #region Validation File Field List Save/Load

        /// <summary>
        /// Load configuration from argument
        /// </summary>
        internal bool Load(ArchiverLoad load)
        {
            bool bRetval = false;
            string sLine = "";

            try
            {
                // Loop until 0 length string encountered
                do
                {
                    sLine = load.GetNextElement(true);

                    // Every non-empty element is treated as a field node, whatever its name. Its
                    // sub-archive is loaded into a new field, which is appended and then closed.
                    if (sLine.Length > 0)
                    {
                        ArchiverLoad LoadSubNode = load.CreateFromElement();

                        ITValidationFileField ReadField = new ITValidationFileField();
                        // The field is appended whatever this Load call returns.
                        ReadField.Load(LoadSubNode);

                        this.Add(ReadField);

                        LoadSubNode.CloseArchive();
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
    }
}
