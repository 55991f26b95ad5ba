/*
 * Defines the RoomTemplate structure type, a Structure subclass whose name and type key come from
 * DbObjectList by its own type.
 */
using System;

namespace CyleNo.Sdk.Data.DbCore.Structure
{
    [DbType("2243BEF1-1CE8-47E7-BC03-BBE297EEAFD3", DbObjectType.Structure, IfcData.DbLayer.StructureElementModel)]
    public class RoomTemplate : Structure
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(RoomTemplate));
        public override Guid Elementtyp => DbObjectList.GetKey(typeof(RoomTemplate));
    }
}
