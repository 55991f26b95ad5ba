/*
 * Plain data record for one CSG geometry piece: raw bytes, a one-character type code and a
 * geometry-type GUID.
 */
using System;

namespace CyleNo.Sdk.Data.DbCore.CSG
{
    public class CSGObjectGeometry
    {
        public Guid Id { get; set; }


        public virtual byte[] Geometry { get; set; }

        public virtual Char Type { get; set; }

        public virtual Guid GeometryType { get; set; }
    }
}
