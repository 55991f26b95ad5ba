using System;

namespace CyleNo.Sdk.Data.DbCore.Precast
{
    /// <summary>
    /// Mit dieser Klasse können Elementdecken in Form von Spannbetonhohldielendecken (Plattenbalken) zur Montageplanung erzeugt werden. Diese Decken können in den Ausschluss eingesetzt werden.
    /// </summary>
    [DbType("52513F4E-E78A-498B-B479-37AF4C71E77F", DbObjectType.Element,IfcData.DbLayer.PrecastModel)]
    public class PrecastPrestressedHollowFloor : Building.RootElement
    {
        /// <summary>
        /// PrecastPrestressedHollowFloor is a hollow-core floor. It derives from RootElement and
        /// not from PrecastFloor.
        /// </summary>
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(PrecastPrestressedHollowFloor)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(PrecastPrestressedHollowFloor)); } }

    }
}
