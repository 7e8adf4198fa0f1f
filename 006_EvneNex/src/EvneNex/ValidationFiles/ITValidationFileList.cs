/*
 * Holds the list of validation files and supports deep copy, loading one file per child element
 * from an archive, and lookup by file name. GetValidationFileByName takes the part of each stored
 * file name after its last backslash and compares it, ignoring case, against the requested name.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

using NorsaTec;
using EvneNex.Archiver;

namespace EvneNex.ValidationFiles
{
    public class ITValidationFileList : List<ITValidationFile>
    {
        internal const string sValidationFileListNode = "ValidationFileList";

        public ITValidationFileList()
        {

        }

        // copy constructor
        public ITValidationFileList(ITValidationFileList old)
            : this()
        {
            // Each file is copied through ITValidationFile's copy constructor, so the new list
            // does not share file objects with the old one.
            foreach (ITValidationFile OldFile in old)
            {
                ITValidationFile NewFile = new ITValidationFile(OldFile);
                this.Add(NewFile);
            }
        }

        #region Archive Functions

        internal bool Load(ArchiverLoad load)
        {
            bool bRV = false;
            string strElement = "";
            try
            {
                do
                {
                    // An empty element name ends the loop; every other element is read as one
                    // validation file through a loader scoped to that element, which is closed
                    // after the file is added.
                    strElement = load.GetNextElement(true);
                    if (strElement.Length > 0)
                    {
                        ArchiverLoad NodeLoad = load.CreateFromElement();

                        ITValidationFile newFile = new ITValidationFile();
                        newFile.Load(NodeLoad);
                        Add(newFile);

                        NodeLoad.CloseArchive();
                    }
                }
                while (strElement != "");

                // True only when no exception occurred; after a failure, the files loaded so far
                // remain in the list.
                bRV = true;
            }
            catch (Exception E)
            {
                ErrorLogging.LogException(E);
            }
            return bRV;
        }


        #endregion

        #region Helpers

        public ITValidationFile GetValidationFileByName(string strName)
        {
            ITValidationFile FileRV = null;
            try
            {
                foreach (ITValidationFile ThisFile in this)
                {
                    string strTestName = "";
                    // Only the stored DesignValue is cut after its last backslash, and the
                    // requested name is compared whole, so asking for a.csv finds an entry stored
                    // as dir\a.csv, while asking for dir\a.csv does not.
                    int iIndex = ThisFile.FileName.DesignValue.LastIndexOf('\\');
                    if (iIndex >= 0)
                    {
                        if (iIndex < ThisFile.FileName.DesignValue.Length)
                        {
                            strTestName = ThisFile.FileName.DesignValue.Substring(iIndex + 1);
                        }
                    }
                    else
                    {
                        strTestName = ThisFile.FileName.DesignValue;
                    }

                    // The first case-insensitive match wins; null is returned when none matches or
                    // when an exception is logged.
                    if (String.Compare(strTestName, strName, true) == 0)
                    {
                        FileRV = ThisFile;
                        break;
                    }
                }
            }
            catch (Exception E)
            {
                ErrorLogging.LogException(E);
            }
            return FileRV;
        }

        #endregion
    }

}
