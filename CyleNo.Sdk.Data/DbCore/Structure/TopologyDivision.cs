/*
 * Project-type object kind with no layer that derives straight from DtObject, so it lacks
 * Topology's number and Dormerio properties.
 */
using System;

using Newtonsoft.Json;


namespace CyleNo.Sdk.Data.DbCore.Structure
{
    /// <summary>
    /// TopologieGruppe
    /// </summary>
    [DbType("E003E080-F21B-4F8A-8C4C-4C9C5026CF50", DbObjectType.Project, IfcData.DbLayer.Unknown)]
    public class TopologyDivision : DtObject
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(TopologyDivision));
        /// <summary>
        /// The key is looked up by this class's type, separate from the Topology hierarchy.
        /// </summary>
        public override Guid Elementtyp => DbObjectList.GetKey(typeof(TopologyDivision));
    }
}
