/*
 * Defines StructureElement, a DtObject that keeps variant type, number, date, progress and color
 * in property groups and links to another element through a logical parent id. Its Elementtyp is
 * Guid.Empty rather than a DbObjectList lookup. Number and color are also written to the
 * "Structure" group that the Structure class reads.
 */
using System;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.DbCore.Structure
{
    [DbType("00000000-0000-0000-0000-000000000000", DbObjectType.StructureElement, IfcData.DbLayer.Unknown)]
    public class StructureElement : DtObject
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(StructureElement));
        public override Guid Elementtyp => System.Guid.Empty;
        [JsonIgnore]
        public Guid VariantType
        {
            // A missing VariantType reads as Guid.Empty instead of null.
            get => GetGuidProperty("StructureElement", "VariantType") ?? Guid.Empty;
            set => AddProperty("StructureElement", "VariantType", value);
        }

        [JsonIgnore]
        public override int? Nr
        {
            get => GetIntProperty("StructureElement", "Nr");
            set
            {
                if (value == null) return;
                // Nr is written to both the "StructureElement" and "Structure" groups, but the
                // getter reads only the "StructureElement" copy; null assignments are ignored.
                AddProperty("StructureElement", "Nr", value);
                AddProperty("Structure", "Nr", value);
            }
        }

        [JsonIgnore]
        public int? Color
        {
            // Color uses the same "Structure" group and key as Structure.Color.
            get => GetIntProperty("Structure", "Color");
            set
            {
                if (value != null) AddProperty("Structure", "Color", value);
            }
        }

        [JsonIgnore]
        public DateTime? Date
        {
            get => GetDateTimeProperty("StructureElement", "Date");
            set
            {
                // Date and Progress ignore null assignments, so neither can be cleared this way.
                if (value != null) AddProperty("StructureElement", "Date", value);
            }
        }

        [JsonIgnore]
        public int? Progress
        {
            get => GetIntProperty("StructureElement", "Progress");
            set
            {
                if (value != null) AddProperty("StructureElement", "Progress", value);
            }
        }

        [JsonIgnore]
        public Guid? ConnectedElement
        {
            get => GetGuidProperty("Element", "LogParentID");
            set {
                // Every assignment, including null, also sets the element's PredefinedType to
                // "Element" before storing the parent id.
                AddProperty("Element", "PredefinedType", "Element");
                AddProperty("Element", "LogParentID", value);
            }

        }
    }
}
