/*
 * Fallback class that DbObjectList lookups return for unknown keys or names; its name and key come
 * from its own registry entry, and the setters override them per instance.
 */
using CyleNo.Sdk.IfcData;
using System;

namespace CyleNo.Sdk.Data.DbCore
{
    /// <summary>
    /// Basisklasse.
    /// </summary>
    [DbTypeAttribute("00000000-0000-0000-0000-000000000005", layer: DbLayer.Unknown)]
    public class AbstractProperty : DtObject
    {
        public void SetObjectName(string objectName)
        {
            _objectName = objectName;
        }

        public void SetElementtyp(Guid elementtyp)
        {
            _elementtyp = elementtyp;
        }

        public override string ObjectName => _objectName;

        public override Guid Elementtyp => _elementtyp;

        /// <summary>
        /// Reading DbObjectList here runs its static registration first if it has not yet run.
        /// </summary>
        private string _objectName = DbObjectList.Objectname(typeof(AbstractProperty));
        
        private Guid _elementtyp = DbObjectList.GetKey(typeof(AbstractProperty));
    }
}
