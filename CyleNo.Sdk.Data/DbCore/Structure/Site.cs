/*
 * Defines Site, a project-type Topology whose object name and type key come from DbObjectList by
 * its own type.
 */
using System;


namespace CyleNo.Sdk.Data.DbCore.Structure
{
    [DbType("D5DCAF7D-ADB3-4BBA-A4A6-2BDABA9112E4", DbObjectType.Project, IfcData.DbLayer.Unknown)]
    public class Site : Topology
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(Site));
        public override Guid Elementtyp => DbObjectList.GetKey(typeof(Site));
    }
}
