/*
 * Registers SupportingPurlin as a timber-model element type via DbType and otherwise reuses
 * RootElement.
 */
using System;
using CyleNo.Sdk.Data.DbCore.Building;
using CyleNo.Sdk.Data.TenantDto;
using CyleNo.Sdk.IfcData;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.DbCore.Timber
{
    [DbType("2ECF580B-AD08-45ED-A0B2-4B04BD294535",DbObjectType.Element, DbLayer.TimberModel)]
    public class SupportingPurlin : RootElement
    {
        public override string ObjectName
        {
            get { return DbObjectList.Objectname(typeof(SupportingPurlin)); }
        }
        /// <summary>
        /// Reads always return SupportingPurlin's key from DbObjectList, whatever the inherited
        /// setter stored.
        /// </summary>
        public override Guid Elementtyp
        {
            get
            {
                return DbObjectList.GetKey(typeof(SupportingPurlin));
            }
        }
    }
}
