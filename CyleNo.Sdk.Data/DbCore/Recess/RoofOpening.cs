/*
 * Recess-model element type derived from Opening. The two overrides are needed because Opening's
 * own overrides always resolve against typeof(Opening), never the runtime subclass.
 */
using System;

namespace CyleNo.Sdk.Data.DbCore.Recess
{
    /// <summary>
    /// *ObjectCategory* *Attributes* <Object>
    /// </summary>
    [DbType("B4FCF310-9008-4DFB-A7C6-0B1241E03F6D", DbObjectType.Element,IfcData.DbLayer.RecessModel)]
    public class RoofOpening : Opening
    {
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(RoofOpening)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(RoofOpening)); } }

    }
}
