/*
 * Terrain.Terrain subtype on the terrain-model layer. It adds nothing beyond resolving its object
 * name and type key through DbObjectList by its own class.
 */
using System;
using CyleNo.Sdk.IfcData;

namespace CyleNo.Sdk.Data.DbCore.Road
{
    /// <summary>
    /// *ObjectCategory* *Attributes* <Object>
    /// </summary>
    [DbType("ED314B35-5C22-4492-A5AA-9394BCC6C1D2", DbObjectType.Element, DbLayer.TerrainModel)]
    public class ShoulderEdge : Terrain.Terrain
    {
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(ShoulderEdge)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(ShoulderEdge)); } }

    }
}
