/*
 * Plain data record describing a named CSG parameter, linked by GUID to an attribute and to a
 * geometry type.
 */
using System;
namespace CyleNo.Sdk.Data.DbCore.CSG
{
    public class CSGObjectParameter
    {
        public Guid Id { get; set; }

        public virtual Guid FreeAttribId { get; set; }

        public virtual string VarName { get; set; }

        public virtual string Description { get; set; }

        public virtual Guid GeometryType { get; set; }
    }
}
