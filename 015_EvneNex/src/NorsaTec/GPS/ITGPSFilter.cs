/*
 * Decides which GPS positions are worth recording and appends them as tab-separated lines to a
 * track file. FilterGPSData compares each position with the previous one, using a tuning row
 * picked by the filtering mode. It then applies time-based and per-mode overrides, calls
 * SaveGPSLocation when a save is due, and returns the row's acquisition time as the caller's next
 * wait. The state carried between calls is the last position, the last successful save time, the
 * first-call flag, and the once-per-stop timer and flag.
 */
using System;
using System.IO;
using EvneNex;
using EvneNex.ITGPSTrackingCfg;

namespace NorsaTec.GPS
{
    /// <summary>
    /// Summary description for GPSFilter.
    /// </summary>
    /// 
    internal class ITGPSFilter
    {
        /// <summary>
        /// Recording and acquisition times are in milliseconds.
        /// </summary>
        private struct GPSFilterTuningStruct_t
        {
            public int iDataAquisitionTime;
            public double dStationaryDistance;  //degrees
            public double dStationarySpeedThreshold;  //MPH
            public int iStationaryRecordingTime;
            public double dSteadySpeedDifference; //MPH
            public double dSteadyHeadingDifference; //degrees
            public int iSteadyRecordingTime;
        };

        /// <summary>
        /// Rows are indexed by the integer value of the filtering mode, so the row order has to
        /// match that enum.
        /// </summary>
        private static GPSFilterTuningStruct_t[] GPSFilterTuningStruct = new GPSFilterTuningStruct_t[]
      {
            //ACTIVE(STOP&GO)
            new GPSFilterTuningStruct_t{iDataAquisitionTime = 1000, dStationaryDistance = 0.0001,  dStationarySpeedThreshold  = 1,  iStationaryRecordingTime = 300000, dSteadySpeedDifference = 5, dSteadyHeadingDifference = 5, iSteadyRecordingTime = 15000},
            //LOW
            new GPSFilterTuningStruct_t{iDataAquisitionTime = 2000, dStationaryDistance = 0.0005,  dStationarySpeedThreshold  = 1,  iStationaryRecordingTime = 600000, dSteadySpeedDifference = 10, dSteadyHeadingDifference = 10, iSteadyRecordingTime = 30000},
            //MEDIUM
            new GPSFilterTuningStruct_t{iDataAquisitionTime = 15000, dStationaryDistance = 0.001,  dStationarySpeedThreshold  = 1,  iStationaryRecordingTime = 900000, dSteadySpeedDifference = 1000, dSteadyHeadingDifference = 1000, iSteadyRecordingTime = 60000},
            //HIGH
            new GPSFilterTuningStruct_t{iDataAquisitionTime = 15000, dStationaryDistance = 0.001,  dStationarySpeedThreshold  = 1,  iStationaryRecordingTime = 900000, dSteadySpeedDifference = 1000, dSteadyHeadingDifference = 1000, iSteadyRecordingTime = 60000},
            //UNIFORM
            new GPSFilterTuningStruct_t{iDataAquisitionTime = 5000, dStationaryDistance = 0.0005,  dStationarySpeedThreshold  = 1,  iStationaryRecordingTime = 900000, dSteadySpeedDifference = 1000, dSteadyHeadingDifference = 1000, iSteadyRecordingTime = 60000}
      };

        public static string GPSFileName = "~GPSTrack.trk";

        /// <summary>
        /// Starts as all zeros, so the first comparison is against position 0,0 until a real
        /// position replaces it.
        /// </summary>
        private ITGPSBase.GPSLocation _LastLocation = new ITGPSBase.GPSLocation();
        /// <summary>
        /// Updated only after a line is actually written, so skipped or failed saves leave the
        /// stationary and steady timers running.
        /// </summary>
        private DateTime _LastSaveTime = DateTime.Now;
        private bool _FirstLocation = true;
        private DateTime _CollectOnStopTime = DateTime.Now;
        private string _SaveFileName = "";

