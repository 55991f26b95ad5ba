/*
 * Registers HipValleyRafter as a timber-model element type via DbType and otherwise relies on
 * RootElement.
 */
using System;
using CyleNo.Sdk.Data.DbCore.Building;
using CyleNo.Sdk.Data.TenantDto;
using CyleNo.Sdk.IfcData;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.DbCore.Timber
{
    [DbType("F565D096-A4FA-4549-88F9-1AC3376D7439",DbObjectType.Element,DbLayer.TimberModel)]
    public class HipValleyRafter : RootElement
    {       
        public override string ObjectName
        {
            get
            {
                return DbObjectList.Objectname(typeof(HipValleyRafter));
            }
        }

        /// <summary>
        /// Every read returns the key DbObjectList holds for HipValleyRafter, regardless of what
        /// the inherited setter stored.
        /// </summary>
        public override Guid Elementtyp
        {
            get
            {
                return DbObjectList.GetKey(typeof(HipValleyRafter));
            }
        }
    }
}
