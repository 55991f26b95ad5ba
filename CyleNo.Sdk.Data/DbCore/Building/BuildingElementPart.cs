/*
 * Registers a building element part as its own building-model element kind, with name and type key
 * looked up by this class.
 */
using System;
using CyleNo.Sdk.IfcData;

namespace CyleNo.Sdk.Data.DbCore.Building
{

    [DbType("DD90BDDD-21BB-42BF-8492-FF3276AEB64B", DbObjectType.Element, DbLayer.BuildingModel)]
    public class BuildingElementPart : BuildingElement
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(BuildingElementPart));

        public override Guid Elementtyp => DbObjectList.GetKey(typeof(BuildingElementPart));
    }
}
