using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CyleNo.Sdk.IfcData.EXPRESS.IfcTypes;
using Dormebex.Talrinix.Logistics.DbCore;

namespace CyleNo.Sdk.IfcData
{
    /// <summary>
    /// One IFC entity known to the object registry: its type id, the id of the entity it stands
    /// for (Guid.Empty if none), its name and its layer.
    /// </summary>
    public class IfcStaticObject
    {
        public Guid IfcId { get; set; }
        public Guid RepresentIfcId { get; set; }
        public string IfcName { get; set; }
        public DbLayer IfcLayerType { get; set; }
    }

    /// <summary>
    /// Static IFC reference data shared by the data layer.
    /// </summary>
    public static class IfcStaticData
    {
        public static readonly Dictionary<string, string> generalBcfErrorStrings = new Dictionary<string, string>
        {
            { "err_BCF_000", "BCF error" }
        };

        /// <summary>
        /// The IFC object types of DormerioIfcObjectType that have an element type id in
        /// ElementTypes (matched by the name without "Ifc"; the first field in declaration order
        /// wins), each on the layer FindLayerNameForIfcObject gives it. An entity whose name has an
        /// alternative stands for that alternative's entity.
        /// </summary>
        public static List<IfcStaticObject> GetAllIfcObjects()
        {
            var ids = new Dictionary<string, Guid>();
            CollectElementTypes(typeof(ElementTypes), ids);

            var objects = new List<IfcStaticObject>();
            foreach (var name in Enum.GetNames(typeof(DormerioIfcObjectType)).Where(n => n.StartsWith("Ifc")))
            {
                if (!ids.TryGetValue(name.Substring(3), out var id)) continue;
                objects.Add(new IfcStaticObject { IfcId = id, IfcName = name, IfcLayerType = IfcGeneralData.HelperFunctions.FindLayerNameForIfcObject(name) });
            }
            foreach (var item in objects)
            {
                var alternative = IfcGeneralData.HelperFunctions.FindAlterantiveIfcName(item.IfcName);
                item.RepresentIfcId = objects.FirstOrDefault(o => o.IfcName == alternative && o != item)?.IfcId ?? Guid.Empty;
            }
            return objects;
        }

        private static void CollectElementTypes(Type type, Dictionary<string, Guid> ids)
        {
            foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.Static).Where(f => f.FieldType == typeof(Guid)))
            {
                if (!ids.ContainsKey(field.Name)) ids.Add(field.Name, (Guid)field.GetValue(null));
            }
            foreach (var nested in type.GetNestedTypes())
                CollectElementTypes(nested, ids);
        }
    }
}
