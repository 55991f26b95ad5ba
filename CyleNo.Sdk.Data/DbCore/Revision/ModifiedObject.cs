/*
 * Subtype of RevisionComparison on the revision-comparison layer. It overrides the name, the
 * lazily cached base type key and the colour with values of its own.
 */
using System;

namespace CyleNo.Sdk.Data.DbCore.Revision
{
    /// <summary>
    /// *ObjectCategory* *BasicProperties* <ObjectType>
    /// </summary>
    [DbType("DE790796-62BE-4CC3-BC17-5D06563C041F", DbObjectType.Element, IfcData.DbLayer.RevisionComparison)]
    public class ModifiedObject : RevisionComparison
    {
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(ModifiedObject)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(ModifiedObject)); } }
        /// <summary>
        /// The parse runs on every access. With the high bit set, FF0000FF comes out as the
        /// negative Int32 -16776961 rather than an overflow.
        /// </summary>
        public override int Color => Convert.ToInt32("FF0000FF", 16);
    }
}
