/*
 * Registers a stair rear tread as a finish-model element kind under StairCovering, with name and
 * type key looked up by this class.
 */
using System;
using CyleNo.Sdk.IfcData;

namespace CyleNo.Sdk.Data.DbCore.Finishings
{
    [DbType("80A98813-74C5-42AA-8F3C-0A11D1A1AE5E", DbObjectType.Element, DbLayer.FinishModel)]
    public class StairRearTread : StairCovering
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(StairRearTread));

        public override Guid Elementtyp => DbObjectList.GetKey(typeof(StairRearTread));
    }
}
