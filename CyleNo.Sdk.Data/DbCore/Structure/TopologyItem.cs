/*
 * Topology subtype that inherits Number, DivisionId, TbNr, Thumbnail and Dormerio_GUID and
 * registers its own key and name.
 */
using System;


namespace CyleNo.Sdk.Data.DbCore.Structure
{
    /// <summary>
    /// Planobjekt
    /// </summary>
    [DbType("D72696E0-6F5E-4883-A54D-F36CCB3B5F3B", DbObjectType.Project, IfcData.DbLayer.Unknown)]
    public class TopologyItem : Topology
    {
        /// <summary>
        /// This override keeps items distinct from plain Topology objects.
        /// </summary>
        public override Guid Elementtyp => DbObjectList.GetKey(typeof(TopologyItem));
        public override string ObjectName => DbObjectList.Objectname(typeof(TopologyItem));
    }
}
