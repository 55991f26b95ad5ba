/*
 * Base type for the revision-comparison markers. It holds a settable type key that falls back to
 * its own lookup, a colour that subclasses supply, and an optional compareTo value.
 */
using System;

namespace CyleNo.Sdk.Data.DbCore.Revision
{
    /// <summary>
    /// *ObjectCategory* *BasicProperties* <ObjectType>
    /// </summary>
    [DbType("8FDB13A4-92C3-49FD-B074-7C481D601274", DbObjectType.Element, IfcData.DbLayer.RevisionComparison)]
    public class RevisionComparison: DtObject
    {
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(RevisionComparison)); } }
        /// <summary>
        /// The key is cached here and filled lazily on the first read while it is still Guid.Empty.
        /// Setting it back to Guid.Empty makes the next read repeat the lookup.
        /// </summary>
        private Guid _elementTyp = Guid.Empty;
        /// <summary>
        /// <Elementtyp> Type GUID 
        /// </summary>
        public override Guid Elementtyp { get { if (_elementTyp == Guid.Empty)_elementTyp = DbObjectList.GetKey(typeof(RevisionComparison)); return _elementTyp; } set { _elementTyp = value; } }

        public virtual int Color { get; }

        /// <summary>
        /// When CompareTo is null, Json.NET leaves the "compareTo" member out of the output
        /// entirely.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("compareTo", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int? CompareTo { get; set; }
    }
}
