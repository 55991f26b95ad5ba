/*
 * Base for element-level collision records. Name and type key can be set, with the registered
 * values as defaults, and ConnectedElement links to the colliding element through the Relation
 * group.
 */
using System;
using CyleNo.Sdk.IfcData;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.DbCore.Collision
{
    [DbType("D30EA400-FC9A-4FD2-B16A-12C2BFAED640", DbObjectType.Element, DbLayer.CollisionModel)]

    public class ElementCollision : DtObject
    {
        public void SetObjectName(string objectName)
        {
            _objectName = objectName;
        }

        private Guid _elementTyp = Guid.Empty;

        private string _objectName = DbObjectList.Objectname(typeof(ElementCollision));
        public override string ObjectName => _objectName;

        public override Guid Elementtyp
        {
            get
            {
                // Resolved lazily. Subclasses that override Elementtyp or ObjectName with fixed
                // lookups never read these fields, so values set here are not returned for them.
                if (_elementTyp == Guid.Empty) _elementTyp = DbObjectList.GetKey(typeof(ElementCollision));
                return _elementTyp;
            }
            set => _elementTyp = value;
        }

        #region Declarations

        /// <summary>
        /// Setting also writes the relation kind Element-Element, even when the value is null.
        /// </summary>
        [JsonIgnore()]
        public Guid? ConnectedElement { get => GetGuidProperty("Relation", "Object"); set { AddProperty("Relation", "Relation", "Element-Element"); AddProperty("Relation", "Object", value); } }

        #endregion

    }
}
