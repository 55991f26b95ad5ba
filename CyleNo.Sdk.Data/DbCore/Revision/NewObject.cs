/*
 * Derives from RevisionComparison on the revision-comparison layer. It overrides the object name,
 * the type key and the colour that the base leaves at zero.
 */
using System;

namespace CyleNo.Sdk.Data.DbCore.Revision
{
    /// <summary>
    /// *ObjectCategory* *BasicProperties* <ObjectType>
    /// </summary>
    [DbType("3957AB72-08EE-4A1E-B6E0-23ECE985009C", DbObjectType.Element, IfcData.DbLayer.RevisionComparison)]
    public class NewObject : RevisionComparison
    {
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(NewObject)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(NewObject)); } }
        /// <summary>
        /// The string is reparsed on each get. A set high bit makes it negative: FF00FF00 parses to
        /// -16711936.
        /// </summary>
        public override int Color => Convert.ToInt32("FF00FF00", 16);
    }
}
