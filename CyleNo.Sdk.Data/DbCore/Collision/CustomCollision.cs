/*
 * Collision-layer object whose name and type key are supplied at runtime through its two setters
 * instead of coming from the registry.
 */
using System;
using CyleNo.Sdk.IfcData;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.DbCore.Collision
{
    [DbType("00000000-FC9A-4FD2-B16A-000000000000", DbObjectType.ClashFilter, DbLayer.CollisionModel)]
    public class CustomCollision : DtObject
    {
        private Guid _customElementType;
        /// <summary>
        /// Holds the registered name until SetObjectName replaces it.
        /// </summary>
        private string _objectName = DbObjectList.Objectname(typeof(CustomCollision));

        public void SetObjectName(string objectName)
        {
            _objectName = objectName;
        }

        public void SetCustomElementType(Guid customElementType)
        {
            _customElementType = customElementType;
        }
        /// <summary>
        /// LayerId is always the collision-model discipline; DefaultValueHandling.Ignore leaves it
        /// out of JSON when it equals Guid.Empty.
        /// </summary>
        [JsonProperty("layerid", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public override Guid LayerId => DbLayerHandler.GetDiscipline(DbLayer.CollisionModel);
        public override string ObjectName => _objectName;

        /// <summary>
        /// Guid.Empty until SetCustomElementType is called.
        /// </summary>
        public override Guid Elementtyp => _customElementType;
    }
}
