using System;
using CyleNo.Sdk.Data.DbCore.Building;
using CyleNo.Sdk.IfcData;

namespace CyleNo.Sdk.Data.DbCore.Help
{
    /// <summary>
    /// Auxiliary (proxy) object; root of the help object layer, whose Guid it carries.
    /// </summary>
    [DbType("30114B52-BC05-47C1-80B5-C7D5485D5831", DbObjectType.Element, DbLayer.HelpObjectModel)]
    public class HelpObject : RootElement
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(HelpObject));

        public override Guid Elementtyp => DbObjectList.GetKey(typeof(HelpObject));
    }
}
