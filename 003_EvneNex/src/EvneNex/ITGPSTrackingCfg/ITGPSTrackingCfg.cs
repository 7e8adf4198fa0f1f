/*
 * Holds GPS tracking settings as named properties, each registered in a save/load list so Save
 * writes them inside one GPSTrackingCfg object and Load matches incoming element names back to
 * them. Each property has a design value, which the copy constructor duplicates, and a running
 * value, which Activate fills from the design value. The expected order is construct, Load into
 * the design values, then Activate before running values are read.
 */
using System;
using System.ComponentModel;
using EvneNex.Archiver;

namespace EvneNex.ITGPSTrackingCfg
{
    public class ITGPSTrackingCfg
    {
        #region // SAVE / LOAD PROPERTIES

        /// <summary>
        /// Save opens this object name; Load does not read or check it and starts from wherever the
        /// archive is already positioned.
        /// </summary>
        public const string sGPSTrackingNode = "GPSTrackingCfg";

        public enum GPSCollectionMode
        {
            GPSNone = 0, 
            GPSKeepOpen = 1,
            GPSLiveData = 2
        }

        /// <summary>
        /// The Description texts are display labels; stored values are the numbers 0 to 4.
        /// </summary>
        public enum GPSFilteringMode
        {
            [Description("More Precise")]
            FilterMorePrecise = 0,
            [Description("Average")]
            FilterAverage = 1,
            [Description("Less Data")]
            FilterLessData = 2,
            [Description("Once per Send")]
            OncePerSend = 3,
            [Description("Once per Stop")]
            OncePerStop = 4,
        }

        /// <summary>
        /// The first argument is the property name and the second its default; Save writes each
        /// property under PropertyName, and Load finds it again through GetPropertyByName.
        /// </summary>
        public ITPropertyType<GPSCollectionMode> CollectionMode = new ITPropertyType<GPSCollectionMode>(
            "CollectionMode", GPSCollectionMode.GPSNone);
        public ITPropertyType<int> SendInterval = new ITPropertyType<int>(
            "SendInterval", 0);
        public ITPropertyType<GPSFilteringMode> FilteringMode = new ITPropertyType<GPSFilteringMode>(
            "FilteringMode", GPSFilteringMode.FilterAverage);
        public ITPropertyType<bool> ProgramSpecificDataFile = new ITPropertyType<bool>(
            "ProgramSpecificDataFile", false);
        public ITPropertyType<bool> CollectUTC = new ITPropertyType<bool>(
            "CollectUTC", false);
        public ITPropertyType<string> ConnectionString = new ITPropertyType<string>(
            "ConnectionString", "");
        public ITPropertyType<string> DatabaseTable = new ITPropertyType<string>(
            "DatabaseTable", "");
        public ITPropertyType<string> MapLatitude = new ITPropertyType<string>(
            "MapLatitude", "");
        public ITPropertyType<string> MapLongitude = new ITPropertyType<string>(
            "MapLongitude", "");
        public ITPropertyType<string> MapSpeed = new ITPropertyType<string>(
            "MapSpeed", "");
        public ITPropertyType<string> MapHeading = new ITPropertyType<string>(
            "MapHeading", "");
        public ITPropertyType<string> MapAltitude = new ITPropertyType<string>(
            "MapAltitude", "");
        public ITPropertyType<string> MapNumSatellites = new ITPropertyType<string>( 
            "MapNumSatellites", "");
        public ITPropertyType<string> MapAlias = new ITPropertyType<string>(
            "MapAlias", "");
        public ITPropertyType<string> MapTimestamp = new ITPropertyType<string>(
            "MapTimestamp", "");
        public ITPropertyType<string> MapUserField = new ITPropertyType<string>(
            "MapUserField", "");

