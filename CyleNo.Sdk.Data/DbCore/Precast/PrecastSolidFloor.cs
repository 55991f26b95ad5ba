/*
 * Registers a RootElement subclass on the precast-model layer; its two overrides resolve the
 * object name and type key from typeof(PrecastSolidFloor).
 */
using System;

namespace CyleNo.Sdk.Data.DbCore.Precast
{
    [DbType("290A64F1-3C00-4EEE-B7AB-68421D95267F", DbObjectType.Element,IfcData.DbLayer.PrecastModel)]
    public class PrecastSolidFloor : Building.RootElement
    {
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(PrecastSolidFloor)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(PrecastSolidFloor)); } }

    }
}
