/*
 * Converts between decimal degrees and a sign plus whole degrees, whole minutes and fractional
 * seconds, and formats the parts as text. The sign is kept only in IsPositive while the other
 * fields hold magnitudes, so ToString shows no sign.
 */
using System;

namespace RENMETEC
{
    // Class representing a measurement in degrees, minutes and seconds.
    public class DegreesMinutesSeconds
    {
        private bool isPositive;
        private uint degrees;
        private uint minutes;
        private double seconds;

        public bool IsPositive
        {
            get { return isPositive; }
        }

        public uint Degrees
        {
            get { return degrees; }
        }

        public uint Minutes
        {
            get { return minutes; }
        }

        public double Seconds
        {
            get { return seconds; }
        }

        /// <summary>
        /// Splits the absolute value: 12.5125 gives 12 degrees, then 0.5125*60 = 30.75 gives 30
        /// minutes, and 0.75*60 = 45 seconds, up to floating-point rounding. Zero counts as not
        /// positive.
        /// </summary>
        public DegreesMinutesSeconds(double decimalDegrees)
        {
            this.isPositive = (decimalDegrees > 0);
            this.degrees = (uint)Math.Abs(decimalDegrees);
            double minutesNotTruncated = (Math.Abs(decimalDegrees) - Math.Abs(degrees)) * 60;
            this.minutes = (uint)minutesNotTruncated;
            this.seconds = (minutesNotTruncated - minutes) * 60;
        }

        public DegreesMinutesSeconds(bool isPositive, uint degrees, uint minutes, double seconds)
        {
            this.isPositive = isPositive;
            this.degrees = degrees;
            this.minutes = minutes;
            this.seconds = seconds;
        }

        /// <summary>
        /// Reverses the split and applies the sign: 12, 30, 45 with isPositive false gives -(12 +
        /// 0.5 + 0.0125) = -12.5125.
        /// </summary>
        public double ToDecimalDegrees()
        {
            double result = this.degrees + (this.minutes / 60.0) + (seconds / 3600.0);
            result = this.isPositive ? result : result * -1;
            return result;
        }

        public override string ToString()
        {
            return this.degrees + "d " + this.minutes + "' " + this.seconds + "\"";
        }
    }
}
