using System;

namespace CyleNo.Sdk.Data.DbCore.Precast
{
    /// <summary>
    /// Mit dieser Klasse können Elementdecken in Form von aufgehängten Facettenziegeln (Ziegeldecken Typen IV oder Natursteine) zur Montageplanung erzeugt werden. Diese Decken können in den Ausschluss eingesetzt werden.
    /// </summary>
    [DbType("DB49BF20-4C48-4DCE-8248-34363AD75382", DbObjectType.Element,IfcData.DbLayer.PrecastModel)]
    public class PrecastSuspendedBrickFloor : Building.RootElement
    {
        /// <summary>
        /// PrecastSuspendedBrickFloor is a suspended brick floor. It derives from RootElement and
        /// not from PrecastFloor.
        /// </summary>
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(PrecastSuspendedBrickFloor)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(PrecastSuspendedBrickFloor)); } }

    }
}
