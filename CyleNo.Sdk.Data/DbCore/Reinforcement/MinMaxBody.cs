using System;
 

namespace CyleNo.Sdk.Data.DbCore.Reinforcement
{
    /// <summary>
    /// *ObjectCategory* *Attributes* <Object>
    /// </summary>
    [DbType("6DF9DEEB-8A92-4B44-9505-3DDCEA22520C", DbObjectType.Element, IfcData.DbLayer.General)]
    public class MinMaxBody : Building.RootElement
    {
        /// <summary>
        /// This class sits in the Reinforcement namespace but is registered on the General layer and
        /// derives from RootElement.
        /// </summary>
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(MinMaxBody)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(MinMaxBody)); } }

    }
}
