/*
 * Defines the SteelPlate element of the steel-model layer, which reports its name and type key by
 * looking itself up in DbObjectList.
 */
using CyleNo.Sdk.Data.DbCore.Building;
using System;

namespace CyleNo.Sdk.Data.DbCore.Steel
{
    [DbType("AE62B5E4-961F-49d3-9DF2-4C9E8E817853", DbObjectType.Element, IfcData.DbLayer.SteelModel)]
    public class SteelPlate : RootElement
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(SteelPlate));
        public override Guid Elementtyp => DbObjectList.GetKey(typeof(SteelPlate));
    }
}
