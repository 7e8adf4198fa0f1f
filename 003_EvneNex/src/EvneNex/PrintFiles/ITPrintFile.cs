/*
 * Models print files stored in a program as a name and a text body, plus a list of them that can
 * be deep-copied, loaded from an archive and searched by file name. ITPrintFileList.Load opens
 * each child element as its own archive and lets a new ITPrintFile read its name and data
 * properties from it. Lookups compare only the part of the stored name after the last backslash,
 * and AddUniqueFile uses that lookup to keep names unique.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Windows.Forms;
using EvneNex.Archiver;
using EvneNex.Elements;

namespace EvneNex.PrintFiles
{
    public class ITPrintFile
    {
        /// <summary>
        /// Node name for a single print file, used with sPrintFileListNode for the enclosing list.
        /// </summary>
        internal static string sPrintFileNode = "PrintFile";
        public ITPropertyType<string> PrintFileName = new ITPropertyType<string>("PrintFileName", "", null);
        public ITPropertyType<string> PrintFileData = new ITPropertyType<string>("PrintFileData", "", null);
        public ITPrintFile()
        {
        }

        public ITPrintFile(string strPrintFileName, string strPrintFileData)
        {
            PrintFileName.DesignValue = strPrintFileName;
            PrintFileData.DesignValue = strPrintFileData;
        }
        /// <summary>
        /// Builds new property objects from the old ones with no parent, so changes to the copy do
        /// not reach the original's properties.
        /// </summary>
        public ITPrintFile(ITPrintFile old)
        {
            PrintFileName = new ITPropertyType<string>(old.PrintFileName, null);
            PrintFileData = new ITPropertyType<string>(old.PrintFileData, null);
        }

        /// <summary>
        /// Reads elements until GetNextElement returns ""; names other than the two property names
        /// are skipped, and any exception is logged and returns false.
        /// </summary>
        internal bool Load(ArchiverLoad load)
        {
            bool bSuccess = false;
            String strElement = "";
            try
            {
                do
                {
                    strElement = load.GetNextElement(true);
                    if (strElement.Length > 0)
                    {
                        if (strElement == PrintFileName.PropertyName)
                        {
                            PrintFileName.LoadProperty(load);
                        }
                        else if (strElement == PrintFileData.PropertyName)
                        {
                            PrintFileData.LoadProperty(load);
                        }
                    }
                } while (strElement != "");

                bSuccess = true;
            }
            catch (Exception err)
            {
                NorsaTec.ErrorLogging.LogException(err);
            }
            return bSuccess;
        }
        public override string ToString()
        {
            return (PrintFileName.DesignValue);
        }
    }
    /// <summary>
    /// A List of print files, so order is insertion order and the first match wins in
    /// GetPrintFileByName.
    /// </summary>
    public class ITPrintFileList : List<ITPrintFile>
    {
        internal const string sPrintFileListNode = "PrintFileList";

        public ITPrintFileList()
        {
        }
        /// <summary>
        /// Copies each file through the ITPrintFile copy constructor, so the new list shares no
        /// property objects with the old one.
        /// </summary>
        public ITPrintFileList(ITPrintFileList old):
            this()
        {
            foreach (ITPrintFile pFile in old)
            {
                ITPrintFile newFile = new ITPrintFile(pFile);
                this.Add(newFile);
            }
        }
        internal bool Load(ArchiverLoad load)
        {
            bool bSuccess = false;
            String strElement = "";
            try
            {
                do
                {
                    // Every non-empty child element becomes a print file whatever its name, and
                    // the Load result of each item is not checked.
                    strElement = load.GetNextElement(true);
                    if (strElement.Length > 0)
                    {
                        ArchiverLoad listItemIn = load.CreateFromElement();
                        ITPrintFile newItem = new ITPrintFile();
                        newItem.Load(listItemIn);
                        this.Add(newItem);
                        // Each item's nested archive is closed before the next element is read.
                        listItemIn.CloseArchive();
                    }
                } while (strElement != "");

                bSuccess = true;
            }
            catch (Exception err)
            {
                NorsaTec.ErrorLogging.LogException(err);
            }
            return bSuccess;
        }

        /// <summary>
        /// Compares only the text after the last backslash, ignoring case, so a stored
        /// "C:\Labels\Ship.prn" matches "ship.prn"; a name without a backslash is compared whole.
        /// </summary>
        public ITPrintFile GetPrintFileByName(string strName)
        {
            ITPrintFile pFile = null;
            try
            {
                foreach (ITPrintFile pfile in this)
                {
                    string strFileName = "";
                    int iSS = pfile.PrintFileName.DesignValue.LastIndexOf('\\');
                    if (iSS >= 0)
                    {
                        if (iSS < pfile.PrintFileName.DesignValue.Length)
                        {
                            strFileName = pfile.PrintFileName.DesignValue.Substring(iSS + 1);
                        }
                    }
                    else
                    {
                        strFileName = pfile.PrintFileName.DesignValue;
                    }
                    // strName itself is not reduced to a file name, so passing a full path only
                    // matches a stored name without a backslash that is that whole path.
                    if (String.Compare(strFileName, strName, true) == 0)
                    {
                        pFile = pfile;
                        break;
                    }
                }
            }
            catch (Exception err)
            {
                NorsaTec.ErrorLogging.LogException(err);
            }
            return pFile;
        }
        /// <summary>
        /// Returns false both when a file with the same name part already exists and when an
        /// exception occurs; only a new entry gives true.
        /// </summary>
        public bool AddUniqueFile(string strName, string strData)
        {
            bool bSuccess = false;
            try
            {
                ITPrintFile pFile = GetPrintFileByName(strName);
                if(pFile == null)
                {
                    pFile = new ITPrintFile(strName, strData);
                    this.Add(pFile);
                    bSuccess = true;
                }
            }
            catch (Exception err)
            {
                NorsaTec.ErrorLogging.LogException(err);
            }
            return bSuccess;
        }
    }
}
