using System;
using System.IO;
using System.Threading;
using EvneNex;
using EvneNex.ITGPSTrackingCfg;
using NorsaTec.GPS;
using NorsaTec.ITHardwareBase;

namespace NorsaTec.GPS
{
    /// <summary>
    /// Thins GPS fixes before they reach the track file. One instance keeps the previous fix and
    /// the last save time, so each fix is judged against the one before it.
    /// </summary>
    class ITGPSFilter
    {
        #region gps filter tuning definitions
        public static string GPSFileName = "~GPSTrack.trk";

        private struct GPSFilterTuningStruct_t
        {
            public int iDataAquisitionTime;		// The desired GPS data acquisition time

            /// <summary>
            /// In degrees of latitude or longitude, not metres. For example, .0001 degrees of
            /// latitude is roughly 11 m.
            /// </summary>
            public double dStationaryDistance;	// When stopped, get a position update if the new position is further away than this distance in degrees
            public double dStationarySpeedThreshold;	// When stopped, this is the speed that the computer will assume that we are stopped (in miles per hour)
            public int iStationaryRecordingTime;	// When stopped, save a position at least this many milliseconds

            public double dSteadySpeedDifference;	// When moving, only save the position is the change in speed is at least this much (in miles per hour)
            public double dSteadyHeadingDifference;	// When moving, only save the position is the change in heading is at least this much (in degrees)
            public int iSteadyRecordingTime;	// When moving, save a position at least this many milliseconds

        };

        /// <summary>
        /// Indexed by the integer value of GPSFilteringMode, so the order of entries must match
        /// that enum. A mode value past the last entry throws inside FilterGPSData and falls back
        /// to the 10000 ms pause.
        /// </summary>
        private static GPSFilterTuningStruct_t[] GPSFilterTuningStruct =
        {
            new GPSFilterTuningStruct_t()
            {
                // The modes tuned with 1000.0 for speed and heading can never treat a fix as
                // changed by speed or heading, because real differences stay far below that. Those
                // modes therefore save only on time or distance.
                iDataAquisitionTime = 1000,	// data acquisition period
                dStationaryDistance = .0001,
                dStationarySpeedThreshold = 1.0,
                iStationaryRecordingTime = 300000,
                dSteadySpeedDifference = 5.0,
                dSteadyHeadingDifference = 5.0,
                iSteadyRecordingTime = 15000
            },
            new GPSFilterTuningStruct_t()
            {
                iDataAquisitionTime = 2000,	// data acquisition period
                dStationaryDistance = .0005,
                dStationarySpeedThreshold = 1.0,
                iStationaryRecordingTime = 600000,
                dSteadySpeedDifference = 10.0,
                dSteadyHeadingDifference = 10.0,
                iSteadyRecordingTime = 30000
            },
            new GPSFilterTuningStruct_t()
            {
                iDataAquisitionTime = 15000,	// data acquisition period
                dStationaryDistance = .0010,
                dStationarySpeedThreshold = 1.0,
                iStationaryRecordingTime = 900000,
                dSteadySpeedDifference = 1000.0,
                dSteadyHeadingDifference = 1000.0,
                iSteadyRecordingTime = 60000
            },
            new GPSFilterTuningStruct_t()
            {
                iDataAquisitionTime = 15000,	// data acquisition period
                dStationaryDistance = .0010,
                dStationarySpeedThreshold = 1.0,
                iStationaryRecordingTime = 900000,
                dSteadySpeedDifference = 1000.0,
                dSteadyHeadingDifference = 1000.0,
                iSteadyRecordingTime = 60000
            },
            new GPSFilterTuningStruct_t()
            {
                iDataAquisitionTime = 5000,	// data acquisition period
                dStationaryDistance = .0005,
                dStationarySpeedThreshold = 1.0,
                iStationaryRecordingTime = 900000,
                dSteadySpeedDifference = 1000.0,
                dSteadyHeadingDifference = 1000.0,
                iSteadyRecordingTime = 60000
            }
        };
        #endregion
        
