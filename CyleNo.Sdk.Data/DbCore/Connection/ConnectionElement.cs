/*
 * Base for connection-layer elements; it carries all RootElement accessors and looks up its name
 * and type key by this class.
 */
using System;
using CyleNo.Sdk.Data.DbCore.Building;
using CyleNo.Sdk.IfcData;

namespace CyleNo.Sdk.Data.DbCore.Connection
{
    [DbType("A48F8BCC-79C7-47ED-AB43-F8C7F0DDFFDF", DbObjectType.Element, DbLayer.Connection)]
    public class ConnectionElement : RootElement
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(ConnectionElement));

        public override Guid Elementtyp => DbObjectList.GetKey(typeof(ConnectionElement));
    }
}
