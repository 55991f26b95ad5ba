/*
 * Steel-layer Fastener subtype that stores nothing beyond Fastener and changes only its own
 * registered name and key.
 */
using CyleNo.Sdk.Data.DbCore.Building;
using System;


namespace CyleNo.Sdk.Data.DbCore.Steel
{
    /// <summary>
    /// a bolt
    /// </summary>
    [DbType("6A132604-BA17-42EE-9F36-67792E089203", DbObjectType.Element, IfcData.DbLayer.SteelModel)]
    public class MechanicalFastener : Fastener
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(MechanicalFastener));
        /// <summary>
        /// Overrides Fastener's key, so objects of this kind carry a separate element type.
        /// </summary>
        public override Guid Elementtyp => DbObjectList.GetKey(typeof(MechanicalFastener));
    }
}
