using System;
using System.IO;
using System.Collections.Generic;

using NorsaTec;
using EvneNex;

namespace JalvoVan
{
    /// <summary>
    /// Singleton class for caching programs loaded from the program folder
    /// </summary>
    public sealed class ServerProgramCache
    {
        /// <summary>
        /// Object instance class
        /// </summary>
        private static volatile ServerProgramCache _Instance;

        /// <summary>
        /// A syncronizations object for creating a thread-safe singleton
        /// </summary>
        private static object syncRoot = new Object();

        /// <summary>
        /// Where the programs are cached
        /// </summary>
        private Dictionary<string, CachedProgram> _dcCachedPrograms = new Dictionary<string, CachedProgram>();

        /// <summary>
        /// An ojbect class to store cached programs in a dictionary
        /// </summary>
        private class CachedProgram : IDisposable
        {
            /// <summary>
            /// Every cache hit returns this same instance, so callers share one program object
            /// until it is evicted.
            /// </summary>
            public ITProgramCore Program;
            private FileSystemWatcher _FSW;


            /// <summary>
            /// If the watcher cannot be created, the error is only logged. The entry is still
            /// cached, and no file event will evict it.
            /// </summary>
            public CachedProgram(ITProgramCore Prog, string strFullITBXPath, FileSystemEventHandler ChangedDelegate)
            {
                try
                {
                    Program = Prog;
                    // The watcher filters on the single file name within its directory, so only
                    // changes to that file evict the entry.
                    _FSW = new FileSystemWatcher(Path.GetDirectoryName(strFullITBXPath), Path.GetFileName(strFullITBXPath));
                    _FSW.Changed += ChangedDelegate;
                    _FSW.Created += ChangedDelegate;
                    _FSW.Deleted += ChangedDelegate;
                    // Events start only once all three handlers are attached.
                    _FSW.EnableRaisingEvents = true;
                }
                catch (Exception err)
                {
                    LogActivity.LogEvent(new DeviceAuthentication(), new ServerConfiguration(), err);
                }
            }
            
            
            /// <summary>
            /// Stops monitoring the program file
            /// </summary>
            public void Dispose()
            {
                try
                {
                    // Stop monitoring the file
                    if (_FSW != null)
                    {
                        // Further callbacks are stopped before the watcher is released.
                        _FSW.EnableRaisingEvents = false;
                        _FSW.Dispose();
                    }
                }
                catch (Exception e)
                {
                    LogActivity.LogEvent(new DeviceAuthentication(), new ServerConfiguration(), e);
                }
            }
        }

        /// <summary>
        /// Function gets called when a watched program file gets changed.
        /// 
        /// Dumps that program from the cache
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FSW_Changed(object sender, FileSystemEventArgs e)
        {
            // The handler runs on a watcher thread, so it takes the same lock as
            // LoadProgramFromCache. The path is upper-cased the same way as the cache key, so both
            // must keep the same case folding to match.
            try
            {
                // Get the file fullname to match the dictionary entry
                string strFullITBXPath = e.FullPath.ToUpper();

                // Synchronize
                lock (syncRoot)
                {
                    // Try and get the program
                    CachedProgram oCachedProgram;
                    // An event for a file that is not cached, or was already evicted, is ignored,
                    // so repeated events for one change are harmless.
                    if (_dcCachedPrograms.TryGetValue(strFullITBXPath, out oCachedProgram))
                    {
                        _dcCachedPrograms.Remove(strFullITBXPath);
                        // Callers already holding the program keep using the old instance. The
                        // next load reads the file again.
                        oCachedProgram.Dispose();
                    }
                }
            }
            catch (Exception err)
            {
                LogActivity.LogEvent(new DeviceAuthentication(), new ServerConfiguration(), err);
            }
        }

        /// <summary>
        /// Makes sure the class only has one instance available per process
        /// </summary>
        public static ServerProgramCache Instance
        {
            // Double-checked locking: the second null test under the lock stops two threads from
            // each creating an instance, and volatile makes the finished instance visible to other
            // threads.
            get
            {
                // Make sure calling class only has one instance
                if (_Instance == null)
                    lock (syncRoot)
                        if (_Instance == null)
                            _Instance = new ServerProgramCache();

                return _Instance;
            } // end get
        }

        /// <summary>
        /// Private Constructor as this is a singleton class
        /// </summary>
        private ServerProgramCache() { }

        /// <summary>
        /// Loads a program from the program cache.
        /// 
        /// If the program is not present in the cache when called, it is loaded, cached, and
        /// datestamp monitored.  If the datestamp changes, it will be switched out of the cache
        /// by the monitoring process.
        /// </summary>
        /// <param name="strFullITBXPath">Full path of the program to load and cache</param>
        /// <returns>The loaded program</returns>
        public ITProgramCore LoadProgramFromCache(string strFullITBXPath)
        {
            // Init
            ITProgramCore objITProgramCore = null;

            // Allow exceptions to occur
            try
            {
                // Synchronize
                // Since this function can be called by multiple threads
                // Synchronizing is needed to protect the dictionary              
                lock (syncRoot)
                {
                    // Make sure the fullpath is uppercase
                    string strFullITBXPath2 = strFullITBXPath.ToUpper();

                    // Try and get the CachedProgram
                    CachedProgram oCachedProgram;
                    // The key is the upper-cased path, while loading and watching use the path as
                    // given.
                    if (_dcCachedPrograms.TryGetValue(strFullITBXPath2, out oCachedProgram))
                    {
                        // Got it
                        objITProgramCore = oCachedProgram.Program;
                    }
                    else
                    {
                        // New program
                        objITProgramCore = new ITProgramCore();

                        // If it it loads
                        if (objITProgramCore.Load(strFullITBXPath, false))
                        {
                            // Cache it
                            oCachedProgram = new CachedProgram(objITProgramCore, strFullITBXPath, FSW_Changed);
                            // Add cannot meet a duplicate key here, because the lookup missed
                            // under the same lock that is still held.
                            _dcCachedPrograms.Add(strFullITBXPath2, oCachedProgram);
                        }
                        else
                            objITProgramCore = null;
                    }
                }
            }
            catch (Exception err)
            {
                // Any failure returns null, so callers must check for it. Failed loads are not
                // cached, so the next call tries again.
                LogActivity.LogEvent(new DeviceAuthentication(), new ServerConfiguration(), err);
                objITProgramCore = null;
            }

            // Reply
            return objITProgramCore;
		}        
    }
}
