/*
 * Registers a door-window layer element kind on RootElement; having no access modifier, the class
 * is internal to its assembly.
 */
using System;
using CyleNo.Sdk.Data.DbCore.Building;
using CyleNo.Sdk.IfcData;

namespace CyleNo.Sdk.Data.DbCore.Finishings
{
    [DbType("11555f6f-10ec-4180-88b3-699738c079c3", DbObjectType.Element, DbLayer.DoorWindowModel)]
    class DoorWindowLayer : RootElement
    {
        public override string ObjectName => DbObjectList.Objectname(typeof(DoorWindowLayer));

        public override Guid Elementtyp => DbObjectList.GetKey(typeof(DoorWindowLayer));
    }
}
