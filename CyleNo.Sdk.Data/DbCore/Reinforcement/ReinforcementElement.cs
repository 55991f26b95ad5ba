/*
 * Base class on the concrete-design layer for BentMesh, Mesh, ReinforcementGroup and other
 * reinforcement types. Each subclass overrides ObjectName and Elementtyp, since these versions
 * always look up typeof(ReinforcementElement).
 */
using System;

namespace CyleNo.Sdk.Data.DbCore.Reinforcement
{
    /// <summary>
    /// *ObjectCategory* *Attributes* <Object>
    /// </summary>
    [DbType("8E2757B2-BD04-4371-AE23-0C2D14A12B77", DbObjectType.Element, IfcData.DbLayer.ConcreteConstructionDesignModel)]
    public class ReinforcementElement : Building.RootElement
    {
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(ReinforcementElement)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(ReinforcementElement)); } }

    }
}
