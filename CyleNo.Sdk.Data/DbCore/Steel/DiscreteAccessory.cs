/*
 * Registers a steel-layer element kind that derives directly from RootElement and adds no stored
 * properties, only its own type lookups.
 */
using CyleNo.Sdk.Data.DbCore.Building;
using System;

namespace CyleNo.Sdk.Data.DbCore.Steel
{
    /// <summary>
    /// a DiscreteAccessory
    /// </summary>
    [DbType("5218B80A-FB44-4B92-A0A0-2D5CEE31AD4B", DbObjectType.Element, IfcData.DbLayer.SteelModel)]
    public class DiscreteAccessory : RootElement
    {
        /// <summary>
        /// Looked up by typeof(DiscreteAccessory), so a subclass that does not override it reports
        /// this name.
        /// </summary>
        public override string ObjectName => DbObjectList.Objectname(typeof(DiscreteAccessory));
        public override Guid Elementtyp => DbObjectList.GetKey(typeof(DiscreteAccessory));
    }
}
