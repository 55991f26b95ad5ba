/*
 * Registers a ReinforcementElement subtype on the concrete-construction-design layer. Without
 * these overrides, the name and type key would come from ReinforcementElement's lookups, which
 * hard-code that base type.
 */
using System;

namespace CyleNo.Sdk.Data.DbCore.Reinforcement
{
    /// <summary>
    /// *ObjectCategory* *Attributes* <Object>
    /// </summary>
    [DbType("B0BE994A-DA31-49E0-9217-BC5C08C6BCDD", DbObjectType.Element, IfcData.DbLayer.ConcreteConstructionDesignModel)]
    public class LatticeGirder : ReinforcementElement
    {
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(LatticeGirder)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(LatticeGirder)); } }

    }
}
