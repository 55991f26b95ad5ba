/*
 * ReinforcementGroup subtype on the concrete-design layer that adds two geometry accessors over
 * the property store: a CSG tree kept as serialized text and a picture kept as raw bytes. Both are
 * hidden from Json.NET.
 */
using System;
using Newtonsoft.Json;
using CyleNo.Sdk.Data.DbCore.CSG;

namespace CyleNo.Sdk.Data.DbCore.Reinforcement
{
    /// <summary>
    /// *ObjectCategory* *Attributes* <Object>
    /// </summary>
    [DbType("DA1A01CE-E160-4092-A97D-09A15E376750", DbObjectType.Element, IfcData.DbLayer.ConcreteConstructionDesignModel)]
    public class ReinforcingBar : ReinforcementGroup
    {
        public override string ObjectName { get { return DbObjectList.Objectname(typeof(ReinforcingBar)); } }
        public override Guid Elementtyp { get { return DbObjectList.GetKey(typeof(ReinforcingBar)); } }

        /// <summary>
        /// <CSG>  CSG
        /// </summary>
        [JsonIgnore]
        public CSGTree CSG
        {
            // The null check on the raw property avoids deserializing a missing value, so an unset
            // CSG reads as null instead of going to CSGTree.Deserialize.
            get { return GetProperty("Geometry.CSG") == null ? null :  CSGTree.Deserialize(GetStringProperty("Geometry.CSG")); }
            // The value must not be null, because Serialize is called on it before it is stored.
            set { AddProperty("Geometry.CSG", value.Serialize()); }
        }

        /// <summary>
        /// <PicCSGTree> CSG Picture
        /// </summary>
        [JsonIgnore]
        public byte[] CSGTreePicture
        {
            // The getter reads group "Geometry" with key "CSGTree" through the two-argument
            // overload, whereas the setter passes a single dotted key.
            get { return GetByteArrayProperty("Geometry", "CSGTree"); }
            set { AddProperty("Geometry.CSGTree", value); }
        }
    }
}
