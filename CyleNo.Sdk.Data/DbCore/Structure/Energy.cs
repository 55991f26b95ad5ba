/*
 * Defines the Energy structure type, a Structure subclass whose name and type key come from
 * DbObjectList by its own type.
 */
using System;

namespace CyleNo.Sdk.Data.DbCore.Structure
{
    [DbType("3BE5397B-86F8-463D-9BBE-3C6AB343A032", DbObjectType.Structure, IfcData.DbLayer.StructureElementModel)]
    public class Energy : Structure
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(Energy));
        public override Guid Elementtyp => DbObjectList.GetKey(typeof(Energy));
    }
}
