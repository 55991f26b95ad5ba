/*
 * Revision-comparison element type that derives from RevisionComparison, replacing its type key
 * with its own lookup and giving a fixed display colour.
 */
using System;

namespace CyleNo.Sdk.Data.DbCore.Revision
{
    /// <summary>
    /// *ObjectCategory* *BasicProperties* <ObjectType>
    /// </summary>
    [DbType("4C731362-A113-4DF1-8702-E4A7D0BC0872", DbObjectType.Element, IfcData.DbLayer.RevisionComparison)]
    public class DeletedObject : RevisionComparison
    {
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(DeletedObject)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(DeletedObject)); } }
        /// <summary>
        /// The hex string is parsed on every read. Because the top bit is set, the parse wraps to a
        /// negative int: FFFFFF00 becomes -256.
        /// </summary>
        public override int Color => Convert.ToInt32("FFFFFF00", 16);
    }
}
