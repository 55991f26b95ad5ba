using System;
using CyleNo.Sdk.Data.DbCore.Building;
using CyleNo.Sdk.IfcData;

namespace CyleNo.Sdk.Data.DbCore.Finishings
{
    /// <summary>
    /// Root of the coverings on the finishing layer; it carries that layer's Guid.
    /// </summary>
    [DbType("30114b52-bc05-47c1-80b5-c7d5485d5840", DbObjectType.Element, DbLayer.FinishModel)]
    public class CoveringObject : RootElement
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(CoveringObject));

        public override Guid Elementtyp => DbObjectList.GetKey(typeof(CoveringObject));
    }
}
