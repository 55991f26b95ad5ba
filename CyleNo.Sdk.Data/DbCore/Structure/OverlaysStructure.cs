using System;

namespace CyleNo.Sdk.Data.DbCore.Structure
{
    /// <summary>
    /// Overlay folder within the structure layer; key and display name are looked up by this class
    /// type.
    /// </summary>
    [DbType("13C65DBE-C2DF-4F27-A3C4-CF1228BD6C00", DbObjectType.Structure, IfcData.DbLayer.StructureElementModel)]
    public class OverlaysStructure : Structure
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(OverlaysStructure));
        public override Guid Elementtyp => DbObjectList.GetKey(typeof(OverlaysStructure));
    }
}
