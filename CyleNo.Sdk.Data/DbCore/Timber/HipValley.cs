/*
 * Registers HipValley as a timber-model element type through DbType; storage and serialization
 * come from RootElement.
 */
using System;
using CyleNo.Sdk.Data.DbCore.Building;
using CyleNo.Sdk.Data.TenantDto;
using CyleNo.Sdk.IfcData;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.DbCore.Timber
{
    [DbType("B2C5F442-CF18-4DE0-8DD6-D98604007D2F",DbObjectType.Element,DbLayer.TimberModel)]
    public class HipValley : RootElement
    {
        public override string ObjectName
        {
            get
            {
                return DbObjectList.Objectname(typeof(HipValley));
            }
        }

        /// <summary>
        /// Reads always return the key looked up for HipValley, ignoring any value set through the
        /// inherited setter.
        /// </summary>
        public override Guid Elementtyp
        {
            get
            {
                return DbObjectList.GetKey(typeof(HipValley));
            }
        }
    }
}
