using System;

namespace CyleNo.Sdk.Data.DbCore.Recess
{
    /// <summary>
    /// Mit dieser Klasse können konstruktive Öffnungen (Nischen) in erzeugt werden. Die Positionsdaten stammen von einer Shape-Definition im IFC-Shape-Repository.
    /// </summary>
    [DbType("438FE5D7-2792-4130-A552-4849BE1A660D", DbObjectType.Element,IfcData.DbLayer.RecessModel)]
    public class Niche : Opening
    {
        /// <summary>
        /// Niche is an opening. Its key and name are resolved from its own registration.
        /// </summary>
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(Niche)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(Niche)); } }

    }
}
