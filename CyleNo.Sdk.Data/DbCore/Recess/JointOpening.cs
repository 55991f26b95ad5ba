/*
 * Recess-model element type derived from Opening. It needs its own overrides, because Opening's
 * versions look up typeof(Opening) and would report Opening's name and key.
 */
using System;

namespace CyleNo.Sdk.Data.DbCore.Recess
{
    [DbType("DC62DAF5-8F1B-4702-AB33-874DB08CBFAB", DbObjectType.Element,IfcData.DbLayer.RecessModel)]
    public class JointOpening : Opening
    {
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(JointOpening)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(JointOpening)); } }

    }
}
