/*
 * Registers an element type on the precast-model layer whose only members are the name and
 * type-key overrides, each looked up by its own class.
 */
using System;

namespace CyleNo.Sdk.Data.DbCore.Precast
{
    [DbType("B5E162F2-A16F-4484-AD65-F4DF15FEB263", DbObjectType.Element,IfcData.DbLayer.PrecastModel)]
    public class PrecastBubbleFloor : Building.RootElement
    {
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(PrecastBubbleFloor)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(PrecastBubbleFloor)); } }

    }
}
