using System;

namespace CyleNo.Sdk.Data.DbCore.Precast
{
    /// <summary>
    /// Mit dieser Klasse können Elementdecken in Form von durchgehend vermörtelten Vollziegeldecken (Ziegeldecken Typen III oder Natursteine) zur Montageplanung erzeugt werden. Diese Decken können in den Ausschluss eingesetzt werden.
    /// </summary>
    [DbType("72D1D795-A10C-43E5-BB27-8D498F075C00", DbObjectType.Element,IfcData.DbLayer.PrecastModel)]
    public class PrecastSolidBrickFloor : Building.RootElement
    {
        /// <summary>
        /// PrecastSolidBrickFloor is a solid brick floor. It derives from RootElement and not from
        /// PrecastFloor.
        /// </summary>
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(PrecastSolidBrickFloor)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(PrecastSolidBrickFloor)); } }

    }
}
