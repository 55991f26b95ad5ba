/*
 * Defines the SpatialZone element of the room-model layer, which reports its name and type key by
 * looking itself up in DbObjectList.
 */
using Newtonsoft.Json;
using System;


namespace CyleNo.Sdk.Data.DbCore.Space
{
    [DbType("7B54B068-7D5C-47E3-8409-6B023B5D94B7", DbObjectType.Element, IfcData.DbLayer.RoomModel)]
    public class SpatialZone : RoomModel
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(SpatialZone));
        public override Guid Elementtyp => DbObjectList.GetKey(typeof(SpatialZone));
    }
}