        /// <summary>
        /// Only properties added to this list are saved or loaded, so a new setting field must also
        /// be added in the parameterless constructor.
        /// </summary>
        protected ITPropertySaveLoadList listSaveLoadProperties = new ITPropertySaveLoadList();
        /// <summary>
        /// Registration order is the order Save writes properties in.
        /// </summary>
        public ITGPSTrackingCfg()
        {
            listSaveLoadProperties.Add(CollectionMode);
            listSaveLoadProperties.Add(SendInterval);
            listSaveLoadProperties.Add(FilteringMode);
            listSaveLoadProperties.Add(ProgramSpecificDataFile);
            listSaveLoadProperties.Add(CollectUTC);
            listSaveLoadProperties.Add(ConnectionString);
            listSaveLoadProperties.Add(DatabaseTable);
            listSaveLoadProperties.Add(MapLatitude);
            listSaveLoadProperties.Add(MapLongitude);
            listSaveLoadProperties.Add(MapSpeed);
            listSaveLoadProperties.Add(MapHeading);
            listSaveLoadProperties.Add(MapAltitude);
            listSaveLoadProperties.Add(MapNumSatellites);
            listSaveLoadProperties.Add(MapAlias);
            listSaveLoadProperties.Add(MapTimestamp);
            listSaveLoadProperties.Add(MapUserField);
        }
        /// <summary>
        /// Only DesignValue is carried over; running values are left for Activate to set.
        /// </summary>
        public ITGPSTrackingCfg(ITGPSTrackingCfg old)
        {
            CollectionMode.DesignValue = old.CollectionMode.DesignValue;
            SendInterval.DesignValue = old.SendInterval.DesignValue;
            FilteringMode.DesignValue = old.FilteringMode.DesignValue;
            ProgramSpecificDataFile.DesignValue = old.ProgramSpecificDataFile.DesignValue;
            CollectUTC.DesignValue = old.CollectUTC.DesignValue;

            ConnectionString.DesignValue = old.ConnectionString.DesignValue;
            DatabaseTable.DesignValue = old.DatabaseTable.DesignValue;
            MapLatitude.DesignValue = old.MapLatitude.DesignValue;
            MapLongitude.DesignValue = old.MapLongitude.DesignValue;
            MapSpeed.DesignValue = old.MapSpeed.DesignValue;
            MapHeading.DesignValue = old.MapHeading.DesignValue;
            MapAltitude.DesignValue = old.MapAltitude.DesignValue;
            MapNumSatellites.DesignValue = old.MapNumSatellites.DesignValue;
            MapAlias.DesignValue = old.MapAlias.DesignValue;
            MapTimestamp.DesignValue = old.MapTimestamp.DesignValue;
            MapUserField.DesignValue = old.MapUserField.DesignValue;
        }
        internal void Save(ArchiverSave save)
        {
            // Written in the form Load reads: one GPSTrackingCfg object holding every listed property.
            save.StartObject(sGPSTrackingNode);
            // Each property writes itself, keyed by its own name, so the loop needs no knowledge
            // of property types.
            foreach (ITProperty prop in listSaveLoadProperties)
            {
                prop.SaveProperty(save, prop.PropertyName);
            }
            save.EndObject();
        }
        /// <summary>
        /// Returns true only when the element loop ends normally; on an exception it logs and
        /// returns false, and properties loaded before the failure keep their new values.
        /// </summary>
        internal bool Load(ArchiverLoad load)
        {
            bool success = false;
            string sElement = "";

            try
            {
                do
                {
                    // Reading stops when this returns an empty string. For example, the elements
                    // SendInterval, Foo and then an empty string load SendInterval, skip Foo and
                    // end the loop.
                    sElement = load.GetNextElement(true);
                    if (sElement.Length > 0)
                    {
                        // A null result means the element name matches no registered property, and
                        // that element is skipped.
                        ITProperty prop = listSaveLoadProperties.GetPropertyByName(sElement);
                        if (prop != null)
                        {
                            prop.LoadProperty(load);
                        }
                    }
                } while (sElement != "");
                success = true;
            }
            catch (Exception ex)
            {
                // The exception is logged rather than rethrown, so callers see only the false
                // result.
                NorsaTec.ErrorLogging.LogException(ex);
            }

            return success;
        }
        // Set the Running values
        public void Activate()
        {
            // Only the collection mode, send interval, filtering mode and the two flag properties
            // get running values here; the connection, table and Map* strings are not touched.
            CollectionMode.RunningValue = CollectionMode.DesignValue;
            SendInterval.RunningValue = SendInterval.DesignValue;
            FilteringMode.RunningValue = FilteringMode.DesignValue;
            ProgramSpecificDataFile.RunningValue = ProgramSpecificDataFile.DesignValue;
            CollectUTC.RunningValue = CollectUTC.DesignValue;
        }
        #endregion // SAVE / LOAD PROPERTIES
    }
}
