/*
 * Defines the Activity structure type, a Structure subclass whose name and type key come from
 * DbObjectList by its own type.
 */
using System;

namespace CyleNo.Sdk.Data.DbCore.Structure
{
    [DbType("B4130C48-AFDD-4F81-BE4C-CE6E3900FD71", DbObjectType.Structure, IfcData.DbLayer.StructureElementModel)]
    public class Activity : Structure
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(Activity));
        public override Guid Elementtyp => DbObjectList.GetKey(typeof(Activity));
    }
}
