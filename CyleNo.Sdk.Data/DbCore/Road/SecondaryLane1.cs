/*
 * Terrain-model-layer element type derived from Terrain.Terrain. It overrides only the two
 * identity lookups, each passing typeof(SecondaryLane1) to DbObjectList.
 */
using System;
using CyleNo.Sdk.IfcData;

namespace CyleNo.Sdk.Data.DbCore.Road
{
    /// <summary>
    /// *ObjectCategory* *Attributes* <Object>
    /// </summary>
    [DbType("68B0034B-87E9-464C-8496-12E789C43542", DbObjectType.Element, DbLayer.TerrainModel)]
    public class SecondaryLane1 : Terrain.Terrain
    {
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(SecondaryLane1)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(SecondaryLane1)); } }

    }
}
