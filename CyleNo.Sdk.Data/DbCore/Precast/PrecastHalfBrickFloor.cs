using System;

namespace CyleNo.Sdk.Data.DbCore.Precast
{
    /// <summary>
    /// Mit dieser Klasse können Elementdecken in Form von durchgehend vermörtelten Halbziegeldecken (Ziegeldecken Typen II oder Natursteine) zur Montageplanung erzeugt werden. Diese Decken können in den Ausschluss eingesetzt werden.
    /// </summary>
    [DbType("7CC4810A-C8A5-4694-A95B-2ECD16FBCC05", DbObjectType.Element,IfcData.DbLayer.PrecastModel)]
    public class PrecastHalfBrickFloor : Building.RootElement
    {
        /// <summary>
        /// PrecastHalfBrickFloor is a half-brick floor. It derives from RootElement and not from
        /// PrecastFloor.
        /// </summary>
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(PrecastHalfBrickFloor)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(PrecastHalfBrickFloor)); } }

    }
}
