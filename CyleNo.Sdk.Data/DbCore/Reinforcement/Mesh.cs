/*
 * Declares a concrete-design-layer element type derived from ReinforcementElement. It overrides
 * the object name and type key to look up typeof(Mesh), because the inherited overrides resolve
 * the base class instead.
 */
using System;
using CyleNo.Sdk.Data.DbCore.CSG;

namespace CyleNo.Sdk.Data.DbCore.Reinforcement
{
    /// <summary>
    /// *ObjectCategory* *Attributes* <Object>
    /// </summary>
    [DbType("136ECE05-7C6C-4158-8919-A97D00474F7F", DbObjectType.Element, IfcData.DbLayer.ConcreteConstructionDesignModel)]
    public class Mesh : ReinforcementElement
    {
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(Mesh)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(Mesh)); } }

    }
}
