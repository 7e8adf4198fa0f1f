/*
 * Stores the last known GPS fix into the collected record. Six pairs of Collect flag and
 * field-name property choose which location items are written. Items builds the list of chosen
 * field names, each with a function that formats its value. Both GetSaveFieldList and SaveResponse
 * go through Items, so the declared fields and the written fields are the same set in the same
 * order. This constructor registers the save list and property dispatch itself.
 */
using System.Collections.Generic;
using EvneNex.Prompts;
using EvneNex.CollectedData;

namespace EvneNex.Elements
{
    /// <summary>
    /// Stores the device's last GPS position with the record: each item chosen with a Collect
    /// property goes to the field "Prompt.Element.&lt;its field name&gt;".
    /// </summary>
    public class ITInputGPS : ITInput
    {
        /// <summary>
        /// Each Collect flag works with the field-name property that follows it. Latitude and
        /// longitude are collected by default and the other four are not. Each field name defaults
        /// to the item's own name.
        /// </summary>
        public ITPropertyType<bool> CollectLatitude;
        public ITPropertyType<string> LatitudeField;
        public ITPropertyType<bool> CollectLongitude;
        public ITPropertyType<string> LongitudeField;
        public ITPropertyType<bool> CollectSpeed;
        public ITPropertyType<string> SpeedField;
        public ITPropertyType<bool> CollectHeading;
        public ITPropertyType<string> HeadingField;
        public ITPropertyType<bool> CollectAltitude;
        public ITPropertyType<string> AltitudeField;
        public ITPropertyType<bool> CollectNumSatellites;
        public ITPropertyType<string> NumSatellitesField;

        internal ITInputGPS(ElementTypes eType, ITPrompt prParent) : base(eType, prParent)
        {
            // The save list is registered before the dispatch table, as in the other input
            // elements that do this in their constructor.
            AddPropertiesToSaveList();
            CreatePropertyDispatch();
        }

        protected override void InitializeMembers()
        {
            base.InitializeMembers();
            CollectLatitude = new ITPropertyType<bool>("CollectLatitude", true, this);
            LatitudeField = new ITPropertyType<string>("LatitudeField", "Latitude", this);
            CollectLongitude = new ITPropertyType<bool>("CollectLongitude", true, this);
            LongitudeField = new ITPropertyType<string>("LongitudeField", "Longitude", this);
            CollectSpeed = new ITPropertyType<bool>("CollectSpeed", false, this);
            SpeedField = new ITPropertyType<string>("SpeedField", "Speed", this);
            CollectHeading = new ITPropertyType<bool>("CollectHeading", false, this);
            HeadingField = new ITPropertyType<string>("HeadingField", "Heading", this);
            CollectAltitude = new ITPropertyType<bool>("CollectAltitude", false, this);
            AltitudeField = new ITPropertyType<string>("AltitudeField", "Altitude", this);
            CollectNumSatellites = new ITPropertyType<bool>("CollectNumSatellites", false, this);
            NumSatellitesField = new ITPropertyType<string>("NumSatellitesField", "NumSatellites", this);
        }

        protected override void CreatePropertyDispatch()
        {
            base.CreatePropertyDispatch();
            // This adds the dispatch entries shared by input elements on top of the base ones.
            AddInputPropertyDispatch();
        }

        protected override void AddPropertiesToSaveList()
        {
            base.AddPropertiesToSaveList();
            AddDeclaredProperties(typeof(ITInputGPS));
        }

        protected override void CopyElementData(ITElement old)
        {
            base.CopyElementData(old);
            if (old is ITInputGPS)
            {
                CopyDeclaredProperties(old, typeof(ITInputGPS));
            }
        }

        /// <summary>
        /// The chosen items as pairs of field name and a function of the position.
        /// </summary>
        private List<KeyValuePair<string, System.Func<NorsaTec.GPS.ITGPSBase.GPSLocation, string>>> Items()
        {
            // The order is fixed: latitude, longitude, speed, heading, altitude, then satellite
            // count.
            var list = new List<KeyValuePair<string, System.Func<NorsaTec.GPS.ITGPSBase.GPSLocation, string>>>();
            // The prefix comes from design-time names. A prompt "P1" with an element "Gps" gives
            // keys such as "P1.Gps.Latitude".
            string strBase = Parent.PromptName.DesignValue + "." + ElementName.DesignValue + ".";
            // Only design values are read here, so which fields exist depends on the design and
            // not on running values.
            if (CollectLatitude.DesignValue) list.Add(new KeyValuePair<string, System.Func<NorsaTec.GPS.ITGPSBase.GPSLocation, string>>(strBase + LatitudeField.DesignValue, pt => pt.Latitude.ToString()));
            if (CollectLongitude.DesignValue) list.Add(new KeyValuePair<string, System.Func<NorsaTec.GPS.ITGPSBase.GPSLocation, string>>(strBase + LongitudeField.DesignValue, pt => pt.Longitude.ToString()));
            if (CollectSpeed.DesignValue) list.Add(new KeyValuePair<string, System.Func<NorsaTec.GPS.ITGPSBase.GPSLocation, string>>(strBase + SpeedField.DesignValue, pt => pt.Speed.ToString()));
            if (CollectHeading.DesignValue) list.Add(new KeyValuePair<string, System.Func<NorsaTec.GPS.ITGPSBase.GPSLocation, string>>(strBase + HeadingField.DesignValue, pt => pt.Heading.ToString()));
            if (CollectAltitude.DesignValue) list.Add(new KeyValuePair<string, System.Func<NorsaTec.GPS.ITGPSBase.GPSLocation, string>>(strBase + AltitudeField.DesignValue, pt => pt.Altitude.ToString()));
            if (CollectNumSatellites.DesignValue) list.Add(new KeyValuePair<string, System.Func<NorsaTec.GPS.ITGPSBase.GPSLocation, string>>(strBase + NumSatellitesField.DesignValue, pt => pt.NumSatellites.ToString()));
            return list;
        }

        /// <summary>
        /// Keys are appended to the caller's list, which is not cleared first; with every Collect
        /// flag off, nothing is added.
        /// </summary>
        public override void GetSaveFieldList(ref List<string> listFields)
        {
            foreach (var item in Items())
            {
                listFields.Add(item.Key);
            }
        }

        /// <summary>
        /// Without a position (no GPS opened) the fields are stored empty.
        /// </summary>
        internal override void SaveResponse(CollectedDataSQLite col, bool bInitializeOnly)
        {
            // pt stays null when there is no GPS hardware object, and also when GetLastLocation
            // leaves it null.
            NorsaTec.GPS.ITGPSBase.GPSLocation pt = null;
            if (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.GPS != null)
            {
                NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.GPS.GetLastLocation(out pt);
            }
            // The location is read even when DoNotStore is set; in that case nothing is written.
            if (!DoNotStore.DesignValue)
            {
                foreach (var item in Items())
                {
                    // Without a fix, each chosen field is still written, with an empty value, so
                    // the record matches the declared field list.
                    col.AddFieldToCollectedDataRecord(item.Key, pt != null ? item.Value(pt) : "");
                }
            }
        }
    }
}
