/*
 * Declares a Terrain.Terrain subtype on the terrain-model layer whose only members are the name
 * and type-key overrides, keyed on SecondaryLane2 itself.
 */
using System;
using CyleNo.Sdk.IfcData;

namespace CyleNo.Sdk.Data.DbCore.Road
{
    /// <summary>
    /// *ObjectCategory* *Attributes* <Object>
    /// </summary>
    [DbType("FDEC3463-289B-4980-8E90-32B90E94A9DF", DbObjectType.Element, DbLayer.TerrainModel)]
    public class SecondaryLane2 : Terrain.Terrain
    {
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(SecondaryLane2)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(SecondaryLane2)); } }

    }
}
