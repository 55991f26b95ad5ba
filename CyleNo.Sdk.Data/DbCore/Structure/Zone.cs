/*
 * Topology subtype registered as a project-type object but on the room layer, unlike Site and
 * TopologyItem, which have no layer.
 */
using System;

using Newtonsoft.Json;


namespace CyleNo.Sdk.Data.DbCore.Structure
{
    /// <summary>
    /// Zone - Topol>DbObjectType
    /// </summary>
    [DbType("29D5FA73-256B-432C-A1D2-CF9AD9A40521", DbObjectType.Project, IfcData.DbLayer.RoomModel)]
    public class Zone : Topology
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(Zone));
        /// <summary>
        /// Its own key keeps zones apart from the other Topology kinds.
        /// </summary>
        public override Guid Elementtyp => DbObjectList.GetKey(typeof(Zone));
    }
}
