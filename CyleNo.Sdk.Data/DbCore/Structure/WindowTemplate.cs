/*
 * Defines the WindowTemplate structure type, a Structure subclass whose object name and type key
 * come from DbObjectList by its own type.
 */
using System;

namespace CyleNo.Sdk.Data.DbCore.Structure
{
    [DbType("70FF8076-427B-460A-88D9-5509F5B5154A", DbObjectType.Structure, IfcData.DbLayer.StructureElementModel)]
    public class WindowTemplate : Structure
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(WindowTemplate));
        public override Guid Elementtyp => DbObjectList.GetKey(typeof(WindowTemplate));
    }
}
