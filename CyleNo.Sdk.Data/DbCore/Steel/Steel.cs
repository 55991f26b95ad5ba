/*
 * Defines the Steel element of the steel-model layer, which takes its object name and type key
 * from DbObjectList by its own type.
 */
using CyleNo.Sdk.Data.DbCore.Building;
using System;

namespace CyleNo.Sdk.Data.DbCore.Steel
{
    [DbType("D625CE34-B38C-4c97-B663-3E4F26E301C8", DbObjectType.Element, IfcData.DbLayer.SteelModel)]
    public class Steel : RootElement
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(Steel));
        public override Guid Elementtyp => DbObjectList.GetKey(typeof(Steel));
    }
}
