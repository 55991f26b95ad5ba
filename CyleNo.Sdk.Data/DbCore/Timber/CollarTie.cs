/*
 * Registers CollarTie as a timber-model element type via DbType; behaviour comes from RootElement.
 */
using System;
using CyleNo.Sdk.Data.DbCore.Building;
using CyleNo.Sdk.Data.TenantDto;
using CyleNo.Sdk.IfcData;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.DbCore.Timber
{
    [DbType("5D20C3C7-5089-47D3-BCBA-B519B8D579CA",DbObjectType.Element,DbLayer.TimberModel)]
    public class CollarTie : RootElement
    {
        public override string ObjectName
        {
            get { return DbObjectList.Objectname(typeof(CollarTie)); }
        }

        /// <summary>
        /// Reads ignore the inherited setter and always return the key looked up for CollarTie.
        /// </summary>
        public override Guid Elementtyp
        {
            get
            {
                return DbObjectList.GetKey(typeof(CollarTie));
            }
        }
    }

}
