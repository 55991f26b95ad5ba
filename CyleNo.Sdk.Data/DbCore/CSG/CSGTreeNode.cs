/*
 * Plain data record for one CSG tree node; the class holds no child references, and its position
 * is carried as a Hierarchy string.
 */
using System;

namespace CyleNo.Sdk.Data.DbCore.CSG
{
    public class CSGTreeNode
    {
        public Guid Id { get; set; }

        public virtual short NodeType { get; set; }

        public virtual string Hierarchy { get; set; }

        public virtual CSGObject Object { get; set; }

        public virtual short GeomType { get; set; }
    }
}
