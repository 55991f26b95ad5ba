/*
 * Road element registered on the terrain-model layer as a Terrain.Terrain subclass. Both of its
 * overrides look up its identity by typeof(SecondaryLane3).
 */
using System;
using CyleNo.Sdk.IfcData;

namespace CyleNo.Sdk.Data.DbCore.Road
{
    /// <summary>
    /// *ObjectCategory* *Attributes* <Object>
    /// </summary>
    [DbType("25FE54AC-4439-4040-839D-E42391C28A0C", DbObjectType.Element, DbLayer.TerrainModel)]
    public class SecondaryLane3 : Terrain.Terrain
    {
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(SecondaryLane3)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(SecondaryLane3)); } }

    }
}
