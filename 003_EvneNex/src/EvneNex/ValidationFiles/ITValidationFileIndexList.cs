/*
 * Holds the indexes of a validation file; the copy constructor builds a new index from each old
 * one, and Load reads each index from its own child archive.
 */
using System;
using System.Collections.Generic;
using EvneNex.Archiver;

namespace EvneNex.ValidationFiles
{
    public class ITValidationFileIndexList : List<ITValidationFileIndex>
    {
        internal const string sValidationFileIndexListNode = "ValidationFileIndexList";

        public ITValidationFileIndexList()
        { }

        public ITValidationFileIndexList(ITValidationFileIndexList old) : this()
        {
            foreach (ITValidationFileIndex item in old)
            {
                ITValidationFileIndex NewItem = new ITValidationFileIndex(item);
                Add(NewItem);
            }
        }


        /// <summary>
        /// For each non-empty element name a new index is loaded from a child archive, added even
        /// if its Load returned false, and the archive closed; the empty name ends the list and an
        /// exception is logged and gives false.
        /// </summary>
        internal bool Load(ArchiverLoad load)
        {
            bool bReturn = false;
            string sElement = "";


            try
            {
                // end of string == end of list
                do
                {
                    sElement = load.GetNextElement(true);
                    if (sElement.Length > 0)
                    {
                        ArchiverLoad NewFieldLoad = load.CreateFromElement();
                        ITValidationFileIndex NewItem = new ITValidationFileIndex();
                        NewItem.Load(NewFieldLoad);
                        Add(NewItem);
                        NewFieldLoad.CloseArchive();
                    }
                } while (sElement != "");

                bReturn = true;
            }
            catch (Exception ex)
            { NorsaTec.ErrorLogging.LogException(ex); }   


            return bReturn;
        }

    }
}
