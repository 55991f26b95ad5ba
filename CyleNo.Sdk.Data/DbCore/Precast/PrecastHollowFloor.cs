/*
 * Element type on the precast-model layer that derives from RootElement and overrides only the
 * name and type-key lookups, keyed on its own class.
 */
using System;

namespace CyleNo.Sdk.Data.DbCore.Precast
{
    [DbType("D449EE3A-49CB-4908-B586-90322FCED6F8", DbObjectType.Element,IfcData.DbLayer.PrecastModel)]
    public class PrecastHollowFloor : Building.RootElement
    {
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(PrecastHollowFloor)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(PrecastHollowFloor)); } }

    }
}
