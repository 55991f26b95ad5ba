/*
 * Registers RoofBeam as a timber-model element type through DbType; everything else is inherited
 * from RootElement.
 */
using System;
using CyleNo.Sdk.Data.DbCore.Building;
using CyleNo.Sdk.Data.TenantDto;
using CyleNo.Sdk.IfcData;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.DbCore.Timber
{
    [DbType("3173C8B6-7878-4007-A713-AC7CEF1ED539",DbObjectType.Element,DbLayer.TimberModel)]
    public class RoofBeam : RootElement
    {
        public override string ObjectName
        {
            get
            {
                return DbObjectList.Objectname(typeof(RoofBeam));
            }
        }

        /// <summary>
        /// Always returns the key DbObjectList gives for RoofBeam, ignoring values set through the
        /// inherited setter.
        /// </summary>
        public override Guid Elementtyp
        {
            get
            {
                return DbObjectList.GetKey(typeof(RoofBeam));
            }
        }
    }
}
