/*
 * Registers a concrete built-in-part collision kind under ElementCollision; its fixed name and
 * type lookups replace the base's settable values.
 */
using System;
using CyleNo.Sdk.IfcData;

namespace CyleNo.Sdk.Data.DbCore.Collision
{
    [DbType("F349128E-9416-4BFC-A695-B17365DC7A5E", DbObjectType.Element, DbLayer.CollisionModel)]

    public class ConcreteBuildInPartCollision : ElementCollision
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(ConcreteBuildInPartCollision));

        public override Guid Elementtyp => DbObjectList.GetKey(typeof(ConcreteBuildInPartCollision));
    }
}
