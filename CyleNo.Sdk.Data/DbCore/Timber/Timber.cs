/*
 * Registers Timber as a timber-model element type through DbType; storage and serialization come
 * from RootElement.
 */
using System;
using CyleNo.Sdk.Data.DbCore.Building;
using CyleNo.Sdk.Data.TenantDto;
using CyleNo.Sdk.IfcData;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.DbCore.Timber
{
    [DbType("1E36F9F9-5D1F-4BF7-813F-1523B6C2D99E",DbObjectType.Element,DbLayer.TimberModel)]
    public class Timber : RootElement
    {
        public override string ObjectName
        {
            get
            {
                return DbObjectList.Objectname(typeof(Timber));
            }
        }
        /// <summary>
        /// Always returns the key looked up for Timber, ignoring any value set through the
        /// inherited setter.
        /// </summary>
        public override Guid Elementtyp
        {
            get
            {
                return DbObjectList.GetKey(typeof(Timber));
            }
        }
    }
}
