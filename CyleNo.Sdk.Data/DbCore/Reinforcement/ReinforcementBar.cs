/*
 * Concrete-design-layer element type derived from ReinforcementGroup, separate from
 * ReinforcingBar, which has the same base but its own DbType GUID. Its overrides keep
 * ReinforcementGroup's lookups from supplying its name and key.
 */
using System;
using CyleNo.Sdk.Data.DbCore.CSG;
using CyleNo.Sdk.Data.DbCore.Reinforcement;

namespace CyleNo.Sdk.Data.DbCore.Reinforcement
{
    /// <summary>
    /// *ObjectCategory* *Attributes* <Object>
    /// </summary>
    [DbType("C3D81DA3-4E84-4AED-867D-69849D5E73E6", DbObjectType.Element, IfcData.DbLayer.ConcreteConstructionDesignModel)]
    public class ReinforcementBar : ReinforcementGroup
    {
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(ReinforcementBar)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(ReinforcementBar)); } }

    }
}