        /// <summary>
        /// Main Constructor
        /// </summary>
        public ITGPSFilter(ITProgramCore Program)
        {
            if (Program.gpsTrackingCfg.ProgramSpecificDataFile.RunningValue)
            {
                // With a program-specific file, the track name is the program file name with its
                // extension changed to trk.
                _SaveFileName = Program.ConvertPathToITBPath(System.IO.Path.ChangeExtension(Program.sProgramFileName, "trk"), true);
            }
            else
            {
                _SaveFileName = Program.ConvertPathToITBPath(GPSFileName, true);
            }
        }

        /// <summary>
        /// Filters the input data to see if should be collected
        /// </summary>
        public int FilterGPSData(ITGPSTrackingCfg.GPSFilteringMode eFilter, ITGPSBase.GPSLocation gpsLocation, bool bCollectUTC)
        {
            int iInterval = 10000;
            bool bSave = true;
            bool bSteadySpeed = false;
            bool bSteadyHeading = false;

            try
            {
                int iFilterIndex = (int)eFilter;

                // This is also the return value; an out-of-range mode throws here, the exception
                // is swallowed, and the 10000 ms default is returned.
                iInterval = GPSFilterTuningStruct[iFilterIndex].iDataAquisitionTime;

                //see if steady speed
                if (Math.Abs(gpsLocation.Speed - _LastLocation.Speed) < GPSFilterTuningStruct[iFilterIndex].dSteadySpeedDifference) { bSteadySpeed = true; }

                //steady heading
                if (Math.Abs(gpsLocation.Heading - _LastLocation.Heading) < GPSFilterTuningStruct[iFilterIndex].dSteadyHeadingDifference) { bSteadyHeading = true; }

                //see if no moving
                if ((gpsLocation.Speed < GPSFilterTuningStruct[iFilterIndex].dStationarySpeedThreshold) ||
                    ((Math.Abs(gpsLocation.Latitude - _LastLocation.Latitude) < GPSFilterTuningStruct[iFilterIndex].dStationaryDistance) &&
                    (Math.Abs(gpsLocation.Longitude - _LastLocation.Longitude) < GPSFilterTuningStruct[iFilterIndex].dStationaryDistance)))
                {
                    // Being stationary counts as a steady heading, so a stopped unit whose speed
                    // is also steady is skipped.
                    bSteadyHeading = true;
                }

                // Example with the first row: speed 30 after 33 and heading 93 after 90 both
                // differ by 3, which is under 5, so the position is skipped unless an override
                // below applies.
                if (bSteadySpeed && bSteadyHeading)
                {
                    bSave = false;
                }

                if (_FirstLocation)  //always save the first update
                {
                    bSave = true;
                }
                _FirstLocation = false;

                TimeSpan ts = DateTime.Now - _LastSaveTime;
                if (gpsLocation.Speed < GPSFilterTuningStruct[iFilterIndex].dStationarySpeedThreshold)
                {
                    // With the first row, a stopped unit still writes a line once 300000 ms pass
                    // without a save.
                    if (ts.TotalMilliseconds > GPSFilterTuningStruct[iFilterIndex].iStationaryRecordingTime)
                    {
                        bSave = true;
                    }

                    //if we are moving in very small amounts, still write the steady save increment
                    if ((Math.Abs(gpsLocation.Latitude - _LastLocation.Latitude) > GPSFilterTuningStruct[iFilterIndex].dStationaryDistance) || (Math.Abs(gpsLocation.Longitude - _LastLocation.Longitude) > GPSFilterTuningStruct[iFilterIndex].dStationaryDistance))
                    {
                        bSave = true;
                    }
                }
                else
                {
                    // While moving, a line is forced once the row's steady recording time has
                    // elapsed, for example 15000 ms for the first row.
                    if (ts.TotalMilliseconds > GPSFilterTuningStruct[iFilterIndex].iSteadyRecordingTime)
                    {
                        bSave = true;
                    }
                }

                if (eFilter == ITGPSTrackingCfg.GPSFilteringMode.OncePerSend)
                {
                    // This mode never saves here, whatever the checks above decided.
                    bSave = false;
                }
                else if (eFilter == ITGPSTrackingCfg.GPSFilteringMode.OncePerStop)
                {
                    // Discards all earlier decisions, so only the stop logic below can save.
                    bSave = false;

                    TimeSpan tsStop = DateTime.Now - _CollectOnStopTime;
                    if (gpsLocation.Speed < GPSFilterTuningStruct[iFilterIndex].dStationarySpeedThreshold)
                    {
                        // Saves once per stop: the unit must stay under the speed threshold for
                        // more than 45000 ms since it last moved, and the flag blocks further
                        // saves until it moves again.
                        if ((bGotPositionForCollectOnStop == false) && (tsStop.TotalMilliseconds > 45000))  //45 seconds
                        {
                            bSave = true;
                            bGotPositionForCollectOnStop = true;
                        }
                    }
                    else
                    {
                        bGotPositionForCollectOnStop = false;
                        // Any moving sample restarts the stop timer and rearms the flag.
                        _CollectOnStopTime = DateTime.Now;
                    }
                }

                //Write a file
                if (bSave)
                {
                    SaveGPSLocation(gpsLocation, bCollectUTC);
                }

                // Stored for the next call's comparisons even when nothing was saved; GPSLocation
                // is a class, so this keeps a reference to the caller's object.
                _LastLocation = gpsLocation;
            }
            catch { }
            return iInterval;
        }

