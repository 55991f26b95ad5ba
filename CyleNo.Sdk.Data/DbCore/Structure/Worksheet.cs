/*
 * Defines the Worksheet structure type, a Structure subclass whose name and type key come from
 * DbObjectList by its own type.
 */
using System;

namespace CyleNo.Sdk.Data.DbCore.Structure
{
    [DbType("72E0F079-4C8D-4A17-BC94-763D50A50671", DbObjectType.Structure, IfcData.DbLayer.StructureElementModel)]
    public class Worksheet : Structure
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(Worksheet));
        public override Guid Elementtyp => DbObjectList.GetKey(typeof(Worksheet));
    }
}
