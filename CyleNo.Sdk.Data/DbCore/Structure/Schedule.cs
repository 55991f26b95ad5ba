/*
 * Defines the Schedule structure type, a Structure subclass whose name and type key come from
 * DbObjectList by its own type.
 */
using System;

namespace CyleNo.Sdk.Data.DbCore.Structure
{
    [DbType("440D3AFF-86C5-4DE1-A844-B3466F98C9DE", DbObjectType.Structure, IfcData.DbLayer.StructureElementModel)]
    public class Schedule : Structure
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(Schedule));
        public override Guid Elementtyp => DbObjectList.GetKey(typeof(Schedule));
    }
}
