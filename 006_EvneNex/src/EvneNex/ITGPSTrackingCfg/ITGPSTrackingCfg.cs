/*
 * Holds GPS tracking settings as sixteen named properties with defaults. They cover the collection
 * mode, the send interval, the filtering mode, a few flags, connection and table strings, and a
 * group of string mappings named after GPS values. The default constructor registers every setting
 * in a lookup list. Load uses that list to match each archived element name to its property and
 * read it. The copy constructor transfers design values setting by setting.
 */
using System;
using EvneNex.Archiver;
using System.ComponentModel;
using NorsaTec;

namespace EvneNex.ITGPSTrackingCfg
{
    /// <summary>
    /// 
    /// </summary>
    public class ITGPSTrackingCfg
    {
        public const string sGPSTrackingNode = "GPSTrackingCfg";

        /// <summary>
        /// Collection modes; GPSNone is the default for CollectionMode.
        /// </summary>
        public enum GPSCollectionMode
        {
            GPSNone,
            GPSKeepOpen,
            GPSLiveData
        }

        /// <summary>
        /// The Description attributes hold display text for each filtering mode, for example "Once
        /// per Stop" for OncePerStop. FilterAverage is the default for FilteringMode.
        /// </summary>
        public enum GPSFilteringMode
        {
            [Description("More Precise")]
            FilterMorePrecise,
            [Description("Average")]
            FilterAverage,
            [Description("Less Data")]
            FilterLessData,
            [Description("Once per Send")]
            OncePerSend,
            [Description("Once per Stop")]
            OncePerStop,
        }

        /// <summary>
        /// Each setting is created with its property name first, then its default value, with no
        /// parent.
        /// </summary>
        public ITPropertyType<GPSCollectionMode> CollectionMode = new ITPropertyType<GPSCollectionMode>("CollectionMode", GPSCollectionMode.GPSNone, null);
        /// <summary>
        /// SendInterval starts at 0.
        /// </summary>
        public ITPropertyType<int> SendInterval = new ITPropertyType<int>("SendInterval", 0, null);
        public ITPropertyType<GPSFilteringMode> FilteringMode = new ITPropertyType<GPSFilteringMode>("FilteringMode", GPSFilteringMode.FilterAverage, null);
        public ITPropertyType<bool> ProgramSpecificDataFile = new ITPropertyType<bool>("ProgramSpecificDataFile", false, null);
        public ITPropertyType<bool> CollectUTC = new ITPropertyType<bool>("CollectUTC", false, null);
        public ITPropertyType<string> ConnectionString = new ITPropertyType<string>("ConnectionString", "", null);
        public ITPropertyType<string> DatabaseTable = new ITPropertyType<string>("DatabaseTable", "", null);
        public ITPropertyType<string> MapLatitude = new ITPropertyType<string>("MapLatitude", "", null);
        public ITPropertyType<string> MapLongitude = new ITPropertyType<string>("MapLongitude", "", null);
        public ITPropertyType<string> MapSpeed = new ITPropertyType<string>("MapSpeed", "", null);
        public ITPropertyType<string> MapHeading = new ITPropertyType<string>("MapHeading", "", null);
        public ITPropertyType<string> MapAltitude = new ITPropertyType<string>("MapAltitude", "", null);
        public ITPropertyType<string> MapNumSatellites = new ITPropertyType<string>("MapNumSatellites", "", null);
        public ITPropertyType<string> MapAlias = new ITPropertyType<string>("MapAlias", "", null);
        public ITPropertyType<string> MapTimestamp = new ITPropertyType<string>("MapTimestamp", "", null);
        public ITPropertyType<string> MapUserField = new ITPropertyType<string>("MapUserField", "", null);

        /// <summary>
        /// Lookup list filled by the default constructor. Load can only find settings that were
        /// registered here.
        /// </summary>
        protected ITPropertySaveLoadList listSaveLoadProperties = new ITPropertySaveLoadList();

        public ITGPSTrackingCfg()
        {
            // Every one of the sixteen settings is registered. A new setting must be added here
            // too, or Load will never read it.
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
        /// 
        /// </summary>
        /// <param name="old"></param>
        public ITGPSTrackingCfg(ITGPSTrackingCfg old)
        {
            // Copies only each setting's design value into this object's own freshly created
            // property objects. No property object is shared with the source.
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

        /// <summary>
        /// Save the options
        /// </summary>
        internal void Save(ArchiverSave save)
        {
        }

        /// <summary>
        /// Load the options
        /// </summary>
        /// <param name="load"></param>
        /// <returns></returns>
        internal bool Load(ArchiverLoad load)
        {
            bool bSuccess = false;
            string strNextElement = "";
            try
            {
                do
                {
                    // Reads elements until the archive returns an empty name. A name matching a
                    // registered setting loads that setting; any other name is passed over without
                    // reading anything here. Returns false only when an exception was caught and
                    // logged.
                    strNextElement = load.GetNextElement(true);
                    if (strNextElement.Length > 0)
                    {
                        ITProperty propLoadProperty = listSaveLoadProperties.GetPropertyByName(strNextElement);
                        if (propLoadProperty != null)
                        {
                            propLoadProperty.LoadProperty(load);
                        }
                    }
                } while (strNextElement != "");
                bSuccess = true;
            }
            catch (Exception e)
            {
                ErrorLogging.LogException(e);
            }
            return bSuccess;
        }
    }
}
