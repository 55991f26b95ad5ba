using System;

namespace CyleNo.Sdk.Data.DbCore.Recess
{
    /// <summary>
    /// Mit dieser Klasse können konstruktive Öffnungen (Rücksprünge bzw. Schlitze, Löcher etc.) in erzeugt werden. Die Positionsdaten stammen von einer Shape-Definition im IFC-Shape-Repository.
    /// </summary>
    [DbType("2C899979-AFD1-490E-969A-61D7F27DDAF2", DbObjectType.Element,IfcData.DbLayer.RecessModel)]
    public class BodyOpening : Opening
    {
        /// <summary>
        /// BodyOpening is an opening whose position comes from an IFC shape definition. Its key is
        /// resolved from its own registration.
        /// </summary>
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(BodyOpening)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(BodyOpening)); } }

    }
}
