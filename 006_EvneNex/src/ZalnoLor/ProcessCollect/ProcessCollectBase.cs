using ZalnoLor.DataCore;
using JalvoVan;
using NorsaTec;
using EvneNex;
using EvneNex.Elements;
using System;
using System.Threading;

namespace ZalnoLor.ProcessCollect
{
    using DeviceAuthentication = JalvoVan.DeviceAuthentication; // not the client's global DeviceAuthentication
    /// <summary>
    /// Base interface class that is used to save collected program data.
    /// </summary>
    internal class ProcessCollectBase : IDisposable
    {
        /// <summary>
        /// Mutex to allow only one process at a time to handle database operations.
        /// </summary>
        private Mutex _IsolateMutex = null;

        /// <summary>
        /// Base name for the mutex used with isolating database processing.
        /// </summary>
        private static string _IsolateMutexName = @"Global\DRAVEVEXOmniServer_ProcessMutex";

        /// <summary>
        /// Lock the global Object when creating the mutex.
        /// </summary>
        private static object oIsolateLockObject = new object();

        /// <summary>
        /// Create a new instance of the collect process based on the mode speccified by the design properties.
        /// </summary>
        /// <param name="eDownloadType">The design mode of the program that is being executed.</param>
        /// <returns>An instance of the new Collect Process.</returns>
        public static ProcessCollectBase CreateProcessCollect(ITGlobalEnums.DownloadType eDownloadType)
        {
            // Stays null for any download type other than Text or Database, so callers must handle
            // a null result.
            ProcessCollectBase objProcessCollect = null;
            switch (eDownloadType)
            {
                case ITGlobalEnums.DownloadType.TextFile:
                    objProcessCollect = new ProcessCollectText();
                    break;
                case ITGlobalEnums.DownloadType.Database:
                    objProcessCollect = new ProcessCollectDatabase();
                    break;
            }
            return objProcessCollect;
        }
        /// <summary>
        /// The base Process Save Download class constructor creates the mutex object.
        /// </summary>
        public ProcessCollectBase()
        {
            // Serialises the open-or-create step inside this process, so two instances built at
            // once do not both fall into the create branch.
            lock (oIsolateLockObject)
            {
                // Try to open the running Mutex object
                try
                {
                    // Open the existing process mutex.
                    _IsolateMutex = Mutex.OpenExisting(_IsolateMutexName);
                }
                // If the mutex object is not found initalize and create a new one.
                catch
                {
                    // The first instance in any process creates the named mutex without owning it.
                    // Later instances open that same object, so all of them serialise on one
                    // machine-wide lock.
                    _IsolateMutex = new Mutex(false, _IsolateMutexName);
                }
            }
        }

        /// <summary>
        /// Default Dispose function.
        /// </summary>
        public virtual void Dispose()
        {
            // Release the Global Mutex.
            _IsolateMutex.Dispose();
        }

        /// <summary>
        /// Initialize the save download process based on the design mode of the program.
        /// </summary>
        public virtual void InitializeCollect(DeviceAuthentication Authentication, ServerConfiguration ServerConfig, ITProgramCore Program)
        { }

        /// <summary>
        /// Save the new collected data to the selected location based on the design mode of the program.
        /// </summary>
        /// <param name="strTokenFolder">The full path of the files associated with this collection and selected program on the server.</param>
        /// <param name="Program">The loaded program associated with this collected data.</param>
        /// <param name="zodValues">The collected data and values associated with this collection in the desired in order list.</param>
        public virtual void SaveCollectedRecord(DeviceAuthentication Authentication, ServerConfiguration ServerConfig, string strTokenFolder, ITProgramCore Program, ZOrderedDictionary zodValues)
        { }

        /// <summary>
        /// Lock the mutex when adding new records to the database.
        /// </summary>
        protected void LockMutex()
        {
            if (_IsolateMutex != null)
            {
                // Waits until the lock is held, so the caller only goes on to the database work
                // once this thread owns the mutex.
                _IsolateMutex.WaitOne();
            }
        }
        /// <summary>
        /// Release the Mutex.
        /// </summary>
        protected void ReleaseMutex()
        {
            if (_IsolateMutex != null)
            {
                // Only the thread that holds the mutex may release it. Callers pair this with
                // LockMutex under the same condition.
                _IsolateMutex.ReleaseMutex();
            }
        }

