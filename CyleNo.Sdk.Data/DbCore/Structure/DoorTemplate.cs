/*
 * Defines the DoorTemplate structure type, a Structure subclass whose object name and type key
 * come from DbObjectList by its own type.
 */
using System;

namespace CyleNo.Sdk.Data.DbCore.Structure
{
    [DbType("DABD2D5D-F45D-4458-A82B-4364BE9AA053", DbObjectType.Structure, IfcData.DbLayer.StructureElementModel)]
    public class DoorTemplate : Structure
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(DoorTemplate));

        public override Guid Elementtyp => DbObjectList.GetKey(typeof(DoorTemplate));
    }
}
