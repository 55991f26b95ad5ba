/*
 * Registers a ReinforcementElement subtype on the concrete-construction-design layer. Both lookups
 * are overridden with typeof(ReinforcementSet) so that the base class's fixed lookups do not leak
 * through.
 */
using System;

namespace CyleNo.Sdk.Data.DbCore.Reinforcement
{
    /// <summary>
    /// *ObjectCategory* *Attributes* <Object>
    /// </summary>
    [DbType("3778F80E-6C8E-42D1-AD77-ABD9590CE9BF", DbObjectType.Element, IfcData.DbLayer.ConcreteConstructionDesignModel)]
    public class ReinforcementSet : ReinforcementElement
    {
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(ReinforcementSet)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(ReinforcementSet)); } }

    }
}
