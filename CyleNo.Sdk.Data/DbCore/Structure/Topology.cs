/*
 * Defines Topology, a project-level DtObject that stores its number, division id, thumbnail and
 * Dormerio identifiers as entries in its "Element", "Geometry" and "Dormerio" property groups.
 * Layout and Site build on it.
 */
using System;

using Newtonsoft.Json;


namespace CyleNo.Sdk.Data.DbCore.Structure
{
    /// <summary>
    /// Topologie - Element in der Plan-Struktur (Projektstruktur)
    /// </summary>
    [DbType("699C3FEB-D9FA-4C3A-A91A-E1615A843D76", DbObjectType.Project, IfcData.DbLayer.Unknown)]
    public class Topology : DtObject
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(Topology));
        
        public override Guid Elementtyp => DbObjectList.GetKey(typeof(Topology));
        
        [JsonIgnore]
        public int Number
        {
            // Number is a non-nullable int read through GetRealIntProperty, unlike the nullable
            // int? accessors used elsewhere.
            get => GetRealIntProperty("Element", "Nr");
            set => AddProperty("Element", "Nr", value);
        }

        [JsonIgnore]
        public Guid? DivisionId
        {
            // DivisionId, Thumbnail and Dormerio_GUID pass their values straight through, so
            // assigning null is stored like any other value.
            get => GetGuidProperty("Element", "DivisionId");
            set => AddProperty("Element", "DivisionId", value);
        }

        [JsonIgnore]
        public int? TbNr
        {
            // TbNr is stored as Dormerio_ID in the Dormerio group.
            get => GetIntProperty("Dormerio", "Dormerio_ID");
            set => AddProperty("Dormerio", "Dormerio_ID", value);
        }

        [JsonIgnore]
        public string Thumbnail
        {
            get => GetStringProperty("Geometry", "Thumbnail");
            // The thumbnail is kept as a string in the "Geometry" group.
            set => AddProperty("Geometry", "Thumbnail", value);
        }

        [JsonIgnore]
        public Guid? Dormerio_GUID
        {
            // Dormerio_GUID shares the "Dormerio" group with the number that TbNr stores.
            get => GetGuidProperty("Dormerio", "Dormerio_GUID");
            set => AddProperty("Dormerio", "Dormerio_GUID", value);
        }
    }
}
