/*
 * Defines the Apartment structure type, a Structure subclass whose name and type key come from
 * DbObjectList by its own type.
 */
using System;

namespace CyleNo.Sdk.Data.DbCore.Structure
{
    [DbType("5EEC3B2F-4181-409A-A128-B1C8410BF885", DbObjectType.Structure, IfcData.DbLayer.StructureElementModel)]
    public class Apartment : Structure
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(Apartment));
        public override Guid Elementtyp => DbObjectList.GetKey(typeof(Apartment));
    }
}
