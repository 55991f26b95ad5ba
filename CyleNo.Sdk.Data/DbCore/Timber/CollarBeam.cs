/*
 * Registers CollarBeam as a timber-model element type through DbType, reusing everything else from
 * RootElement.
 */
using System;
using CyleNo.Sdk.Data.DbCore.Building;
using CyleNo.Sdk.Data.TenantDto;
using CyleNo.Sdk.IfcData;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.DbCore.Timber
{
    [DbType("0AE1F6DA-B453-47D6-A406-E2FFA477118A",DbObjectType.Element,DbLayer.TimberModel)]
    public class CollarBeam : RootElement
    {       
        public override string ObjectName
        {
            get { return DbObjectList.Objectname(typeof(CollarBeam)); }
        }

        /// <summary>
        /// The getter returns the key DbObjectList holds for this class, whatever was assigned
        /// through the inherited setter.
        /// </summary>
        public override Guid Elementtyp
        {
            get
            {
                return DbObjectList.GetKey(typeof(CollarBeam));
            }
        }
    }
}
