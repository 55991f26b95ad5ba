/*
 * Links a relating and a related element through entries in the Connections group; it is
 * registered as a Connection object kind.
 */
using System;
using CyleNo.Sdk.Data.DbCore.Building;
using CyleNo.Sdk.IfcData;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.DbCore.Connection
{
    [DbType("68FFA0E5-ED15-4BCB-90BF-2B6F1EC1ABB7", DbObjectType.Connection, DbLayer.Connection)]
    public class RelConnectsElements : ConnectionElement
    {
        #region Properties
        public override string ObjectName => DbObjectList.Objectname(typeof(RelConnectsElements));
        public override Guid Elementtyp => DbObjectList.GetKey(typeof(RelConnectsElements));

        /// <summary>
        /// The key embeds OrderNumber, with null treated as 0: OrderNumber 2 uses
        /// Connection-RelatingElement.2, so changing OrderNumber later points this property at a
        /// different entry.
        /// </summary>
        [JsonIgnore()]
        public Guid? RelatingElement { get => GetGuidProperty("Connections", "Connection-RelatingElement." + OrderNumber.GetValueOrDefault(0).ToString()); set => AddProperty("Connections", "Connection-RelatingElement." + OrderNumber.GetValueOrDefault(0).ToString(), value); }



        /// <summary>
        /// The related element uses a single key with no number.
        /// </summary>
        [JsonIgnore()]
        public Guid? RelatedElement { get => GetGuidProperty("Connections", "Connection-RelatedElement"); set => AddProperty("Connections", "Connection-RelatedElement", value); }
        #endregion

    }
}
