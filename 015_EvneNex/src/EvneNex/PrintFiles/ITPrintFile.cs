/*
 * Stores print templates as name/data property pairs, plus a list of them that can be read from an
 * archive, copied deeply and searched by bare file name. The list's Load opens a child archive for
 * each element and hands it to a new entry's Load, which reads the name and data properties from
 * it. Lookups ignore any directory part before the last backslash and compare case-insensitively,
 * and AddUniqueFile relies on that lookup to avoid adding duplicates.
 */
using System.Collections.Generic;
using EvneNex.Archiver;

namespace EvneNex.PrintFiles
{
    public class ITPrintFile
    {
        public ITPropertyType<string> PrintFileName = new ITPropertyType<string>("PrintFileName", "", null);
        public ITPropertyType<string> PrintFileData = new ITPropertyType<string>("PrintFileData", "", null);
        internal static string sPrintFileNode = "PrintFile";
        #region
        public ITPrintFile()
        {

        }

        public ITPrintFile(string strPrintFileName, string strPrintFileData)
        {
            PrintFileName.DesignValue = strPrintFileName;
            PrintFileData.DesignValue = strPrintFileData;
        }

        public ITPrintFile(ITPrintFile old)
        {
            // Builds new property objects from the old ones with no parent, so the copy has its
            // own property objects.
            PrintFileName = new ITPropertyType<string>(old.PrintFileName, null);
            PrintFileData = new ITPropertyType<string>(old.PrintFileData, null);
        }

        internal bool Load(ArchiverLoad load)
        {
            bool bResult = false;
            string strElement = "";
            try
            {
                do
                {
                    // Reads until GetNextElement returns an empty name; element names other than
                    // the two properties are ignored.
                    strElement = load.GetNextElement(true);
                    if (strElement.Length > 0)
                    {
                        if (strElement == PrintFileName.PropertyName)
                            PrintFileName.LoadProperty(load);
                        else if (strElement == PrintFileData.PropertyName)
                            PrintFileData.LoadProperty(load);
                    }
                } while (strElement != "");
                bResult = true;
            }
            catch (System.Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
            return bResult;
        }

        /// <summary>
        /// Returns the stored name as the display text.
        /// </summary>
        public override string ToString()
        {
            return PrintFileName.DesignValue;
        }
        #endregion
    }


    public class ITPrintFileList : List<ITPrintFile>
    {
        internal const string sPrintFileListNode = "PrintFileList";
        #region
        public ITPrintFileList()
        {

        }

        public ITPrintFileList(ITPrintFileList old)
            : this()
        {
            // Each entry is rebuilt through the copy constructor, so the new list shares no entry
            // objects with the old one.
            foreach (ITPrintFile entry in old)
            {
                ITPrintFile newEntry = new ITPrintFile(entry);
                Add(newEntry);
            }
        }

        internal bool Load(ArchiverLoad load)
        {
            bool bResult = false;
            string strElement = "";
            try
            {
                do
                {
                    // Loaded entries are appended to whatever the list already holds; every
                    // non-empty element name becomes one entry.
                    strElement = load.GetNextElement(true);
                    if (strElement.Length > 0)
                    {
                        ArchiverLoad loadElement = load.CreateFromElement();
                        ITPrintFile entry = new ITPrintFile();
                        entry.Load(loadElement);
                        Add(entry);
                        loadElement.CloseArchive();
                    }
                } while (strElement != "");
                bResult = true;
            }
            catch (System.Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
            return bResult;
        }

        public ITPrintFile GetPrintFileByName(string strName)
        {
            ITPrintFile resultPrintFile = null;
            try
            {
                foreach (ITPrintFile printfile in this)
                {
                    string strFileName = "";
                    // Keeps only the text after the last backslash: a stored name
                    // C:\forms\Label.txt matches a request for label.txt, and a name without a
                    // backslash is compared whole.
                    int index = printfile.PrintFileName.DesignValue.LastIndexOf('\\');
                    if (index >= 0)
                    {
                        if (index < printfile.PrintFileName.DesignValue.Length)
                        {
                            strFileName = printfile.PrintFileName.DesignValue.Substring(index + 1);
                        }
                    }
                    else
                    {
                        strFileName = printfile.PrintFileName.DesignValue;
                    }
                    if (string.Compare(strFileName, strName, true) == 0)
                    {
                        resultPrintFile = printfile;
                        // The first match in list order wins.
                        break;
                    }
                }
            }
            catch (System.Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
            return resultPrintFile;
        }

        public bool AddUniqueFile(string strName, string strData)
        {
            bool bAdded = false;
            try
            {
                // The request is compared against the bare names of stored entries; on a match
                // nothing is added and false is returned.
                ITPrintFile matchingFile = GetPrintFileByName(strName);
                if (matchingFile == null)
                {
                    matchingFile = new ITPrintFile(strName, strData);
                    Add(matchingFile);
                    bAdded = true;
                }
            }
            catch (System.Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
            return bAdded;
        }
        #endregion
    }
}
