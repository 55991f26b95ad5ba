/*
 * Registers GeneralTimberElement as a timber-model element type via DbType, with all data handling
 * inherited from RootElement.
 */
using System;
using CyleNo.Sdk.Data.DbCore.Building;
using CyleNo.Sdk.Data.TenantDto;
using CyleNo.Sdk.IfcData;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.DbCore.Timber
{
    [DbType("06506433-9E10-4B63-A188-2C2715CF09E9",DbObjectType.Element,DbLayer.TimberModel)]
    public class GeneralTimberElement: RootElement
    {
        public override string ObjectName
        {
            get
            {
                return DbObjectList.Objectname(typeof(GeneralTimberElement));
            }
        }

        /// <summary>
        /// The getter always returns the key looked up for this class, ignoring any value set
        /// through the inherited setter.
        /// </summary>
        public override Guid Elementtyp
        {
            get
            {
                return DbObjectList.GetKey(typeof(GeneralTimberElement));
            }
        }
    }
}
