/*
 * Reinforcement element type on the concrete-design layer, derived from ReinforcementElement. Its
 * overrides replace the base lookups, which pass typeof(ReinforcementElement), with lookups for
 * BentMesh.
 */
using System;

namespace CyleNo.Sdk.Data.DbCore.Reinforcement
{
    /// <summary>
    /// *ObjectCategory* *Attributes* <Object>
    /// </summary>
    [DbType("A028BC27-A697-4ADD-BABE-42523EAE93C3", DbObjectType.Element, IfcData.DbLayer.ConcreteConstructionDesignModel)]
    public class BentMesh : ReinforcementElement
    {
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(BentMesh)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(BentMesh)); } }

    }
}
