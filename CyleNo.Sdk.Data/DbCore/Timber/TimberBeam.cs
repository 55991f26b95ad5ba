/*
 * Registers TimberBeam as a timber-model element type via DbType, relying on RootElement for
 * everything else.
 */
using System;
using CyleNo.Sdk.Data.DbCore.Building;
using CyleNo.Sdk.Data.TenantDto;
using CyleNo.Sdk.IfcData;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.DbCore.Timber
{
    [DbType("4FB5D11A-E3E6-44B7-B707-4BB22B63A29A",DbObjectType.Element,DbLayer.TimberModel)]
    public class TimberBeam : RootElement
    {
        public override string ObjectName
        {
            get { return DbObjectList.Objectname(typeof(TimberBeam)); }
        }

        /// <summary>
        /// Reads always return TimberBeam's key from DbObjectList, ignoring the inherited setter.
        /// </summary>
        public override Guid Elementtyp
        {
            get
            {
                return DbObjectList.GetKey(typeof(TimberBeam));
            }
        }
    }
}
