/*
 * Registers a general MEP collision kind under ElementCollision; its fixed name and type lookups
 * replace the base's settable values.
 */
using System;
using CyleNo.Sdk.IfcData;

namespace CyleNo.Sdk.Data.DbCore.Collision
{
    [DbType("0991134F-177F-4D45-8694-4D300A58665D", DbObjectType.Element, DbLayer.CollisionModel)]

    public class MepGeneralCollision : ElementCollision
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(MepGeneralCollision));

        public override Guid Elementtyp => DbObjectList.GetKey(typeof(MepGeneralCollision));
    }
}
