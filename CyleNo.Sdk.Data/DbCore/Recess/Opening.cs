using System;

namespace CyleNo.Sdk.Data.DbCore.Recess
{
    /// <summary>
    /// Mit dieser Klasse können konstruktive Öffnungen in erzeugt werden.
    /// </summary>
    [DbType("0A98744D-BAF5-4606-AD86-2097A93F188F", DbObjectType.Element,IfcData.DbLayer.RecessModel)]
    public class Opening : Building.RootElement
    {
        /// <summary>
        /// Opening is the base of all opening types. Every subclass overrides both members.
        /// </summary>
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(Opening)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(Opening)); } }

    }
}
