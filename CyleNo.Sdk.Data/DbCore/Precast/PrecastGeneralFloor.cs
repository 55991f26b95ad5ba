/*
 * Declares an element type on the precast-model layer that derives from RootElement; both
 * overrides pass typeof(PrecastGeneralFloor), so the name and key come from this exact class.
 */
using System;

namespace CyleNo.Sdk.Data.DbCore.Precast
{
    /// <summary>
    /// *ObjectCategory* 
    /// </summary>
    [DbType("EF98A7ED-79DC-4417-8A36-06E915A0EA7F", DbObjectType.Element,IfcData.DbLayer.PrecastModel)]
    public class PrecastGeneralFloor : Building.RootElement
    {
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(PrecastGeneralFloor)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(PrecastGeneralFloor)); } }

    }
}
