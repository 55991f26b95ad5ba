/*
 * Registers a stair riser as a finish-model element kind under StairCovering, with name and type
 * key looked up by this class.
 */
using System;
using CyleNo.Sdk.IfcData;


namespace CyleNo.Sdk.Data.DbCore.Finishings
{
    [DbType("8EE3F093-322B-416F-84D8-01422E52BAB3", DbObjectType.Element, DbLayer.FinishModel)]
    public class StairRiser : StairCovering
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(StairRiser));

        public override Guid Elementtyp => DbObjectList.GetKey(typeof(StairRiser));
    }
}
