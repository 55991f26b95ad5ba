/*
 * Registers a recess-model subtype of Opening. Overriding both lookups with typeof(PolygonOpening)
 * keeps it from inheriting Opening's name and key, which Opening hard-codes to its own type.
 */
using System;

namespace CyleNo.Sdk.Data.DbCore.Recess
{
    /// <summary>
    /// *ObjectCategory* **ID*
    /// </summary>
    [DbType("13D31307-A18C-4a14-AE64-462F785159C3", DbObjectType.Element,IfcData.DbLayer.RecessModel)]
    public class PolygonOpening : Opening
    {
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(PolygonOpening)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(PolygonOpening)); } }

    }
}
