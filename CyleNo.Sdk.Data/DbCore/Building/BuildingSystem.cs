/*
 * Registers a building system as a building-model element kind, with name and type key looked up
 * by this class.
 */
using System;
using CyleNo.Sdk.IfcData;

namespace CyleNo.Sdk.Data.DbCore.Building
{
    [DbType("FC943EAB-7DE6-498F-BF60-2F0CD964C1CE", DbObjectType.Element, DbLayer.BuildingModel)]
    public class BuildingSystem : BuildingElement
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(BuildingSystem));

        public override Guid Elementtyp => DbObjectList.GetKey(typeof(BuildingSystem));
    }
}
