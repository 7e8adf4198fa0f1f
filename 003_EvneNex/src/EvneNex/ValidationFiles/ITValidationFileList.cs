/*
 * Holds the validation files of a program, builds a new file from each old one when copied, loads
 * each from its own child archive and finds one by the file-name part of its design-time path.
 */
using System;
using System.Collections.Generic;
using EvneNex.Archiver;
using NorsaTec;

namespace EvneNex.ValidationFiles
{
    public class ITValidationFileList:List<ITValidationFile>
    {
        internal const string sValidationFileListNode = "ValidationFileList";

        public ITValidationFileList()
        { }

        public ITValidationFileList(ITValidationFileList old):this()
        {
            foreach (ITValidationFile item in old)
            {
                ITValidationFile NewItem = new ITValidationFile(item);
                Add(NewItem);
            }
        }

        /// <summary>
        /// Each non-empty element becomes an ITValidationFile that is added after its Load,
        /// whatever that returns; an empty name ends the loop and an exception is logged and gives
        /// false.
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
                        ArchiverLoad NewValFileLoad = load.CreateFromElement();
                        ITValidationFile NewItem = new ITValidationFile();
                        NewItem.Load(NewValFileLoad);
                        Add(NewItem);
                        NewValFileLoad.CloseArchive();
                    }
                } while (sElement != "");

                bReturn = true;
            }
            catch (Exception ex)
            { ErrorLogging.LogException(ex); }


            return bReturn;
        }

        /// <summary>
        /// Compares strName, ignoring case, with the text after the last backslash in each file's
        /// FileName.DesignValue, or with the whole value when it has no backslash; the first match
        /// wins, and null means no match or a logged exception.
        /// </summary>
        public ITValidationFile GetValidationFileByName(string strName)
        {
            ITValidationFile file = null;
            try
            {
                foreach (ITValidationFile f in this)
                {
                    string sName = "";
                    // Only a backslash counts as a separator: "data\items.csv" yields "items.csv",
                    // "dir\" yields an empty name, and a path with forward slashes is compared
                    // whole.
                    int iLastSlash = f.FileName.DesignValue.LastIndexOf('\\');
                    if (iLastSlash >= 0)
                    {
                        if (iLastSlash < f.FileName.DesignValue.Length)
                        {
                            sName = f.FileName.DesignValue.Substring(iLastSlash + 1);
                        }
                    }
                    else
                    {
                        sName = f.FileName.DesignValue;
                    }

                    if (String.Compare(sName, strName, true) == 0)
                    {
                        // found a match
                        file = f;
                        break;
                    }
                }
                
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
            return file;
        }


    }
}
