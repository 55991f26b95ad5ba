/*
 * Registers a model as a Division object kind on the general layer, with name and type key looked
 * up by this class.
 */
using System;
using CyleNo.Sdk.IfcData;

namespace CyleNo.Sdk.Data.DbCore.Division
{
    [DbType("D55BAF95-10FE-456E-A6DE-13AC32614770", DbObjectType.Division, DbLayer.General)]
    public class Model : DtObject
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(Model));

        public override Guid Elementtyp => DbObjectList.GetKey(typeof(Model));
    }

}
