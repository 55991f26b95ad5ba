/*
 * Road element derived from Terrain.Terrain and registered on the terrain-model layer; it
 * overrides only the object name and type key, both looked up by its own class.
 */
using System;
using CyleNo.Sdk.IfcData;

namespace CyleNo.Sdk.Data.DbCore.Road
{
    /// <summary>
    /// *ObjectCategory* *Attributes* <Object>
    /// </summary>
    [DbType("F45F9E87-612A-4F08-A780-BC5AD887A4D8", DbObjectType.Element, DbLayer.TerrainModel)]
    public class CentralReserve : Terrain.Terrain
    {
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(CentralReserve)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(CentralReserve)); } }

    }
}
