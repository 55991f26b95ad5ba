/*
 * Registers a reinforcement collision kind under ElementCollision; its fixed name and type lookups
 * replace the base's settable values.
 */
using System;
using CyleNo.Sdk.IfcData;

namespace CyleNo.Sdk.Data.DbCore.Collision
{

    [DbType("4D1CE94B-6C1B-4872-A648-31FA2D02A0B6", DbObjectType.Element, DbLayer.CollisionModel)]

    public class ReinforcmentCollision : ElementCollision
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(ReinforcmentCollision));

        public override Guid Elementtyp => DbObjectList.GetKey(typeof(ReinforcmentCollision));
    }
}
