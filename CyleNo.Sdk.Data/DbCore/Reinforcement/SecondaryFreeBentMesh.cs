/*
 * Registers a ReinforcementElement subtype on the concrete-construction-design layer. Its name and
 * type key are resolved by its own class instead of through the base class's fixed
 * typeof(ReinforcementElement) lookups.
 */
using System;

namespace CyleNo.Sdk.Data.DbCore.Reinforcement
{
    /// <summary>
    /// *ObjectCategory* *Attributes* <Object>
    /// </summary>
    [DbType("2F55E49A-8260-44C8-A31D-3096355BB51B", DbObjectType.Element, IfcData.DbLayer.ConcreteConstructionDesignModel)]
    public class SecondaryFreeBentMesh : ReinforcementElement
    {
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(SecondaryFreeBentMesh)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(SecondaryFreeBentMesh)); } }

    }
}
