/*
 * Defines the Room element of the room-model layer, which reports its name and type key by looking
 * itself up in DbObjectList.
 */
using Newtonsoft.Json;
using System;


namespace CyleNo.Sdk.Data.DbCore.Space
{
    [DbType("885fb391-013b-4baa-b35b-1b50f6b7d31b", DbObjectType.Element, IfcData.DbLayer.RoomModel)]
    public class Room : RoomModel
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(Room));
        public override Guid Elementtyp => DbObjectList.GetKey(typeof(Room));
    }
}
