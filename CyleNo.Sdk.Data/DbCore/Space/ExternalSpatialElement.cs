/*
 * Defines the ExternalSpatialElement room-model element, whose name and type key are both looked
 * up from DbObjectList by its own type.
 */
using Newtonsoft.Json;
using System;


namespace CyleNo.Sdk.Data.DbCore.Space
{
    [DbType("4F59BE26-1073-49DF-9F31-4D11486CBB88", DbObjectType.Element, IfcData.DbLayer.RoomModel)]
    public class ExternalSpatialElement : RoomModel
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(ExternalSpatialElement));
        public override Guid Elementtyp => DbObjectList.GetKey(typeof(ExternalSpatialElement));
    }
}
