/*
 * Registers a building-model collision kind under ElementCollision; its fixed name and type
 * lookups replace the base's settable values.
 */
using System;
using CyleNo.Sdk.IfcData;

namespace CyleNo.Sdk.Data.DbCore.Collision
{
    [DbType("01CE0494-C4D0-41CF-9480-3B22D5609B03", DbObjectType.Element, DbLayer.CollisionModel)]

    public class BuildingModelCollision : ElementCollision
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(BuildingModelCollision));

        public override Guid Elementtyp => DbObjectList.GetKey(typeof(BuildingModelCollision));
    }
}
