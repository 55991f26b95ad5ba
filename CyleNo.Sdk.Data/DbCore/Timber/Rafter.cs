/*
 * Registers Rafter as a timber-model element type via DbType, leaving everything else to
 * RootElement.
 */
using System;
using CyleNo.Sdk.Data.DbCore.Building;
using CyleNo.Sdk.Data.TenantDto;
using CyleNo.Sdk.IfcData;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.DbCore.Timber
{
    [DbType("927A24ED-F400-466A-AED1-AD60F8AC79C9",DbObjectType.Element,DbLayer.TimberModel)]
    public class Rafter : RootElement
    {
        public override string ObjectName
        {
            get { return DbObjectList.Objectname(typeof(Rafter)); }
        }

        /// <summary>
        /// The getter always returns Rafter's key from DbObjectList, whatever the inherited setter
        /// stored.
        /// </summary>
        public override Guid Elementtyp
        {
            get
            {
                return DbObjectList.GetKey(typeof(Rafter));
            }
        }
    }
}
