/*
 * Defines the SlideShowsStructure structure type, a Structure subclass whose object name and type
 * key come from DbObjectList by its own type.
 */
using System;

namespace CyleNo.Sdk.Data.DbCore.Structure
{
    [DbType("A5A1C4BB-5AE6-46CB-A011-72C5EC19BD58", DbObjectType.Structure, IfcData.DbLayer.StructureElementModel)]
    public class SlideShowsStructure : Structure
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(SlideShowsStructure));
        public override Guid Elementtyp => DbObjectList.GetKey(typeof(SlideShowsStructure));
    }
}
