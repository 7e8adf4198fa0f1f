/*
 * Defines a support file entry, made of a file name and an always-upload flag, and a list of such
 * entries. Each entry writes its two properties inside its own node and reads them back by
 * matching element names. The list wraps all entries in one node, and on load it creates one entry
 * per child element. Lookups match on the bare file name: the directory part is removed from both
 * the requested name and each stored name before a case-insensitive compare, and AddUniqueFile
 * uses that lookup to keep names unique.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

using NorsaTec;
using EvneNex.Archiver;

namespace EvneNex.SupportFiles
{
    public class ITSupportFileList : List<ITSupportFile>
    {
        internal const string sSupportFileListNode = "SupportFileList";

        public ITSupportFileList()
        {

        }

        // copy constructor
        public ITSupportFileList(ITSupportFileList old)
            : this()
        {
            // Each entry is copied through ITSupportFile's copy constructor, giving the new list
            // its own entry objects.
            foreach (ITSupportFile OldFile in old)
            {
                ITSupportFile NewFile = new ITSupportFile(OldFile);
                this.Add(NewFile);
            }
        }

        #region Archive Functions

        internal void Save(ArchiverSave save)
        {
            save.StartObject(sSupportFileListNode);
            foreach (ITSupportFile ThisFile in this)
            {
                ThisFile.Save(save);
            }
            save.EndObject();
        }

        internal bool Load(ArchiverLoad load)
        {
            bool bRV = false;
            string strElement = "";
            try
            {
                do
                {
                    // An empty element name marks the end of the children; every other name is
                    // taken as one support file node and read through a loader scoped to it.
                    strElement = load.GetNextElement(true);
                    if (strElement.Length > 0)
                    {
                        ArchiverLoad NodeLoad = load.CreateFromElement();

                        ITSupportFile newFile = new ITSupportFile();
                        newFile.Load(NodeLoad);
                        Add(newFile);

                        NodeLoad.CloseArchive();
                    }
                }
                while (strElement != "");

                // True only when no exception occurred; after a failure, the entries already added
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

        public ITSupportFile GetSupportFileByName(string strName)
        {
            ITSupportFile FileRV = null;
            try
            {
                // Path.GetFileName removes the directory part of the requested name, so a path
                // ending in \a.txt is searched for as a.txt.
                string strName1 = System.IO.Path.GetFileName(strName);

                foreach (ITSupportFile ThisFile in this)
                {
                    string strTestName = "";
                    // Stored names are instead cut after their last backslash, and a stored name
                    // with no backslash is compared whole; the stored DesignValue, not
                    // RunningValue, is what gets matched.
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

                    // The compare ignores case and the first match wins; null is returned when
                    // nothing matches or when an exception is logged.
                    if (String.Compare(strTestName, strName1, true) == 0)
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

        /// <summary>
        /// Adds a new entry only when no existing entry has the same bare file name, ignoring case,
        /// and returns true only if an entry was added. The name is stored as passed, path
        /// included, so a later lookup of a.txt finds an entry that was added as dir\a.txt.
        /// </summary>
        public bool AddUniqueFile(string strName, bool bAlwaysUpload)
        {
            bool bRV = false;
            try
            {
                ITSupportFile File = GetSupportFileByName(strName);
                if (File == null)
                {
                    File = new ITSupportFile(strName, bAlwaysUpload);
                    this.Add(File);
                    bRV = true;
                }
            }
            catch (Exception E)
            {
                ErrorLogging.LogException(E);
            }
            return bRV;
        }


        #endregion
    }


    /// <summary>
    /// One support file; with the parameterless constructor FileName starts empty and AlwaysUpload
    /// starts true.
    /// </summary>
    public class ITSupportFile
    {
        internal static string sSupportFileNode = "SupportFile";

        public ITPropertyType<string> FileName = new ITPropertyType<string>("FileName", "");
        public ITPropertyType<bool> AlwaysUpload = new ITPropertyType<bool>("AlwaysUpload", true);


        #region Constructors

        public ITSupportFile()
        {
            
        }

        public ITSupportFile(string strFileName, bool bAlwaysUpload)
        {
            FileName.DesignValue = strFileName;
            AlwaysUpload.DesignValue = bAlwaysUpload;
        }

        // copy conscructor
        public ITSupportFile(ITSupportFile old)
        {
            // New property objects are built from the old ones, so the copy does not share
            // property instances with the source.
            FileName = new ITPropertyType<string>(old.FileName);
            AlwaysUpload = new ITPropertyType<bool>(old.AlwaysUpload);
        }

        #endregion

        #region Archive Functions

        internal void Save(ArchiverSave save)
        {
            // Both properties are written inside a SupportFile node, and Load looks them up again
            // by each property's PropertyName.
            save.StartObject(sSupportFileNode);
            FileName.SaveProperty(save);
            AlwaysUpload.SaveProperty(save);
            save.EndObject();
        }

        internal bool Load(ArchiverLoad load)
        {
            bool bRV = false;
            string strElement = "";
            try
            {
                do
                {
                    strElement = load.GetNextElement(true);

                    if (strElement.Length > 0)
                    {
                        // Elements are dispatched by property name; unrecognized names are
                        // skipped, and a property with no element keeps its current value.
                        if (strElement == FileName.PropertyName)
                        {
                            FileName.LoadProperty(load);
                        }
                        else if (strElement == AlwaysUpload.PropertyName)
                        {
                            AlwaysUpload.LoadProperty(load);
                        }
                    }
                }
                while (strElement != "");

                bRV = true;
            }
            catch (Exception E)
            {
                ErrorLogging.LogException(E);
            }
            return bRV;
        }


        #endregion

    }
}
