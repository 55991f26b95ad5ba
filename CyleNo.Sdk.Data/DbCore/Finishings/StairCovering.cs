/*
 * Registers a stair covering as a finish-model element kind; the tread, rear tread and riser kinds
 * derive from it.
 */
using System;
using CyleNo.Sdk.IfcData;


namespace CyleNo.Sdk.Data.DbCore.Finishings
{
    [DbType("1BEE93F8-674C-40AD-97FF-E6DAF2B39F09", DbObjectType.Element, DbLayer.FinishModel)]
    public class StairCovering : CoveringObject
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(StairCovering));

        public override Guid Elementtyp => DbObjectList.GetKey(typeof(StairCovering));
    }
}
