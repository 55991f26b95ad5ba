/*
 * Registers a stair tread as a finish-model element kind under StairCovering, with name and type
 * key looked up by this class.
 */
using System;
using CyleNo.Sdk.IfcData;


namespace CyleNo.Sdk.Data.DbCore.Finishings
{
    [DbType("DA2FAA7A-D25D-4AD2-8388-1266B0FCC88B", DbObjectType.Element, DbLayer.FinishModel)]
    public class StairTread : StairCovering
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(StairTread));

        public override Guid Elementtyp => DbObjectList.GetKey(typeof(StairTread));
    }
}
