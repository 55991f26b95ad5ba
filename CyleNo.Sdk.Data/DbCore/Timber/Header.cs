/*
 * Registers Header as a timber-model element type through DbType; all other behaviour is
 * RootElement's.
 */
using System;
using CyleNo.Sdk.Data.DbCore.Building;
using CyleNo.Sdk.Data.TenantDto;
using CyleNo.Sdk.IfcData;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.DbCore.Timber
{
    [DbType("A6AA86E6-BA70-42C7-AB6C-340ED5BF9D19",DbObjectType.Element,DbLayer.TimberModel)]
    public class Header : RootElement
    {
        public override string ObjectName
        {
            get
            {
                return DbObjectList.Objectname(typeof(Header));
            }
        }

        /// <summary>
        /// Always answers with the key DbObjectList gives for Header, whatever was set through the
        /// inherited setter.
        /// </summary>
        public override Guid Elementtyp
        {
            get
            {
                return DbObjectList.GetKey(typeof(Header));
            }
        }
    }
}
