/*
 * Registers a project connection as a Connection object kind on the connection layer, taking its
 * name and type key from DbObjectList.
 */
using System;
using CyleNo.Sdk.Data.DbCore;
using CyleNo.Sdk.IfcData;

namespace CyleNo.Sdk.Data.DbCore.Connection
{
    [DbType("72B7E0BA-AE1A-4A71-B1EC-AD8F553FB3BC", DbObjectType.Connection, DbLayer.Connection)]
    public class ProjectConnection : DtObject
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(ProjectConnection));

        public override Guid Elementtyp => DbObjectList.GetKey(typeof(ProjectConnection));
    }
}
