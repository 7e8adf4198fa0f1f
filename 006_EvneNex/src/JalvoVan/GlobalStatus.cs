/*
 * Keeps one process-wide table of connection statistics for each program, keyed by the upper-cased
 * program file name. InitializePrograms creates an entry for each file the configuration lists,
 * and AddProgramEntry can add more later. UpdateConnection and GetConnectionInfo only act on
 * programs already in the table, so a program must be added before its connections are counted or
 * read. Every access to the table is serialized by locking the dictionary itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ZalnoLor;

namespace JalvoVan
{
    public sealed class GlobalStatus
    {
        /// <summary>
        /// Volatile, so a thread that sees a non-null reference outside the lock also sees a fully
        /// built object. Instance tests it once without the lock and again inside the lock, so only
        /// one object is ever created.
        /// </summary>
        private static volatile GlobalStatus instance;
        private static object syncRoot = new object();

        /// <summary>
        /// Every method upper-cases the name before using it as a key, so "route.itbx" and
        /// "ROUTE.ITBX" share one entry.
        /// </summary>
        private Dictionary<string, GlobalStatusEntry> _ProgramList = new Dictionary<string, GlobalStatusEntry>();

        /// <summary>
        /// Set by the field initializer, so it records the first call to Instance, when the
        /// singleton is built.
        /// </summary>
        private DateTime _ProgramStartTime = DateTime.Now;
        public DateTime ProgramStartTime
        {
            get { return _ProgramStartTime; }
        }

        private GlobalStatus() { }

        public static GlobalStatus Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        if (instance == null)
                        {
                            instance = new GlobalStatus();
                        }
                    }
                }
                return instance;
            }
        }

        public void InitializePrograms(ServerConfiguration config)
        {
            try
            {
                //Populate the existing ITBXs found in the directory into the dictionary
                List<string> Files = config.GetProgramFileList();

                foreach (string p in Files)
                {
                    // Only the file name is kept, so a listed path such as progs\route.itbx
                    // becomes the key ROUTE.ITBX. Two files with the same name in different
                    // folders share one entry.
                    AddProgramEntry(Path.GetFileName(p));
                }
            }
            catch (Exception ex)
            {
                LogActivity.LogEvent(new DeviceAuthentication(), config, ex);
            }
        }

        public void AddProgramEntry(string strProgram)
        {
            try
            {
                // A null name throws here and the empty catch swallows it, so nothing is added.
                string strKey = strProgram.ToUpper();

                lock (_ProgramList)
                {
                    //See if the key exists, if not, create it
                    if (!_ProgramList.ContainsKey(strKey))
                    {
                        _ProgramList[strKey] = new GlobalStatusEntry();
                    }
                }
            }
            catch { }
        }

        public void UpdateConnection(string strProgram, string strAlias)
        {
            try
            {
                string strKey = strProgram.ToUpper();

                lock (_ProgramList)
                {
                    //See if the key exists, if it does, update the items
                    GlobalStatusEntry entry;

                    // Unknown programs are ignored without notice, so the count only grows for
                    // programs that were added first.
                    if (_ProgramList.TryGetValue(strKey, out entry))
                    {
                        entry.iConnectionCount++;
                        entry.sLastAlias = strAlias;
                        entry.dtLastDateTime = DateTime.Now;
                    }
                }
            }
            catch { }

        }

        /// <summary>
        /// Returns false with count 0, DateTime.MinValue and an empty alias when the program isn't
        /// in the table or the name is null. The out values are set before the try, so they are
        /// defined on every path.
        /// </summary>
        public bool GetConnectionInfo(string strProgram, out int iConnectionCount, out DateTime dtLastConnection, out string sLastAlias)
        {
            bool bFound = false;
            iConnectionCount = 0;
            dtLastConnection = DateTime.MinValue;
            sLastAlias = "";

            try
            {
                string strKey = strProgram.ToUpper();

                lock (_ProgramList)
                {
                    //See if the key exists, if it does, read the items
                    GlobalStatusEntry entry;

                    if (_ProgramList.TryGetValue(strKey, out entry))
                    {
                        bFound = true;
                        iConnectionCount = entry.iConnectionCount;
                        sLastAlias = entry.sLastAlias;
                        dtLastConnection = entry.dtLastDateTime;
                    }
                }
            }
            catch { }

            return bFound;
        }


        private class GlobalStatusEntry
        {
            public int iConnectionCount = 0;
            public string sLastAlias = "";
            public DateTime dtLastDateTime = DateTime.MinValue;
        }
    }
}
