/*
 * Defines the IsoWorkflowStructure structure type, a Structure subclass whose object name and type
 * key are looked up in DbObjectList by its own type.
 */
using System;

namespace CyleNo.Sdk.Data.DbCore.Structure
{
    [DbType("1FFEE3F5-B42E-4824-A904-6ADAB7D915FC", DbObjectType.Structure, IfcData.DbLayer.StructureElementModel)]
    public class IsoWorkflowStructure : Structure
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(IsoWorkflowStructure));
        public override Guid Elementtyp => DbObjectList.GetKey(typeof(IsoWorkflowStructure));
    }
}
