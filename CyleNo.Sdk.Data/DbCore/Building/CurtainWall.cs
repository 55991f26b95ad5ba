/*
 * Registers a curtain wall as a building-model element kind, with name and type key looked up by
 * this class.
 */
using System;
using CyleNo.Sdk.IfcData;

namespace CyleNo.Sdk.Data.DbCore.Building
{
    [DbType("7DF53392-C401-4485-A732-545E763FB89D", DbObjectType.Element, DbLayer.BuildingModel)]
    public class CurtainWall : BuildingElement
    {

        public override string ObjectName => DbObjectList.Objectname(typeof(CurtainWall));

        public override Guid Elementtyp => DbObjectList.GetKey(typeof(CurtainWall));
    }
}
