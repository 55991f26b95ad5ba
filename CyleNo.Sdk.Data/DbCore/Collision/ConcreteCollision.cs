/*
 * Registers a concrete collision kind under ElementCollision; its fixed name and type lookups
 * replace the base's settable values.
 */
using System;
using CyleNo.Sdk.IfcData;

namespace CyleNo.Sdk.Data.DbCore.Collision
{
    [DbType("F5D04F52-87BC-4786-AEFF-80B15345CED7", DbObjectType.Element, DbLayer.CollisionModel)]

    public class ConcreteCollision : ElementCollision
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(ConcreteCollision));

        public override Guid Elementtyp => DbObjectList.GetKey(typeof(ConcreteCollision));
    }
}
