/*
 * Connection element that groups objects: one relating group GUID plus any number of related
 * GUIDs, all kept in the Connections property group. Related entries use numbered keys, and every
 * set of RelatedObjects rebuilds them from scratch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CyleNo.Sdk.Data.DbCore.Building;
using CyleNo.Sdk.IfcData;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.DbCore.Connection
{
    [DbType("8D3207C8-2144-469A-B830-6611ACCBFF3F", DbObjectType.Element, DbLayer.Connection)]
    public class RelAssignsToGroup : ConnectionElement
    {
        #region Properties
        public override string ObjectName => DbObjectList.Objectname(typeof(RelAssignsToGroup));
        public override Guid Elementtyp => DbObjectList.GetKey(typeof(RelAssignsToGroup));
        [JsonIgnore()]
        public Guid? RelatingGroup { get => GetGuidProperty("Connections", "Connection-RelatingGroup"); set => AddProperty("Connections", "Connection-RelatingGroup", value); }

        [JsonIgnore()]
        public List<Guid> RelatedObjects
        {
            get
            {
                // Null is returned when PropertyTable yields no Connections group; a group with no
                // related entries gives an empty list.
                var ag = PropertyTable("Connections", false);
                if (ag == null) return null;
                List<Guid> list = new List<Guid>(ag.Count);
                foreach (var entry in ag)
                {
                    // Keys match by case-insensitive prefix; values that are not a boxed Guid are
                    // skipped, and the list follows the table's enumeration order.
                    if (!entry.Key.StartsWith("Connection-RelatedElement", StringComparison.OrdinalIgnoreCase)) continue;
                    if (!(entry.Value is Guid guid)) continue;
                    list.Add(guid);

                }
                return list;
            }
            set
            {
                // Only the related entries are removed; the relating group stays.
                var ag = PropertyTable("Connections", false);
                // ToList copies the matching keys first, so the removals do not change the table
                // while its Keys are being enumerated.
                ag?.Keys.Where(k => k.StartsWith("Connection-RelatedElement", StringComparison.OrdinalIgnoreCase)).ToList().ForEach(k => ag.Remove(k));
                // Numbering restarts at 1: assigning three GUIDs writes
                // Connection-RelatedElement.1, .2 and .3, and the older entries are already gone.
                var i = 0;
                foreach (var guid in value)
                {
                    AddProperty("Connections", $"Connection-RelatedElement.{++i}", guid);

                }
            }
        }
        #endregion



    }
}