        /// <summary>
        /// Set after a once-per-stop save and cleared when the unit moves, so each stop yields at
        /// most one line.
        /// </summary>
        private bool bGotPositionForCollectOnStop = false;

        private void SaveGPSLocation(ITGPSBase.GPSLocation gpsLocation, bool bCollectUTC)
        {
            try
            {
                // A position of exactly 0,0 is treated as no fix and is never written.
                if ((gpsLocation.Latitude != 0) || (gpsLocation.Longitude != 0))    //sanity check
                {
                    // The lock object is the static file-name string, so writers in this process
                    // that lock the same string take turns.
                    lock (GPSFileName)  //lock any other process from writing to the file at the same time
                    {
                        using (StreamWriter sw = File.AppendText(_SaveFileName))
                        {
                            // The timestamp is the write time, not the fix time held in FixDT.
                            DateTime dtWriteTime = bCollectUTC ? DateTime.UtcNow : DateTime.Now;

                            // Column order is latitude, longitude, speed, heading, altitude,
                            // satellites, device alias, timestamp and GPS user field; the numbers
                            // use default ToString formatting.
                            sw.Write(gpsLocation.Latitude.ToString());
                            sw.Write("\t");
                            sw.Write(gpsLocation.Longitude.ToString());
                            sw.Write("\t");
                            sw.Write(gpsLocation.Speed.ToString());
                            sw.Write("\t");
                            sw.Write(gpsLocation.Heading.ToString());
                            sw.Write("\t");
                            sw.Write(gpsLocation.Altitude.ToString());
                            sw.Write("\t");
                            sw.Write(gpsLocation.NumSatellites.ToString());
                            sw.Write("\t");
                            sw.Write(ITHardwareBase.ITHardwareBase.GlobalHardware.DeviceAlias);
                            sw.Write("\t");
                            sw.Write(dtWriteTime.ToString("yyyyMMddHHmmss"));
                            sw.Write("\t");
                            sw.Write(ITHardwareBase.ITHardwareBase.GlobalHardware.GPS.UserField);
                            sw.WriteLine();
                        }
                    }
                    // Reached only when the append succeeded, since an exception jumps to the
                    // empty catch.
                    _LastSaveTime = DateTime.Now;
                }            
            }
            catch { }
        }
    }
}
