using System;


namespace CyleNo.Sdk.Data.DbCore.Structure
{
    /// <summary>
    /// Overlay kind reusing Layout's stored properties under a separate object type.
    /// </summary>
    [DbType("9D67F4FC-B77F-4385-BC4B-B3FD34815B70", DbObjectType.Overlay, IfcData.DbLayer.Unknown)]
    public class Overlay : Layout
    {
        public override Guid Elementtyp => DbObjectList.GetKey(typeof(Overlay));
        public override string ObjectName => DbObjectList.Objectname(typeof(Overlay));
    }
}
