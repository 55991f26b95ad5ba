using System;

namespace CyleNo.Sdk.Data.DbCore.Precast
{
    /// <summary>
    /// Mit dieser Klasse können Elementdecken in Form von Cobiaxdecken zur Montageplanung erzeugt werden. Diese Decken können in den Ausschluss eingesetzt werden.
    /// </summary>
    [DbType("CCD4FE50-EE65-490B-ACEE-DCD88FBB9FE0", DbObjectType.Element,IfcData.DbLayer.PrecastModel)]
    public class PrecastCobiaxFloor : Building.RootElement
    {
        /// <summary>
        /// PrecastCobiaxFloor derives directly from RootElement. Its key and name are resolved from
        /// its own registration.
        /// </summary>
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(PrecastCobiaxFloor)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(PrecastCobiaxFloor)); } }

    }
}
