using System;
using CyleNo.Sdk.IfcData;


namespace CyleNo.Sdk.Data.DbCore.Building
{
    /// <summary>
    /// Placed on no layer (Unknown) although it derives from BuildingElement.
    /// </summary>
    [DbType("F7FB87F9-15E8-48C6-83DD-DBB4785512C0", DbObjectType.Element, DbLayer.Unknown)]
    public class Body : BuildingElement
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(Body));

        public override Guid Elementtyp => DbObjectList.GetKey(typeof(Body));
    }
}
