using System;

namespace CyleNo.Sdk.Data.DbCore.Recess
{
    /// <summary>
    /// Mit dieser Klasse können nicht konstruktive Öffnungen (Rücksprünge bzw. Schlitze, Löcher etc.) in einer Decke erzeugt werden. Die Attribut Data-Struktur dieser Öffnung entspricht der einer Fläche, sie kann in den Slabs und Elementdecken im Ausschluss eingesetzt werden.
    /// </summary>
    [DbType("C6AB1D6D-8766-4905-BC7D-4CDE866985C2", DbObjectType.Element,IfcData.DbLayer.RecessModel)]
    public class SlabRecess : Opening
    {
        /// <summary>
        /// SlabRecess is a non-structural slab recess with area-like data. Its key and name are
        /// resolved from its own registration.
        /// </summary>
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(SlabRecess)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(SlabRecess)); } }

    }
}
