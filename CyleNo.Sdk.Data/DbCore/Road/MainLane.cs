/*
 * Registers a Terrain.Terrain subtype on the terrain-model layer. Its name and type key are
 * resolved from typeof(MainLane) rather than from any base lookup.
 */
using System;
using CyleNo.Sdk.IfcData;

namespace CyleNo.Sdk.Data.DbCore.Road
{
    /// <summary>
    /// *ObjectCategory* *Attributes* <Object>
    /// </summary>
    [DbType("312F0689-FE33-4EAF-A293-AEEFFEDCB5C5", DbObjectType.Element, DbLayer.TerrainModel)]
    public class MainLane : Terrain.Terrain
    {
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(MainLane)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(MainLane)); } }

    }
}
