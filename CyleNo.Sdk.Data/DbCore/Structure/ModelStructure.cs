using System;

namespace CyleNo.Sdk.Data.DbCore.Structure
{
    /// <summary>
    /// Model folder within the structure layer; key and display name come from this class's
    /// registration.
    /// </summary>
    [DbType("A9CF37CB-F2DC-4658-8E2A-C7B7BCD975BF", DbObjectType.Structure, IfcData.DbLayer.StructureElementModel)]
    public class ModelStructure : Structure
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(ModelStructure));
        public override Guid Elementtyp => DbObjectList.GetKey(typeof(ModelStructure));
    }
}
