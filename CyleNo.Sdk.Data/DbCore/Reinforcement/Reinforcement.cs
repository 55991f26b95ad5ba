/*
 * Registers a concrete-design-layer element type that derives straight from RootElement, outside
 * the ReinforcementElement hierarchy that BentMesh, Mesh and the other reinforcement types here
 * use.
 */
using System;

namespace CyleNo.Sdk.Data.DbCore.Reinforcement
{
    /// <summary>
    /// *ObjectCategory* *Attributes* <Object>
    /// </summary>
    [DbType("DD5CC7D0-72FE-46AA-BA62-DCD86729BD2F", DbObjectType.Element, IfcData.DbLayer.ConcreteConstructionDesignModel)]
    public class Reinforcement : Building.RootElement
    {
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(Reinforcement)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(Reinforcement)); } }

    }
}
