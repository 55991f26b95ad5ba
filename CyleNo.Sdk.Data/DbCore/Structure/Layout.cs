/*
 * Defines Layout, a plan-type Topology that keeps an overlay position, an attachment id and an
 * attachment version as entries of its "Content" property group, plus the DormerioLayout subclass
 * that differs only in name and type key. Each property is marked JsonIgnore, so it is not
 * serialized on its own and lives only in the underlying property store.
 */
using System;
using Newtonsoft.Json;
using CyleNo.Sdk.Data.TenantDto;

namespace CyleNo.Sdk.Data.DbCore.Structure
{
    [DbType("B44F0909-C4D2-426E-B2CB-30C9FE33274C", DbObjectType.Plan, IfcData.DbLayer.Unknown)]
    public class Layout : Topology
    {
        /// <summary>
        /// Keys used as property names inside the "Content" group, turned to strings before each
        /// read or write.
        /// </summary>
        public static readonly Guid WgoIdentifierForDormerioAttachments = new ("c1638802-2b4b-4154-adee-c949fec95508");
        public static readonly Guid CuttingPlaneAttribute = new ("D3DA19BF-7A18-4E99-80A4-FC9C82F74AEA");
        public static readonly Guid LayoutNumber = new("8d2c0cee-10e5-4a4c-b6eb-18a2fc1c3b12");

        public override Guid Elementtyp => DbObjectList.GetKey(typeof(Layout));
        public override string ObjectName => DbObjectList.Objectname(typeof(Layout));
        [JsonIgnore]
        public DtoOverlayPosition OverlayPlane
        {
            get
            {
                // The overlay value can come back either as a DtoOverlayPosition or as raw JSON,
                // so both shapes are handled.
                var property = GetProperty("Content", CuttingPlaneAttribute.ToString());
                
                if (property == null)
                    return null;

                // A JContainer is turned back into JSON text and deserialized into
                // DtoOverlayPosition; any other stored type makes the final cast return null.
                if (property is Newtonsoft.Json.Linq.JContainer jContainer) 
                    return Newtonsoft.Json.JsonConvert.DeserializeObject<DtoOverlayPosition>(jContainer.ToString());
                
                return property as DtoOverlayPosition;
            }
            set
            {
                if (value == null)
                    return;
                // A null value returns early, so assigning null leaves any stored overlay in place
                // rather than clearing it.
                AddProperty("Content", CuttingPlaneAttribute.ToString(), value);
            }
        }
        [JsonIgnore]
        public Guid? AttachmentId
        {
            get => GetGuidProperty("Content", WgoIdentifierForDormerioAttachments.ToString());
            set => AddProperty("Content", WgoIdentifierForDormerioAttachments.ToString(), value);
        }

        [JsonIgnore]
        public int? AttachmentVersion 
        {
            get => GetIntProperty("Content", LayoutNumber.ToString());
            set => AddProperty("Content", LayoutNumber.ToString(), value);
        }

    }

    [DbType("6F285C0F-0995-485B-B9F1-F438B9FAD6CE", DbObjectType.Plan, IfcData.DbLayer.Unknown)]
    public class DormerioLayout : Layout
    {
        public override Guid Elementtyp => DbObjectList.GetKey(typeof(DormerioLayout));
        public override string ObjectName => DbObjectList.Objectname(typeof(DormerioLayout));
    }
}
