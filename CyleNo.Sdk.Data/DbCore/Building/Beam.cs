/*
 * Registers a beam as a building-model element kind; its name and type key are looked up in
 * DbObjectList by this class on every access.
 */
using System;
using CyleNo.Sdk.IfcData;

namespace CyleNo.Sdk.Data.DbCore.Building
{
    [DbType("5864B4D0-D63B-4561-92A6-54E29A031283", DbObjectType.Element, DbLayer.BuildingModel)]
    public class Beam : BuildingElement
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(Beam));

        public override Guid Elementtyp => DbObjectList.GetKey(typeof(Beam));
    }
}
