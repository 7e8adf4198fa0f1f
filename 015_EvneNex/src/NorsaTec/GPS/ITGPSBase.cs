/*
 * Default GPS device interface that reports no fix and no position; the collect thread reads
 * positions through it and the filter writes them to the track file.
 */
using System;
using EvneNex;

namespace NorsaTec.GPS
{
    internal class ITGPSBase
    {
        /// <summary>
        /// The numeric values follow the fix dimension, so no member has the value 1.
        /// </summary>
        public enum FixType { NoFix = 0, Fix2D = 2, Fix3D = 3 };

        internal class GPSLocation
        {
            public double Latitude = 0;
            public double Longitude = 0;
            public double Speed = 0;
            public double Heading = 0;
            public double Altitude = 0;
            public int NumSatellites = 0;
            public FixType FixType = FixType.NoFix;
            public DateTime FixDT = DateTime.Now;
        }

        public string UserField = "";

        public virtual bool IsOpen { get { return false; } }

        public virtual ITGPSBase.FixType CurrentFixType { get { return ITGPSBase.FixType.NoFix; } }

        public virtual bool Open() { return false; }

        public virtual bool Close() { return false; }

        /// <summary>
        /// The default always returns false with a fresh zero location, so the collect thread never
        /// filters anything through it.
        /// </summary>
        public virtual bool GetLastLocation(out ITGPSBase.GPSLocation gpsLocation) { gpsLocation = new GPSLocation();  return false; }

        public virtual void DataCollectionStart(ITProgramCore Program) { }

        public virtual void DataCollectionStop() { }
    }
}
