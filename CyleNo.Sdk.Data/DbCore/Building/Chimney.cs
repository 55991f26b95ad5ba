/*
 * Registers a chimney as a building-model element kind; name and type key are looked up by this
 * class.
 */
using System;
using CyleNo.Sdk.IfcData;

namespace CyleNo.Sdk.Data.DbCore.Building
{
    [DbType("E504F24C-E643-452B-B901-6A18883DC7E9", DbObjectType.Element, DbLayer.BuildingModel)]
    public class Chimney : BuildingElement
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(Chimney));

        public override Guid Elementtyp => DbObjectList.GetKey(typeof(Chimney));
    }
}
