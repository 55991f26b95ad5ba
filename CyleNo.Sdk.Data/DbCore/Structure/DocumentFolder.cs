/*
 * Defines the DocumentFolder structure type, a Structure subclass whose object name and type key
 * come from DbObjectList by its own type.
 */
using System;

namespace CyleNo.Sdk.Data.DbCore.Structure
{
    [DbType("7717D519-B820-4D3A-88A9-C8AE8BB30791", DbObjectType.Structure, IfcData.DbLayer.StructureElementModel)]
    public class DocumentFolder : Structure
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(DocumentFolder));
        public override Guid Elementtyp => DbObjectList.GetKey(typeof(DocumentFolder));
    }
}
