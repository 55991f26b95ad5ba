/*
 * ReinforcementElement subtype registered on the concrete-construction-design layer. Its name and
 * type key are looked up by typeof(MeshCage); without them, they would fall back to
 * ReinforcementElement's hard-coded lookups.
 */
using System;
using CyleNo.Sdk.Data.DbCore.CSG;

namespace CyleNo.Sdk.Data.DbCore.Reinforcement
{
    /// <summary>
    /// *ObjectCategory* *Attributes* <Object>
    /// </summary>
    [DbType("EAD5D902-A895-43FC-8E34-C2BC87F9A3C8", DbObjectType.Element, IfcData.DbLayer.ConcreteConstructionDesignModel)]
    public class MeshCage : ReinforcementElement
    {
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(MeshCage)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(MeshCage)); } }

    }
}
