/*
 * Registers a fixture as a finish-model element kind built on RootElement, with name and type key
 * looked up by this class.
 */
using System;
using CyleNo.Sdk.Data.DbCore.Building;
using CyleNo.Sdk.IfcData;

namespace CyleNo.Sdk.Data.DbCore.Finishings
{
    [DbType("3b899b87-ea94-4617-934e-5ca58cd565ad", DbObjectType.Element, DbLayer.FinishModel)]
    public class Fixture : RootElement
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(Fixture));

        public override Guid Elementtyp => DbObjectList.GetKey(typeof(Fixture));
    }
}
