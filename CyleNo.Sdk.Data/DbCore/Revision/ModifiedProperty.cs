/*
 * Revision-comparison element type derived from RevisionComparison. Its overrides give it its own
 * name, type key and a constant colour instead of the base's default of zero.
 */
using System;

namespace CyleNo.Sdk.Data.DbCore.Revision
{
    /// <summary>
    /// *ObjectCategory* *BasicProperties* <ObjectType>
    /// </summary>
    [DbType("193FB85E-72BD-435F-9B9D-28441C297F2A", DbObjectType.Element, IfcData.DbLayer.RevisionComparison)]
    public class ModifiedProperty : RevisionComparison
    {
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(ModifiedProperty)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(ModifiedProperty)); } }
        /// <summary>
        /// The base-16 parse happens per read, and the value wraps into the negative range:
        /// FF9832FF yields -6802689.
        /// </summary>
        public override int Color => Convert.ToInt32("FF9832FF", 16);
    }
}
