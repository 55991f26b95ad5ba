/*
 * Declares a recess-model subtype of Opening. It overrides the name and type-key lookups so that
 * each resolves against RoofRecess instead of the Opening type that the base class passes.
 */
using System;

namespace CyleNo.Sdk.Data.DbCore.Recess
{
    /// <summary>
    /// *ObjectCategory* *Attributes* <Object>
    /// </summary>
    [DbType("B4FCF310-9009-4dfb-A7C6-0B1241E03F6D", DbObjectType.Element,IfcData.DbLayer.RecessModel)]
    public class RoofRecess : Opening
    {
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(RoofRecess)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(RoofRecess)); } }

    }
}
