using System;

namespace CyleNo.Sdk.Data.DbCore.Recess
{
    /// <summary>
    /// Mit dieser Klasse können nicht konstruktive Öffnungen (Rücksprünge bzw. Schlitze, Löcher etc.) in einer Decke erzeugt werden. Die Attribut Data-Struktur dieser Öffnung entspricht der einer Fläche, sie kann in den Slabs und Elementdecken im Ausschluss eingesetzt werden.
    /// </summary>
    [DbType("1283D8F3-7DC4-46A2-B482-3A29A3D23914", DbObjectType.Element,IfcData.DbLayer.RecessModel)]
    public class SlabOpening : Opening
    {
        /// <summary>
        /// SlabOpening is a non-structural slab opening with area-like data. Its key and name are
        /// resolved from its own registration.
        /// </summary>
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(SlabOpening)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(SlabOpening)); } }

    }
}
