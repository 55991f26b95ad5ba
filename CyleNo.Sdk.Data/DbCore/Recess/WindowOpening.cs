using System;

namespace CyleNo.Sdk.Data.DbCore.Recess
{
    /// <summary>
    /// Mit dieser Klasse können konstruktive Öffnungen für Fenster in erzeugt werden. Die Positionsdaten stammen von einer Shape-Definition im IFC-Shape-Repository.
    /// </summary>
    [DbType("427A7F74-A32B-46F9-A352-F08A5AA947B5", DbObjectType.Element,IfcData.DbLayer.RecessModel)]
    public class WindowOpening : Opening
    {
        /// <summary>
        /// WindowOpening is an opening for windows. Its key and name are resolved from its own
        /// registration.
        /// </summary>
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(WindowOpening)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(WindowOpening)); } }

    }
}
