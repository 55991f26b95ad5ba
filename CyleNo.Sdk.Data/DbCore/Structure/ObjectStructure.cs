using System;

namespace CyleNo.Sdk.Data.DbCore.Structure
{
    /// <summary>
    /// Object folder within the structure layer; key and display name come from this class's
    /// registration.
    /// </summary>
    [DbType("26E15077-95B3-4C05-BDE4-1856E362931C", DbObjectType.Structure, IfcData.DbLayer.StructureElementModel)]
    public class ObjectStructure : Structure
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(ObjectStructure));
        public override Guid Elementtyp => DbObjectList.GetKey(typeof(ObjectStructure));
    }
}
