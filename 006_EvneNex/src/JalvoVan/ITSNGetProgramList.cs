/*
 * Lists the programs configured on the server for a requesting device. Each configured program
 * file is loaded through the shared program cache and turned into an entry holding its file name,
 * name, description and, if found, icon bytes. Files that fail to load are logged and left out.
 * Any other exception is logged and the call returns UnknownError with an empty response.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NorsaTec;
using ZalnoLor;
using EvneNex;

namespace JalvoVan
{
    public class DRAVEVEXGetProgramList
    {
        private ServerConfiguration _ServerConfig = null;

        public DRAVEVEXGetProgramList(ServerConfiguration ServerConfig)
        {
            this._ServerConfig = ServerConfig;
        }

        /// <summary>
        /// GetProgramList only ever returns UnknownError or Success; the codes from 20 up are never
        /// set here.
        /// </summary>
        public enum GetProgramListReturnCodes
        {
            UnknownError = 0,
            Success = 1,

            DeviceNotAuthenticated = 20,
            DeviceNotLicensed = 21,
            DemoLimitReached = 22,
            CommunicationsVersion = 23
        }

        public class GetProgramListResponse
        {
            /// <summary>
            /// Null until the loop finishes; when an exception ends the call early, it stays null
            /// rather than holding a partial list.
            /// </summary>
            public GetProgramEntry[] ProgramList;
        }

        /// <summary>
        /// Holds one loaded program; baProgramIcon stays null when no icon file is found or it
        /// can't be read.
        /// </summary>
        public class GetProgramEntry
        {
            /// <summary>
            /// Only the file name, with no directory, because GetProgramList passes the path
            /// through Path.GetFileName.
            /// </summary>
            public string strProgramFile;
            public string strProgramName;
            public string strProgramDescr;
            public byte[] baProgramIcon;

            public GetProgramEntry()
            {
            }

            public GetProgramEntry(string ProgramFile, string ProgramName, string ProgramDescr)
            {
                this.strProgramFile = ProgramFile;
                this.strProgramName = ProgramName;
                this.strProgramDescr = ProgramDescr;
                this.baProgramIcon = null;
            }
        }

        /// <summary>
        /// Logs the request, asks the configuration for the program file paths, and loads each one
        /// from ServerProgramCache. The result starts as UnknownError and becomes Success only
        /// after every file has been tried and the array is stored.
        /// </summary>
        public GetProgramListReturnCodes GetProgramList(DeviceAuthentication Authentication, out GetProgramListResponse Response)

        {
            GetProgramListReturnCodes Result = GetProgramListReturnCodes.UnknownError;
            List<GetProgramEntry> listPrograms = new List<GetProgramEntry>();

            // Assigned before the try so the out parameter is never null, even when the call
            // fails.
            Response = new GetProgramListResponse();

            try
            {
                LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.GetProgramListRequestDetails, "GetProgramList");

                List<string> listProgramFiles = this._ServerConfig.GetProgramFileList();

                foreach (string strProgFile in listProgramFiles)
                {
                    ITProgramCore Program = ServerProgramCache.Instance.LoadProgramFromCache(strProgFile);

                    // A file the cache can't load gets a warning and is skipped, so the list can
                    // be shorter than the configured file list.
                    if (Program != null)
                    {
                        LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.GetProgramListProgramEntry, "ITBX Entry: " + strProgFile);

                        GetProgramEntry Entry = new GetProgramEntry(Path.GetFileName(strProgFile), Program.ProgramName.DesignValue, Program.ProgDescription.DesignValue);

                        // 1/17/2019: Try to add the icon to the bytes, if it exists
                        try
                        {
                            // The icon is looked up beside the program file, using only the
                            // file-name part of ProgramImage. For example, a program at
                            // C:\Progs\a.itbx with image D:\img\logo.png gives C:\Progs\logo.png.
                            string pathIcon = Path.Combine(Path.GetDirectoryName(strProgFile), Path.GetFileName(Program.ProgramImage.DesignValue));

                            if (File.Exists(pathIcon) == true)
                            {
                                using (FileStream tf = File.OpenRead(pathIcon))
                                {
                                    using (BinaryReader br = new BinaryReader(tf))
                                    {
                                        // Reads the whole file in one call; the cast to int limits
                                        // this to files under 2 GB.
                                        Entry.baProgramIcon = br.ReadBytes((int)tf.Length);
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }

                        // Added whether or not the icon lookup succeeded, because the empty catch
                        // above swallows any icon failure.
                        listPrograms.Add(Entry);
                    }
                    else
                    {
                        LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Warning, LogEntryID.LogEntryIDs.ITBXNotLoaded, "Unable to load ITBX: " + strProgFile);
                    }
                }

                Response.ProgramList = listPrograms.ToArray();

                LogActivity.LogEvent(Authentication, this._ServerConfig, LogActivity.LogEntryType.Information, LogEntryID.LogEntryIDs.GetProgramListComplete, "Finished");

                Result = GetProgramListReturnCodes.Success;
            }
            catch (Exception ex)
            {
                LogActivity.LogEvent (Authentication, this._ServerConfig, ex);
            }

            return Result;
        }

    }
}
