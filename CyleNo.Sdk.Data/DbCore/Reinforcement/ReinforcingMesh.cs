/*
 * Concrete-design-layer element type derived from ReinforcementElement. It overrides both lookups
 * with typeof(ReinforcingMesh) because the base versions resolve against ReinforcementElement and
 * would otherwise be inherited unchanged.
 */
using System;
using CyleNo.Sdk.Data.DbCore.CSG;

namespace CyleNo.Sdk.Data.DbCore.Reinforcement
{
    /// <summary>
    /// *ObjectCategory* *Attributes* <Object>
    /// </summary>
    [DbType("655F1D06-0495-43AF-A770-1E6F2BDE8645", DbObjectType.Element, IfcData.DbLayer.ConcreteConstructionDesignModel)]
    public class ReinforcingMesh : ReinforcementElement
    {
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(ReinforcingMesh)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(ReinforcingMesh)); } }

    }
}
