using System;

namespace CyleNo.Sdk.Data.DbCore.Precast
{
    /// <summary>
    /// Mit dieser Klasse können Elemente zur Montageplanung erzeugt werden.
    /// </summary>
    [DbType("98CA70D3-C4E7-409E-8A0F-63BF14AA67D0", DbObjectType.Element,IfcData.DbLayer.PrecastModel)]
    public class PrecastElement : Building.RootElement
    {
        /// <summary>
        /// PrecastElement is an element for assembly planning. Its key and name are resolved from
        /// its own registration.
        /// </summary>
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(PrecastElement)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(PrecastElement)); } }

    }
}