        #region private vars
        /// <summary>
        /// Starts as a default location. The first comparison is therefore against its default
        /// values, and only the _FirstLocation flag forces that first save.
        /// </summary>
        private ITGPSBase.GPSLocation _LastLocation = new ITGPSBase.GPSLocation();			// The last location filtered, or saved
        private DateTime _LastSaveTime = DateTime.Now;			// The last time that we saved a position
        private bool _FirstLocation = true;						// True if this is the first location we've been handed
        /// <summary>
        /// Start of the current moving spell for OncePerStop mode. It is reset on every moving fix.
        /// </summary>
        private DateTime _CollectOnStopTime = DateTime.Now;
        private bool bGotPositionForCollectOnStop;
        private string _SaveFileName = "";
        #endregion

        #region constructor
        /// <summary>
        /// The track file is either named after the program file with a .trk extension or shared
        /// under GPSFileName, depending on the tracking configuration.
        /// </summary>
        public ITGPSFilter(ITProgramCore Program)
        {
            if (Program.gpsTrackingCfg.ProgramSpecificDataFile.RunningValue)
            {
                _SaveFileName = Program.ConvertPathToITBPath(Path.ChangeExtension(Program.sProgramFileName, "trk"), true);
            }
            else
            {
                _SaveFileName = Program.ConvertPathToITBPath(ITGPSFilter.GPSFileName, true);
            }
        }
        #endregion

        #region GPSFactory
        /// <summary>
        /// Returns the acquisition period in milliseconds to wait before the next fix. Every
        /// exception is swallowed, so a failing fix still returns the last period that was set.
        /// </summary>
        public int FilterGPSData(ITGPSTrackingCfg.GPSFilteringMode eFilter, ITGPSBase.GPSLocation gpsLocation, bool bCollectUTC)
        {
            int iPauseTime = 10000;
            bool bSaveLocation = true;
            bool bSteadyHeadingAndSpeed = false;
            bool bSteadyLocation = false;

            try
            {
                int i = (int)eFilter;
                iPauseTime = GPSFilterTuningStruct[i].iDataAquisitionTime;

                // Check to see if speed has been steady
                if (Math.Abs(gpsLocation.Speed - _LastLocation.Speed) < GPSFilterTuningStruct[i].dSteadySpeedDifference)
                {
                    bSteadyHeadingAndSpeed = true;
                }
                
                // Check to see if heading has been steady
                if (Math.Abs(gpsLocation.Heading - _LastLocation.Heading) < GPSFilterTuningStruct[i].dSteadyHeadingDifference)
                {
                    // This sets bSteadyLocation, not a heading flag, so a steady heading alone
                    // counts as a steady location.
                    bSteadyLocation = true;
                }
                
                // Check to see if we are either stopped, or if latitude and longitude are steady
                if (gpsLocation.Speed < GPSFilterTuningStruct[i].dStationarySpeedThreshold ||
                    (Math.Abs(gpsLocation.Latitude - _LastLocation.Latitude) < GPSFilterTuningStruct[i].dStationaryDistance &&
                    Math.Abs(gpsLocation.Longitude - _LastLocation.Longitude) < GPSFilterTuningStruct[i].dStationaryDistance))
                {
                    bSteadyLocation = true;
                }
                
                // If speed, heading and position are the same, don't save position
                if (bSteadyHeadingAndSpeed == true)
                {
                    if (bSteadyLocation == true)
                    {
                        bSaveLocation = false;
                    }
                }
                
                // Always save the first GPS position
                if (_FirstLocation)
                {
                    bSaveLocation = true;
                }
                // Cleared even if the save below fails, so the forced first save happens once per
                // instance.
                _FirstLocation = false;
                
                // Determine time since last save
                TimeSpan timeSinceLastSave = DateTime.Now - _LastSaveTime;

                // If stopped, save data only if enough time has elapsed
                if (gpsLocation.Speed < GPSFilterTuningStruct[i].dStationarySpeedThreshold)
                {
                    // Save data only if some time has passed
                    if (timeSinceLastSave.TotalMilliseconds > GPSFilterTuningStruct[i].iStationaryRecordingTime)
                    {
                        bSaveLocation = true;
                    }
                    
                    // Save data if the location has changed
                    if (Math.Abs(gpsLocation.Latitude - _LastLocation.Latitude) > GPSFilterTuningStruct[i].dStationaryDistance ||
                        Math.Abs(gpsLocation.Longitude - _LastLocation.Longitude) > GPSFilterTuningStruct[i].dStationaryDistance)
                    {
                        bSaveLocation = true;
                    }
                }
                else	// Moving - only save data if enough time has elapsed
                {
                    // Example for the first tuning entry: after 15000 ms without a save, the next
                    // moving fix is saved whatever its speed or heading.
                    if (timeSinceLastSave.TotalMilliseconds > GPSFilterTuningStruct[i].iSteadyRecordingTime)
                    {
                        bSaveLocation = true;
                    }
                }

                // OncePerSend never writes to the track here, whatever the earlier rules decided.
                if (eFilter == ITGPSTrackingCfg.GPSFilteringMode.OncePerSend)
                {
                    bSaveLocation = false;
                }

                // OncePerStop ignores every earlier decision. It saves one fix per stop, and only
                // after at least 45000 ms since the last moving fix. It re-arms when speed rises
                // above the threshold again.
                if (eFilter == ITGPSTrackingCfg.GPSFilteringMode.OncePerStop)
                {
                    bSaveLocation = false;

                    TimeSpan timeSinceLastCollection = DateTime.Now - _CollectOnStopTime;

                    

                    // If stopped, save data only if determined to not have recorded a location while stopped
                    if (gpsLocation.Speed < GPSFilterTuningStruct[i].dStationarySpeedThreshold)
                    {
                        // Save data only if some time has passed
                        if (bGotPositionForCollectOnStop == false && timeSinceLastCollection.TotalMilliseconds > 45000)
                        {
                            bSaveLocation = true;
                            bGotPositionForCollectOnStop = true;
                        }
                    }
                    else
                    {
                        bGotPositionForCollectOnStop = false;
                        _CollectOnStopTime = DateTime.Now;
                    }
                }



                // Save data if determined to do so
                if (bSaveLocation)
                {
                    SaveGPSLocation(gpsLocation, bCollectUTC);
                }

                // Record as last good location
                _LastLocation = gpsLocation;

            }

            catch
            {
            }

            return iPauseTime;
        }

