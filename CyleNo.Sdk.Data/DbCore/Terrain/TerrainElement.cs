/*
 * Defines the TerrainElement element of the terrain-model layer, a RootElement whose object name
 * and type key are looked up in DbObjectList by its own type.
 */
using System;
using Newtonsoft.Json;

using CyleNo.Sdk.Data.DbCore.Building;


namespace CyleNo.Sdk.Data.DbCore.Terrain
{
    [DbType("BC5F17E5-20D0-4342-8DAC-93A93379666D", DbObjectType.Element, IfcData.DbLayer.TerrainModel)]
    public class TerrainElement : RootElement
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(TerrainElement));
        public override Guid Elementtyp => DbObjectList.GetKey(typeof(TerrainElement));
    }
}
