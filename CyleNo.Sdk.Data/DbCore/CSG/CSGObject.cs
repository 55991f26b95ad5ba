/*
 * Holds one CSG object: an identifier, a geometry-type GUID, and lists of parameters and geometry
 * pieces that start empty rather than null.
 */
using System;
using System.Collections.Generic;

namespace CyleNo.Sdk.Data.DbCore.CSG
{
    public class CSGObject
    {
        public Guid Id { get; set; }

        public Guid GeometryType { get; set; }

        public virtual List<CSGObjectParameter> Parameters { get; set; } = new List<CSGObjectParameter>();


        public virtual List<CSGObjectGeometry> Geometry { get; set; } = new List<CSGObjectGeometry>();
    }
}
