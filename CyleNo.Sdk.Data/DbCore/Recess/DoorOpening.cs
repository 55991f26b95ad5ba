using System;

namespace CyleNo.Sdk.Data.DbCore.Recess
{
    /// <summary>
    /// Mit dieser Klasse können konstruktive Öffnungen für Türen in erzeugt werden. Die Positionsdaten stammen von einer Shape-Definition im IFC-Shape-Repository.
    /// </summary>
    [DbType("9EAF09C4-1F56-43EE-B008-5291EC50E7E1", DbObjectType.Element,IfcData.DbLayer.RecessModel)]
    public class DoorOpening : Opening
    {
        /// <summary>
        /// DoorOpening is an opening for doors. Its key and name are resolved from its own
        /// registration.
        /// </summary>
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(DoorOpening)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(DoorOpening)); } }

    }
}
