/*
 * Defines the GroupStructure structure type, a Structure subclass whose object name and type key
 * come from DbObjectList by its own type.
 */
using System;

namespace CyleNo.Sdk.Data.DbCore.Structure
{
    [DbType("D1D758BA-4997-410D-B9DF-E1AB72698005", DbObjectType.Structure, IfcData.DbLayer.StructureElementModel)]
    public class GroupStructure : Structure
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(GroupStructure));
        public override Guid Elementtyp => DbObjectList.GetKey(typeof(GroupStructure));
    }
}
