/*
 * Defines the StatischePosition structure type, a Structure subclass whose object name and type
 * key come from DbObjectList by its own type.
 */
using System;

namespace CyleNo.Sdk.Data.DbCore.Structure
{
    [DbType("31ED784C-82FE-438C-AF38-ED146DEAA210", DbObjectType.Structure, IfcData.DbLayer.StructureElementModel)]
    public class StatischePosition : Structure
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(StatischePosition));
        public override Guid Elementtyp => DbObjectList.GetKey(typeof(StatischePosition));
    }
}
