using System;
using System.Collections.Generic;
using System.IO;

using NorsaTec;

namespace JalvoVan
{
    /// <summary>
    /// Class containing server status functions
    /// </summary>
    public class DRAVEVEXOmniServerStatus
    {
        #region classes
        /// <summary>
        /// Request parameters
        /// </summary>
        public class OmniServerStatusRequest
        {
            /// <summary>
            /// Ugly parameter to support compatibility
            /// </summary>
            public string Unused;
        }

        /// <summary>
        /// Response parameters
        /// </summary>
        public class OmniServerStatusResponse
        {
            /// <summary>
            /// Program status parameters
            /// </summary>
            public class ReponseProgram
            {
                /// <summary>
                /// Program name
                /// </summary>
                public string strProgramName = "";

                /// <summary>
                /// Number of connections
                /// </summary>
                public int iConnectionCount;

                /// <summary>
                /// Last conection
                /// </summary>
                public DateTime dtLastConnection = DateTime.Now;

                /// <summary>
                /// Last command alias
                /// </summary>
                public string strLastAlias = "";
            }


            /// <summary>
            /// Return scripts available
            /// </summary>
            public ReponseProgram[] Programs;

            /// <summary>
            /// Server uptime
            /// </summary>
            public int iUpTimeSeconds;
        }

        /// <summary>
        /// Server status result codes
        /// </summary>
        public enum OmniServerStatusReturnCodes : int
        {
            /// <summary>
            /// Values are explicit numbers, so changing one alters what clients receive.
            /// UnknownError is 0, which also makes it the default value of the enum.
            /// </summary>
            UnknownError = 0,
            Success = 1,
            DeviceNotAuthenticated = 20,
            CommunicationsVersion = 23,
        }
        #endregion classes

        #region Constructor
        /// <summary>
        /// Server configuration
        /// </summary>
        private ServerConfiguration _ServerConfig = null;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ServerConfig">This server's configuration</param>
        public DRAVEVEXOmniServerStatus(ServerConfiguration ServerConfig)
        {
            // Save the server configuration
            _ServerConfig = ServerConfig;
        }
        #endregion

        #region OmniServerStatus
        /// <summary>
        /// Called by client to get the server's program connection status and uptime
        /// </summary>
        /// <param name="Authentication">Authentication properties of device calling API call</param>
        /// <param name="Request">Unused method parameter</param>
        /// <param name="Response">Program status and uptime</param>
        /// <returns>Result</returns>
        public OmniServerStatusReturnCodes OmniServerStatus(
            DeviceAuthentication Authentication,
            OmniServerStatusRequest Request,
            out OmniServerStatusResponse Response)
        {
            // Only an exception escaping the outer try leaves this as UnknownError. Failures while
            // building the response are swallowed by the inner catch, and Success is still
            // reported.
            OmniServerStatusReturnCodes iReturn = OmniServerStatusReturnCodes.UnknownError;

            // Response is created before any work, so the caller always gets a non-null object
            // even when Programs and the uptime are never filled.
            Response = new OmniServerStatusResponse();

            // Allow exceptions to occur
            try
            {
                // If this block fails partway, Programs may be null or hold null slots after the
                // failing index, and iUpTimeSeconds stays 0.
                try
                {
                    // Programs added to the configuration since the start are registered for the counts from now on
                    GlobalStatus.Instance.InitializePrograms(_ServerConfig);
                    List<string> oEntries = _ServerConfig.GetProgramFileList();
                    // The array is sized from the file list, and each slot is filled in list
                    // order, so index iCount matches entry iCount.
                    Response.Programs = new OmniServerStatusResponse.ReponseProgram[oEntries.Count];

                    for (int iCount = 0; iCount < oEntries.Count; iCount++)
                    {
                        // Init
                        int iConnectionCount = 0;
                        // These starting values are overwritten by the out parameters of
                        // GetConnectionInfo.
                        DateTime dtLastConnection = DateTime.MinValue;
                        string strLatAlias = "";

                        // Parse the name from the fullpath
                        string strProg = Path.GetFileName(oEntries[iCount]);

                        // Attempt
                        GlobalStatus.Instance.GetConnectionInfo(strProg, out iConnectionCount, out dtLastConnection, out strLatAlias);

                        // New entry
                        OmniServerStatusResponse.ReponseProgram oProgram = new OmniServerStatusResponse.ReponseProgram();
                        // The entry is stored before its fields are set, which is fine because the
                        // array holds the reference.
                        Response.Programs[iCount] = oProgram;   // Add to list

                        // Populate
                        oProgram.strProgramName = strProg;  // No Path
                        oProgram.iConnectionCount = iConnectionCount;
                        oProgram.dtLastConnection = dtLastConnection;
                        oProgram.strLastAlias = strLatAlias;
                    }

                    // Load the uptime
                    TimeSpan oTimeSpan = DateTime.Now - GlobalStatus.Instance.ProgramStartTime;
                    // The cast truncates fractional seconds, so 90.7 seconds of uptime is reported
                    // as 90. An int holds about 68 years of seconds.
                    Response.iUpTimeSeconds = (int)oTimeSpan.TotalSeconds;
                }
                catch { }

                // Sucess
                iReturn = OmniServerStatusReturnCodes.Success;
            }
            catch (Exception) { }    // Ignore exceptions

            // Reply
            return iReturn;
		}
        #endregion
    }
}
