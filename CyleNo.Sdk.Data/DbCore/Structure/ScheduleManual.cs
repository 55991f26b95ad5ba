/*
 * Defines the ScheduleManual structure type, a Structure subclass whose object name and type key
 * come from DbObjectList by its own type.
 */
using System;

namespace CyleNo.Sdk.Data.DbCore.Structure
{
    [DbType("91920082-0DCB-4452-93BB-D6DEDDDCE4B0", DbObjectType.Structure, IfcData.DbLayer.StructureElementModel)]
    public class ScheduleManual : Structure
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(ScheduleManual));
        public override Guid Elementtyp => DbObjectList.GetKey(typeof(ScheduleManual));
    }
}
