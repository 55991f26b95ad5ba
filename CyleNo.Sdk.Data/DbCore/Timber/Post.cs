/*
 * Registers Post as a timber-model element type via DbType; all further behaviour is inherited
 * from RootElement.
 */
using System;
using CyleNo.Sdk.Data.DbCore.Building;
using CyleNo.Sdk.Data.TenantDto;
using CyleNo.Sdk.IfcData;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.DbCore.Timber
{
    [DbType("E5CB5ADE-CFB9-4B06-BB78-0AB1FE0233FF",DbObjectType.Element,DbLayer.TimberModel)]
    public class Post : RootElement
    {
        public override string ObjectName
        {
            get { return DbObjectList.Objectname(typeof(Post)); }
        }
        /// <summary>
        /// Reads always return the key looked up for Post, ignoring the inherited setter.
        /// </summary>
        public override Guid Elementtyp
        {
            get
            {
                return DbObjectList.GetKey(typeof(Post));
            }
        }
    }
}
