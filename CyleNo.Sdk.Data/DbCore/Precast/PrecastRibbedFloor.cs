using System;

namespace CyleNo.Sdk.Data.DbCore.Precast
{
    /// <summary>
    /// Mit dieser Klasse können Elementdecken in Form von Stahlbeton- und Spannbetonrippendecken zur Montageplanung erzeugt werden. Diese Decken können in den Ausschluss eingesetzt werden.
    /// </summary>
    [DbType("62A8137B-2BB7-4031-9C49-987DF209A8C5", DbObjectType.Element,IfcData.DbLayer.PrecastModel)]
    public class PrecastRibbedFloor : Building.RootElement
    {
        /// <summary>
        /// PrecastRibbedFloor is a ribbed floor. It derives from RootElement and not from
        /// PrecastFloor.
        /// </summary>
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(PrecastRibbedFloor)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(PrecastRibbedFloor)); } }

    }
}
