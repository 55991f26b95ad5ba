/*
 * Clash element type that looks up its name and key in the type registry for BuildInPartCollision
 * instead of using the values stored by ElementCollision.
 */
using System;
using CyleNo.Sdk.IfcData;

namespace CyleNo.Sdk.Data.DbCore.Collision
{
    /// <summary>
    /// Carries the same key as ElementCollision.
    /// </summary>
    [DbType("D30EA400-FC9A-4FD2-B16A-12C2BFAED640", DbObjectType.Element, DbLayer.CollisionModel)]

    public class BuildInPartCollision : ElementCollision
    {
        /// <summary>
        /// This ignores the base name field, so SetObjectName does not change what it returns.
        /// </summary>
        public override string ObjectName => DbObjectList.Objectname(typeof(BuildInPartCollision));

        public override Guid Elementtyp => DbObjectList.GetKey(typeof(BuildInPartCollision));
    }
}
