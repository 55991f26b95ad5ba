using System;

namespace CyleNo.Sdk.Data.DbCore.Recess
{
    /// <summary>
    /// Mit dieser Klasse können konstruktive Öffnungen (Rücksprünge bzw. Schlitze, Löcher etc.) in erzeugt werden.
    /// </summary>
    [DbType("460D2D6D-B1E3-4BE6-8E05-19086FB3F848", DbObjectType.Element,IfcData.DbLayer.RecessModel)]
    public class Recess : Opening
    {
        /// <summary>
        /// Recess is an opening. Its key and name are resolved from its own registration.
        /// </summary>
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(Recess)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(Recess)); } }

    }
}
