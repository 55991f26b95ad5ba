using System;
using CyleNo.Sdk.IfcData;

namespace CyleNo.Sdk.Data.DbCore.Building
{
    /// <summary>
    /// One material layer of a layered element; older data names it "WallLayer".
    /// </summary>
    [DbType("84B1B8DD-9A87-462C-B16F-3B4C1FF556FC", DbObjectType.Element, DbLayer.BuildingModel)]
    public class MaterialLayer : RootElement
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(MaterialLayer));

        public override Guid Elementtyp => DbObjectList.GetKey(typeof(MaterialLayer));
    }
}
