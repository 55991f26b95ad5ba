/*
 * Defines the DormerioShare structure type, a Structure subclass whose object name and type key
 * come from DbObjectList by its own type.
 */
using System;

namespace CyleNo.Sdk.Data.DbCore.Structure
{
    [DbType("D315DF4E-74A5-4D0F-BE15-33CE3D286B78", DbObjectType.Structure, IfcData.DbLayer.StructureElementModel)]
    public class DormerioShare : Structure
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(DormerioShare));
        public override Guid Elementtyp => DbObjectList.GetKey(typeof(DormerioShare));
    }
}