        private void SaveGPSLocation(ITGPSBase.GPSLocation gpsLocation, bool bCollectUTC)
        {
            try
            {
                // Exclude sets where there are zeroed latitude an longitude
                if (gpsLocation.Latitude != 0 || gpsLocation.Longitude != 0)
                {
                    // Locks on the static GPSFileName string, so every filter instance writes one
                    // line at a time, even when the instances use different files.
                    System.Threading.Monitor.Enter(GPSFileName);
                    try
                    {
                        // Add this GPS position to the log
                        using (StreamWriter free = File.AppendText(_SaveFileName))
                        {
                            DateTime dtReallyNow;

                            if (bCollectUTC)
                            {
                                dtReallyNow = DateTime.UtcNow;
                            }
                            else
                            {
                                dtReallyNow = DateTime.Now;
                            }

                            // One tab-separated line per fix: latitude, longitude, speed, heading,
                            // altitude, satellites, device alias, a yyyyMMddHHmmss timestamp, then
                            // the GPS user field. Numbers use the current culture format.
                            free.Write(gpsLocation.Latitude.ToString());
                            free.Write("	");
                            free.Write(gpsLocation.Longitude.ToString());
                            free.Write("	");
                            free.Write(gpsLocation.Speed.ToString());
                            free.Write("	");
                            free.Write(gpsLocation.Heading.ToString());
                            free.Write("	");
                            free.Write(gpsLocation.Altitude.ToString());
                            free.Write("	");
                            free.Write(gpsLocation.NumSatellites.ToString());
                            free.Write("	");
                            free.Write(ITHardwareBase.ITHardwareBase.GlobalHardware.DeviceAlias);
                            free.Write("	");
                            free.Write(dtReallyNow.ToString("yyyyMMddHHmmss"));
                            free.Write("	");
                            free.Write(ITHardwareBase.ITHardwareBase.GlobalHardware.GPS.UserField);
                            free.WriteLine();
                        }
                    }
                    finally
                    {
                        System.Threading.Monitor.Exit(GPSFileName);
                    }
                    
                    // Set only after a successful append. If the write throws, the time rules will
                    // ask for a save again on the next fix.
                    _LastSaveTime = DateTime.Now;
                }
            }
            catch
            {
            }
        }
        #endregion

    }
}
