/*
 * Registers a column as a building-model element kind; name and type key are looked up by this
 * class.
 */
using System;
using CyleNo.Sdk.IfcData;

namespace CyleNo.Sdk.Data.DbCore.Building
{
    [DbType("2E308AFE-D078-4C20-B53C-76B2DA66D848", DbObjectType.Element, DbLayer.BuildingModel)]
    public class Column : BuildingElement
    {

        public override string ObjectName => DbObjectList.Objectname(typeof(Column));
        public override Guid Elementtyp => DbObjectList.GetKey(typeof(Column));

    }
}
