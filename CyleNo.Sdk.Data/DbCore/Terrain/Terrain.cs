/*
 * Defines the Terrain element of the terrain-model layer, a RootElement whose object name and type
 * key come from DbObjectList by its own type.
 */
using System;
using Newtonsoft.Json;

using CyleNo.Sdk.Data.DbCore.Building;


namespace CyleNo.Sdk.Data.DbCore.Terrain
{
    [DbType("615F5CC1-4E82-4A3A-9AC9-27C70EEF85DC", DbObjectType.Element, IfcData.DbLayer.TerrainModel)]
    public class Terrain : RootElement
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(Terrain));
        public override Guid Elementtyp => DbObjectList.GetKey(typeof(Terrain));
    }
}
