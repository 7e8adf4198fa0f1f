using System;

namespace RENMETEC
{
    /// <summary>
    /// Fixed set of 12 ints read by index; there is no setter, so every item keeps its default 0
    /// unless this struct is copied from native memory.
    /// </summary>
    internal struct SatelliteArray
    {
        int item0;

        int item1;

        int item2;

        int item3;

        int item4;

        int item5;

        int item6;

        int item7;

        int item8;

        int item9;

        int item10;

        int item11;

        /// <summary>
        /// Always 12, whatever values are stored.
        /// </summary>
        public int Count
        {
            get
            {
                return 12;
            }
        }

        /// <summary>
        /// Indexes 0 to 11 only; any other index throws ArgumentOutOfRangeException.
        /// </summary>
        public int this[int value]
        {
            get
            {
                switch (value)
                {
                    case 0:
                        return this.item0;
                    case 1:
                        return this.item1;
                    case 2:
                        return this.item2;
                    case 3:
                        return this.item3;
                    case 4:
                        return this.item4;
                    case 5:
                        return this.item5;
                    case 6:
                        return this.item6;
                    case 7:
                        return this.item7;
                    case 8:
                        return this.item8;
                    case 9:
                        return this.item9;
                    case 10:
                        return this.item10;
                    case 11:
                        return this.item11;
                    default:
                        throw new ArgumentOutOfRangeException("value must be 0 - 11");
                }
            }
        }
    }

    /// <summary>
    /// Represents a satellite in view. Id 1 - 32 are GPS satellites. Id 33 - 64 are WAAS satellites.
    /// </summary>
    public class Satellite
    {
        private int id;
        private int elevation;
        private int azimuth;
        private int signalStrength;

        /// <summary>
        /// Initializes a new instance of the <see cref="Satellite"/> class.
        /// </summary>
        public Satellite()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Satellite"/> class.
        /// </summary>
        /// <param name="id">The satellite ID.</param>
        /// <param name="elevation">The satellite elevation.</param>
        /// <param name="azimuth">The satellite azimuth.</param>
        /// <param name="signalStrength">The satellite signal strength.</param>
        public Satellite(int id, int elevation, int azimuth, int signalStrength)
        {
            this.id = id;
            this.elevation = elevation;
            this.azimuth = azimuth;
            this.signalStrength = signalStrength;
        }

        /// <summary>
        /// Gets or sets the satellite ID.
        /// </summary>
        /// <value>The satellite ID.</value>
        public int Id
        {
            get { return this.id; }
            set { this.id = value; }
        }

        /// <summary>
        /// Gets or sets the satellite's elevation.
        /// </summary>
        /// <value>The satellite's elevation.</value>
        public int Elevation
        {
            get { return this.elevation; }
            set { this.elevation = value; }
        }

        /// <summary>
        /// Gets or sets the satellite's azimuth.
        /// </summary>
        /// <value>The satellites azimuth.</value>
        public int Azimuth
        {
            get { return this.azimuth; }
            set { this.azimuth = value; }
        }

        /// <summary>
        /// Gets or sets the satellite signal strength.
        /// </summary>
        /// <value>The satellite signal strength.</value>
        public int SignalStrength
        {
            get { return this.signalStrength; }
            set { this.signalStrength = value; }
        }
    }
}
