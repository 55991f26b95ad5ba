/*
 * Registers a building-model versus MEP collision kind under ElementCollision; its fixed name and
 * type lookups replace the base's settable values.
 */
using System;
using CyleNo.Sdk.IfcData;

namespace CyleNo.Sdk.Data.DbCore.Collision
{

    [DbType("EEE85CFB-A4D4-4722-8C2E-80749EF48092", DbObjectType.Element, DbLayer.CollisionModel)]
    public class BuildingModelMepGeneralCollision : ElementCollision
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(BuildingModelMepGeneralCollision));

        public override Guid Elementtyp => DbObjectList.GetKey(typeof(BuildingModelMepGeneralCollision));
    }
}
