/*
 * Base element kind on the space layer. Room, Storey, SpatialZone and ExternalSpatialElement
 * derive from it and override both lookups with their own types.
 */
using CyleNo.Sdk.Data.DbCore.Building;
using System;

namespace CyleNo.Sdk.Data.DbCore.Space
{
    /// <summary>
    /// Rumppolygon pro Ebene
    /// </summary>
    [DbType("09E623D4-1E12-4A77-B358-EA1D0B28E4A7", DbObjectType.Element, IfcData.DbLayer.RoomModel)]
    public class RoomModel : RootElement
    {
        /// <summary>
        /// Looked up by typeof(RoomModel), so a subclass that does not override it reports
        /// RoomModel's name.
        /// </summary>
        public override string ObjectName => DbObjectList.Objectname(typeof(RoomModel));
        public override Guid Elementtyp => DbObjectList.GetKey(typeof(RoomModel));
    }
}
