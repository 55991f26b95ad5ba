/*
 * Defines the TopologyStructure structure type, a Structure subclass whose object name and type
 * key come from DbObjectList by its own type.
 */
using System;

namespace CyleNo.Sdk.Data.DbCore.Structure
{
    [DbType("57414338-CB29-4893-8275-C1EBCB3BC21B", DbObjectType.Structure, IfcData.DbLayer.StructureElementModel)]
    public class TopologyStructure : Structure
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(TopologyStructure));
        public override Guid Elementtyp => DbObjectList.GetKey(typeof(TopologyStructure));
    }
}
