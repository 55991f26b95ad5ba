/*
 * Registers a door as an element kind on the door and window layer, built on RootElement with name
 * and type key looked up by this class.
 */
using System;
using CyleNo.Sdk.Data.DbCore.Building;
using CyleNo.Sdk.IfcData;

namespace CyleNo.Sdk.Data.DbCore.Finishings
{
    [DbType("30114b52-bc05-47c1-80b5-c7d5485d5846", DbObjectType.Element, DbLayer.DoorWindowModel)]
    public class Door : RootElement
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(Door));

        public override Guid Elementtyp => DbObjectList.GetKey(typeof(Door));

    }
}
