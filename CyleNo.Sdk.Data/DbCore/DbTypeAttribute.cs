/*
 * Class attribute carrying a type's GUID key as a string, its DbObjectType and its DbLayer, which
 * DbObjectList reads to register the class, defaulting to Element and Unknown.
 */
using CyleNo.Sdk.IfcData;
using System;

namespace CyleNo.Sdk.Data.DbCore
{
    [AttributeUsage(AttributeTargets.Class)]
    public class DbTypeAttribute : Attribute
    {
        public DbTypeAttribute(string id, DbObjectType dbObjectType = DbObjectType.Element, DbLayer layer = DbLayer.Unknown)
        {
            Id = id;
            DbObjectType = dbObjectType;
            Layer = layer;
        }

        public string Id { get; protected set; }

        public DbObjectType DbObjectType { get; protected set; }

        public DbLayer Layer { get; protected set; }
    }
}
