/*
 * Intermediate ReinforcementElement subtype that ReinforcementBar and ReinforcingBar both derive
 * from. Its overrides look up typeof(ReinforcementGroup), so subclasses must override them again
 * to report their own identity.
 */
using System;

namespace CyleNo.Sdk.Data.DbCore.Reinforcement
{
    /// <summary>
    /// *ObjectCategory* *Attributes* <Object>
    /// </summary>
    [DbType("00F151F9-AF9F-40FF-958B-F68A64FF009E", DbObjectType.Element, IfcData.DbLayer.ConcreteConstructionDesignModel)]
    public class ReinforcementGroup : ReinforcementElement
    {
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(ReinforcementGroup)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(ReinforcementGroup)); } }

    }
}
