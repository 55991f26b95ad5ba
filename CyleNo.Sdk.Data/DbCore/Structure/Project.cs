/*
 * Defines Project, a DtObject whose description, creation and modification times and geographic
 * coordinates are mapped onto entries of its generic property store. Description sits in the
 * "General" group and the two timestamps in "ObjectLog", while latitude and longitude use single
 * dotted keys instead of a group and key pair.
 */
using System;
using Newtonsoft.Json;


namespace CyleNo.Sdk.Data.DbCore.Structure
{
    /// <summary>
    /// Projekt - Element>DbTypes 
    /// </summary>
    [DbType("8D27AE6D-3C9A-4201-8A4D-BF0225861788", DbObjectType.Project, IfcData.DbLayer.Unknown)]
    public class Project : DtObject
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(Project));
        public override Guid Elementtyp => DbObjectList.GetKey(typeof(Project));

        [JsonIgnore]
        public string shortDescr
        {
            get => GetStringProperty("General", "Description");
            set => AddProperty("General", "Description", value);
        }
        [JsonIgnore]
        public DateTime? Created
        {
            get => GetDateTimeProperty("ObjectLog", "Created");
            set => AddProperty("ObjectLog", "Created", value);
        }
        [JsonIgnore]
        public DateTime? Changed
        {
            // Changed reads and writes the "Modified" entry, not one named "Changed".
            get => GetDateTimeProperty("ObjectLog", "Modified");
            set => AddProperty("ObjectLog", "Modified", value);
        }

        [JsonIgnore]
        public double? Latitude
        {
            // Latitude and Longitude use the one-argument accessors with a combined "Geography.*"
            // key, unlike the group-and-key pairs above.
            get => GetDoubleProperty("Geography.Latitude");
            set => AddProperty("Geography.Latitude", value);
        }

        [JsonIgnore]
        public double? Longitude
        {
            get => GetDoubleProperty("Geography.Longitude");
            set => AddProperty("Geography.Longitude", value);
        }
    }
}
