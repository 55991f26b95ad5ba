/*
 * Defines the TopologyItemFilterResult structure type, a Structure subclass whose object name and
 * type key come from DbObjectList by its own type.
 */
using System;

namespace CyleNo.Sdk.Data.DbCore.Structure
{
    [DbType("AE6D0D55-FB2E-4B46-ABCE-1FA99B8B4927", DbObjectType.Structure, IfcData.DbLayer.StructureElementModel)]
    public class TopologyItemFilterResult : Structure
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(TopologyItemFilterResult));
        public override Guid Elementtyp => DbObjectList.GetKey(typeof(TopologyItemFilterResult));
    }
}