        /// <summary>
        /// Convert the timetamp like 20130314141520531 to the form determined by the current timestamp format.
        /// </summary>
        /// <param name="Program">The currently loaded program.</param>
        /// <param name="strValue">The timestamp value to convert.</param>
        /// <returns>The converted timestamp.</returns>
        protected string ConvertTimestamp(ITProgramCore Program, string strValue)
        {
            string strConverted = strValue;
            // Only the compact forms yyyyMMddHHmmss (14 chars) and yyyyMMddHHmmssfff (17 chars)
            // are reformatted. Any other length is returned unchanged.
            if (strValue.Length == 14 || strValue.Length == 17)
            {
                // Each part is read at a fixed offset, so "20130314141520531" splits into 2013,
                // 03, 14, 14, 15, 20 and 531. Non-numeric parts go through SafeInt instead of
                // throwing.
                int iYear = GlobalHelpers.SafeInt(strValue.Substring(0, 4));
                int iMonth = GlobalHelpers.SafeInt(strValue.Substring(4, 2));
                int iDay = GlobalHelpers.SafeInt(strValue.Substring(6, 2));
                int iHour = GlobalHelpers.SafeInt(strValue.Substring(8, 2));
                int iMinute = GlobalHelpers.SafeInt(strValue.Substring(10, 2));
                int iSecond = GlobalHelpers.SafeInt(strValue.Substring(12, 2));
                int iMillisecond = 0;

                if (strValue.Length == 17)
                {
                    // Milliseconds are parsed here but none of the text formats below write them
                    // out.
                    iMillisecond = GlobalHelpers.SafeInt(strValue.Substring(14, 3));
                }

                System.Text.StringBuilder sbTimestamp = new System.Text.StringBuilder(32);
                // For example, with DMYHMS the value "20130314141520531" becomes "14/03/2013
                // 14:15:20".
                switch (Program.TimestampFormat.DesignValue)
                {
                    case ITGlobalEnums.TimestampFormats.DMYHMS:
                        sbTimestamp.Append(iDay.ToString("00"));
                        sbTimestamp.Append("/");
                        sbTimestamp.Append(iMonth.ToString("00"));
                        sbTimestamp.Append("/");
                        sbTimestamp.Append(iYear.ToString("0000"));
                        sbTimestamp.Append(" ");
                        sbTimestamp.Append(iHour.ToString("00"));
                        sbTimestamp.Append(":");
                        sbTimestamp.Append(iMinute.ToString("00"));
                        sbTimestamp.Append(":");
                        sbTimestamp.Append(iSecond.ToString("00"));
                        break;
                    case ITGlobalEnums.TimestampFormats.MDYHMS:
                        sbTimestamp.Append(iMonth.ToString("00"));
                        sbTimestamp.Append("/");
                        sbTimestamp.Append(iDay.ToString("00"));
                        sbTimestamp.Append("/");
                        sbTimestamp.Append(iYear.ToString("0000"));
                        sbTimestamp.Append(" ");
                        sbTimestamp.Append(iHour.ToString("00"));
                        sbTimestamp.Append(":");
                        sbTimestamp.Append(iMinute.ToString("00"));
                        sbTimestamp.Append(":");
                        sbTimestamp.Append(iSecond.ToString("00"));
                        break;
                    case ITGlobalEnums.TimestampFormats.YMDHMS:
                        sbTimestamp.Append(iYear.ToString("0000"));
                        sbTimestamp.Append("/");
                        sbTimestamp.Append(iMonth.ToString("00"));
                        sbTimestamp.Append("/");
                        sbTimestamp.Append(iDay.ToString("00"));
                        sbTimestamp.Append(" ");
                        sbTimestamp.Append(iHour.ToString("00"));
                        sbTimestamp.Append(":");
                        sbTimestamp.Append(iMinute.ToString("00"));
                        sbTimestamp.Append(":");
                        sbTimestamp.Append(iSecond.ToString("00"));
                        break;
                    // Timestamp and TimestampMilliseconds append nothing, so the builder stays
                    // empty and the raw compact value is kept.
                    case ITGlobalEnums.TimestampFormats.Timestamp:
                        break;
                    case ITGlobalEnums.TimestampFormats.TimestampMilliseconds:
                        break;
                }
                // An empty builder means the format asked for no conversion, or it matched no
                // case. Either way the input is returned as is.
                if (sbTimestamp.Length > 0)
                {
                    strConverted = sbTimestamp.ToString();
                }
            }
            return strConverted;
        }

        /// <summary>
        /// Convert the numeric timestamp from the given program into the current Date and Time.
        /// </summary>
        /// <param name="Program">The currently loaded program.</param>
        /// <param name="strValue">The timestamp value to convert.</param>
        /// <param name="dtDateTime">The converted Date and Time.</param>
        /// <returns>If the timestamp is converted to a date and time.</returns>
        protected bool ConvertTimestamp(ITProgramCore Program, string strValue, out DateTime dtDateTime)
        {
            bool bConverted = false;
            // The out value is DateTime.Now whenever the method returns false, so callers must
            // check the result before using it.
            dtDateTime = DateTime.Now;

            try
            {
                // A 14- or 17-digit compact value is built field by field. For example,
                // "20130314141520531" gives 14 March 2013 14:15:20.531.
                if (strValue.Length == 14 || strValue.Length == 17)
                {
                    int iMillisecond = 0;
                    int iYear = GlobalHelpers.SafeInt(strValue.Substring(0, 4));
                    int iMonth = GlobalHelpers.SafeInt(strValue.Substring(4, 2));
                    int iDay = GlobalHelpers.SafeInt(strValue.Substring(6, 2));
                    int iHour = GlobalHelpers.SafeInt(strValue.Substring(8, 2));
                    int iMinute = GlobalHelpers.SafeInt(strValue.Substring(10, 2));
                    int iSecond = GlobalHelpers.SafeInt(strValue.Substring(12, 2));
                    if (strValue.Length == 17)
                    {
                        iMillisecond = GlobalHelpers.SafeInt(strValue.Substring(14, 3));
                    }
                    // Out-of-range parts, such as month 13, throw here. The empty catch below then
                    // turns that into a false result.
                    dtDateTime = new DateTime(iYear, iMonth, iDay, iHour, iMinute, iSecond, iMillisecond);
                    bConverted = true;
                }
                else
                {
                    // Values that are not in the compact form fall back to culture-dependent
                    // parsing under the current culture.
                    bConverted = DateTime.TryParse(strValue, out dtDateTime);
                }
            }
            catch { }

            return bConverted;
        }
    }
}
