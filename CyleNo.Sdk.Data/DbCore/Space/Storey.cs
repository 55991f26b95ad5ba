/*
 * Defines the Storey room-model element, which takes its object name and type key from
 * DbObjectList by its own type.
 */
using System;


namespace CyleNo.Sdk.Data.DbCore.Space
{
    [DbType("8A20ADEF-B06D-47EC-9D1D-F3BED748C72B", DbObjectType.Element, IfcData.DbLayer.RoomModel)]
    public class Storey : RoomModel
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(Storey));
        public override Guid Elementtyp => DbObjectList.GetKey(typeof(Storey));
    }
}
