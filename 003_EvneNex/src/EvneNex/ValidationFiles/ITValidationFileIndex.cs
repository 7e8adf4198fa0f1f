/*
 * Describes an index of a validation file as one field list, which can be copied into a new list
 * or loaded from an archive.
 */
using System;
using EvneNex.Archiver;
using NorsaTec;

namespace EvneNex.ValidationFiles
{
    public class ITValidationFileIndex
    {
        internal static string sValidationFileIndexNode = "ValidationFileIndex";

        public ITValidationFileFieldList listFields = new ITValidationFileFieldList();

        public ITValidationFileIndex()
        { }

        public ITValidationFileIndex(ITValidationFileIndex old)
        {
            listFields = new ITValidationFileFieldList(old.listFields);
        }

        /// <summary>
        /// Every non-empty element is opened as a child archive and handed to the same listFields,
        /// so all elements feed one field list; an empty name stops the loop and an exception is
        /// logged and gives false.
        /// </summary>
        internal bool Load(ArchiverLoad load)
        {
            bool bReturn = false;
            string sElement = "";

            try
            {
                do
                {
                    sElement = load.GetNextElement(true);
                    if (sElement.Length > 0)
                    {
                        ArchiverLoad FieldLoad = load.CreateFromElement();
                        listFields.Load(FieldLoad);
                        FieldLoad.CloseArchive();
                    }
                } while (sElement != "");

                bReturn = true;
            }
            catch (Exception ex)
            { ErrorLogging.LogException(ex); }

            return bReturn;
        }

    }
}
