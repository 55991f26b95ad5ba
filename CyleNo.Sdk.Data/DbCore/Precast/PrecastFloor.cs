using System;

namespace CyleNo.Sdk.Data.DbCore.Precast
{
    /// <summary>
    /// Mit dieser Klasse können Elementdecken (z.B. Filigrandecken) zur Montageplanung erzeugt werden. Diese Decken können in den Ausschluss eingesetzt werden.
    /// </summary>
    [DbType("BCF4962E-64FA-4241-9946-0A6DF87CDDC0", DbObjectType.Element,IfcData.DbLayer.PrecastModel)]
    public class PrecastFloor : Building.RootElement
    {
        /// <summary>
        /// PrecastFloor is a precast floor that can be placed in a cut-out. Its key and name are
        /// resolved from its own registration.
        /// </summary>
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(PrecastFloor)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(PrecastFloor)); } }

    }
}
