/*
 * Registers TimberObject as an element type via DbType under DbLayer.BuildingModel, with all
 * behaviour inherited from RootElement.
 */
using System;
using CyleNo.Sdk.Data.DbCore.Building;
using CyleNo.Sdk.Data.TenantDto;
using CyleNo.Sdk.IfcData;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.DbCore.Timber
{
    [DbType("63B069D2-81DF-4418-91DE-8A954FA12924",DbObjectType.Element,DbLayer.BuildingModel)]
    public class TimberObject : RootElement
    {
        public override string ObjectName
        {
            get { return DbObjectList.Objectname(typeof (TimberObject)); }
        }

        /// <summary>
        /// Always returns the key DbObjectList holds for TimberObject, whatever the inherited
        /// setter stored.
        /// </summary>
        public override Guid Elementtyp
        {
            get
            {
                return DbObjectList.GetKey(typeof(TimberObject));
            }
        }
    }
}
