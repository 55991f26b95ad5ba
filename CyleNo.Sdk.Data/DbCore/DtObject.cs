/*
 * Defines the base type for stored model objects: identity (Id, Parent), a type tag, a tree of
 * children and relations, and a set of attribute groups keyed by lower-cased group name. Several
 * named properties such as Name, Nr or Division are not fields. They read and write entries in
 * these groups through the AddProperty and Get…Property helpers, which take either a group and a
 * property or a dotted "Group.property" name. AttributeGroups holds the values, and
 * LocalizedAttributeGroups keeps the group's first-used spelling under the same lower-case key. On
 * deserialization, the nested converter picks the concrete subclass from the "type" or
 * "elementtyp" field written by the Type and Elementtyp properties.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using CyleNo.Sdk.Data.Content;
using CyleNo.Sdk.Data.Converter;
using CyleNo.Sdk.Data.TenantDto;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CyleNo.Sdk.IfcData;

namespace CyleNo.Sdk.Data.DbCore
{
    /// <summary>
    /// Routes deserialization of every value typed as DtObject, including the items of Children,
    /// through CustomConverter, so the concrete subclass is chosen from the JSON.
    /// </summary>
    [JsonConverter(typeof(CustomConverter))]
    public abstract class DtObject
    {
        /// <summary>
        /// Maps a JSON object to an instance of the matching subclass: "type" wins over
        /// "elementtyp", and objects with neither yield an AbstractProperty.
        /// </summary>
        private class CustomConverter : JsonCreationConverter<DtObject>
        {
            protected override DtObject Create(Type objectType, JObject jObject)
            {
                JProperty jType = jObject.Property("type");
                if (jType != null)
                {
                    // The "type" value is the class name emitted by the Type property, e.g.
                    // "Rafter" for a Rafter, and is handed to DbObjectList.Create as a string.
                    return (DtObject) DbObjectList.Create((string)jType.Value);
                }

                jType = jObject.Property("elementtyp");
                if (jType != null)
                {
                    // Guid.Parse throws FormatException on a value that is not a GUID, so a
                    // malformed elementtyp ends deserialization here instead of falling back.
                    Guid key = Guid.Parse(jType.Value.ToString());
                    // An empty key falls through to AbstractProperty; the serializer itself leaves
                    // Elementtyp out when it holds the default value.
                    if (key != Guid.Empty)
                    {
                        return (DtObject) DbObjectList.Create(key);
                    }
                }

                return new AbstractProperty();
            }
        }

        /// <summary>
        /// Each subclass supplies its own name; ObjectType parses it into DbObjectType.
        /// </summary>
        [JsonIgnore]
        public abstract string ObjectName { get; }

        [JsonProperty("id")]
        public Guid Id { get; set; }

        /// <summary>
        /// Left out of JSON while null; AddChild and SetId set it on child nodes.
        /// </summary>
        [JsonProperty("parent", NullValueHandling = NullValueHandling.Ignore)]
        public Guid? Parent { get; set; }

        [JsonProperty("type")]
        public virtual string Type
        {
            // Uses the runtime class, not the declared one, unless a subclass overrides it, so a
            // Rafter held as DtObject still writes "Rafter", which CustomConverter reads back.
            get { return GetType().Name; }
        }

        /// <summary>
        /// Subclasses override the getter to return their registered key; default Guid values are
        /// left out of JSON.
        /// </summary>
        [JsonProperty("elementtyp", DefaultValueHandling = DefaultValueHandling.Ignore), ]
        public virtual Guid Elementtyp { get; set; }

        [JsonIgnore]
        public virtual Guid TypeElement
        {
            // Stored as Element.TypeElementId in the attribute groups; reads Guid.Empty when that
            // entry is absent.
            get { return GetGuidProperty("Element", "TypeElementId") ?? Guid.Empty; }
            set
            {
                // Guid.Empty is ignored rather than stored, so this setter cannot clear an
                // existing TypeElementId; DeleteProperty does that.
                if (value != Guid.Empty)
                    AddProperty("Element", "TypeElementId", value, true);
            }
        }

        [JsonProperty("layerid", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public virtual Guid LayerId
        {
            // Recomputed from Elementtyp through DbObjectList.Discpline on every read, so it is
            // written to JSON but has no setter to take a value back.
            get { return GetLayer(); }
        }

        [JsonIgnore]
        public virtual bool IsParent
        {
            // True as soon as a Children list exists, even an empty one; AddChild creates the list
            // on first use.
            get { return Children != null; }
        }

        /// <summary>
        /// Keys are lower-cased group names, e.g. "general"; PropertyTable and AddProperty
        /// lower-case the group before every lookup.
        /// </summary>
        [JsonProperty("attributes", NullValueHandling = NullValueHandling.Ignore)]
        public IDictionary<string, DtoAttributesGroup> AttributeGroups { get; set; }

        /// <summary>
        /// Uses the same lower-case keys as AttributeGroups, each mapped to the group name as first
        /// passed in, e.g. "general" to "General".
        /// </summary>
        [JsonProperty("localizedAttributeGroups", NullValueHandling = NullValueHandling.Ignore)]
        public IDictionary<string, string> LocalizedAttributeGroups { get; set; }

        [JsonProperty("objectsattributes", NullValueHandling = NullValueHandling.Ignore)]
        public IList<DtoObjectsAttributes> ObjectsAttributes { get; set; }

        [JsonProperty("children", NullValueHandling = NullValueHandling.Ignore)]
        public IList<DtObject> Children { get; set; }

        [JsonProperty("relations", NullValueHandling = NullValueHandling.Ignore)]
        public IList<Connection.ConnectionElement> Connections { get; set; }

        /// <summary>
        /// When set, AddPropertyTable prefixes property names with the free attribute id taken from
        /// DbPropertyAttribute.
        /// </summary>
        [JsonIgnore]
        public virtual bool WithFreeAttrId { get; set; }

        /// <summary>
        /// Both dictionaries start empty so the property helpers can write at once; Children and
        /// Connections stay null until assigned.
        /// </summary>
        protected DtObject()
        {
            AttributeGroups = new Dictionary<string, DtoAttributesGroup>();
            LocalizedAttributeGroups = new Dictionary<string, string>();
        }

        [JsonIgnore]
        public virtual string Name
        {
            // Name lives in the General group and is separate from DisplayName, a plain field
            // serialized as "name".
            get { return GetStringProperty("General", "Name"); }
            set { AddProperty("General", "Name", value, true); }
        }

        [JsonProperty("name", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string DisplayName { get; set; }

        [JsonIgnore]
        public string Description
        {
            get { return GetStringProperty("General", "Description"); }
            set { AddProperty("General", "Description", value, true); }
        }

        [JsonIgnore]
        public virtual int? Nr
        {
            // Read through GetIntProperty, so a missing Element group gives null rather than 0.
            get { return GetIntProperty("Element", "Nr"); }
            set { AddProperty("Element", "Nr", value, true); }
        }

        [JsonIgnore]
        public virtual int? OrderNumber
        {
            get { return GetIntProperty("General", "OrderNumber"); }
            set { AddProperty("General", "OrderNumber", value, true); }
        }

        [JsonIgnore]
        public Guid? LogParentID
        {
            get { return GetGuidProperty("Element", "LogParentID"); }
            // AddGuidProperty retries with the GUID's string form if the group rejects the Guid?
            // with ArgumentOutOfRangeException; Division does the same, CreatedBy writes without
            // that retry.
            set { AddGuidProperty("Element", "LogParentID", value); }
        }

        [JsonIgnore]
        public virtual Guid? Division
        {
            get { return GetGuidProperty("Element", "DivisionID"); }
            set { AddGuidProperty("Element", "DivisionID", value); }
        }

        [JsonIgnore]
        public Guid? CreatedBy
        {
            get { return GetGuidProperty("ObjectLog", "CreatedBy"); }
            set { AddProperty("ObjectLog", "CreatedBy", value, true); }
        }

        [JsonProperty("chunksize", NullValueHandling = NullValueHandling.Ignore)]
        public virtual long? ChunkSize { get; set; }

        /// <summary>
        /// Changes this object's Id and re-points the Parent of each direct child to it;
        /// grandchildren are untouched because their Parent is a child's Id.
        /// </summary>
        public void SetId(Guid guid)
        {
            Id = guid;
            // Auch bei Kindern des Root Elements müssen die Parents angepasst werden
            if (Children != null)
            {
                foreach (var node in Children)
                {
                    // Compared before Parent is overwritten: with Parent A and LogParentID A the
                    // LogParentID entry is deleted, with LogParentID C it is kept; two nulls also
                    // compare equal and trigger the delete.
                    if (node.LogParentID == node.Parent)
                    {
                        node.DeleteProperty("Element", "LogParentID");
                    }
                    node.Parent = guid;
                }
            }
        }
        
        public Guid GetLayer()
        {
            // Discipline layer id for this object's Elementtyp; LayerId exposes the same value.
            return DbObjectList.Discpline(Elementtyp);
        }
        
        public DbLayer GetDiscipline()
        {
            // Resolves the same layer id to a DbLayer through DbLayerHandler.
            return DbLayerHandler.GetLayer(DbObjectList.Discpline(Elementtyp));
        }

        /// <summary>
        /// Fast converts the object to an enum (for switch cases).
        /// </summary>
        public DbObjectType ObjectType()
        {
            // Enum.TryParse is case-sensitive here, so ObjectName must match the enum member's
            // spelling exactly.
            if (Enum.TryParse(ObjectName, out DbObjectType result))
                return result;
            // Checked only after the parse fails, so a CustomCollision whose ObjectName parses
            // keeps that parsed value.
            if (this is Collision.CustomCollision)
                return DbObjectType.ClashFilter;

            // Any other unparsable name throws, so callers switching on the result never get an
            // unmatched value.
            throw new Exception("Unknown ObjectType: " + ObjectName);
        }

        /// <summary>
        /// fügt alle Properties von einem PropertyTable Objekt hinzu
        /// </summary>
        public bool AddPropertyTable(IJoinSplit table)
        {
            // Returns true if at least one property was written; a null table gives false.
            bool changed = false;
            if (table == null) return false;
            // Public properties of the table's runtime type, not only those declared on
            // IJoinSplit.
            PropertyInfo[] piArray = table.GetType().GetProperties();
            foreach (PropertyInfo pi in piArray)
            {
                bool ignore = false;
                // The value is read for every property before any filter, so each getter runs even
                // when the property is later skipped.
                object valueOfProperty = pi.GetValue(table, null);
                object[] attr = pi.GetCustomAttributes(typeof(DbObjectAttribute), false);
                if (attr.Length > 0)
                {
                    DbObjectAttribute objectAttr = attr[0] as DbObjectAttribute;
                    if (objectAttr != null)
                    {
                        // IgnoreOrConvert may replace the value through ref and returns true when
                        // the property is to be skipped.
                        ignore = objectAttr.IgnoreOrConvert(ref valueOfProperty);
                    }
                }

                // Namen für AddProperty als Default ist der Name der Variablen

                string propertyName = pi.Name;

                if (WithFreeAttrId)
                {
                    // bei WithFreeAttrId wird vor den name die ID gehängt
                    attr = pi.GetCustomAttributes(typeof(DbPropertyAttribute), false);
                    if (attr.Length > 0)
                    {
                        DbPropertyAttribute objectAttr = attr[0] as DbPropertyAttribute;
                        if (objectAttr != null)
                        {
                            // E.g. FreeAttribId 12 and property Width give "[12]Width"; properties
                            // without DbPropertyAttribute keep the plain name.
                            propertyName = "[" + objectAttr.FreeAttribId + "]" + pi.Name;
                        }
                    }
                }

                // Null values, read-only properties and ignored ones are skipped, so a null here
                // never overwrites an existing entry.
                if (valueOfProperty != null && pi.CanWrite && !ignore)
                {
                    // The group is table.tableName and the property name keeps its case; the
                    // three-argument AddProperty replaces existing entries.
                    AddProperty(table.tableName, propertyName, valueOfProperty);
                    changed = true;
                }
            }
            return changed;
        }

        public bool ExistPropertyTable(string group)
        {
            // Matching ignores the case of the group name because keys are stored lower-cased;
            // group must not be null.
            string name = group.ToLowerInvariant();

            return AttributeGroups != null && AttributeGroups.ContainsKey(name);
        }

        /// <summary>
        /// Returns the group, creating and registering it when createIfNotExist is set; null when
        /// it is missing and not created, or when AttributeGroups is null.
        /// </summary>
        public DtoAttributesGroup PropertyTable(string generalGroup, bool createIfNotExist)
        {
            string name = generalGroup.ToLowerInvariant();

            if (AttributeGroups != null)
            {
                AttributeGroups.TryGetValue(name, out var table);
                if (table == null & createIfNotExist)
                {
                    table = new DtoAttributesGroup();
                    AttributeGroups.Add(name, table);
                    // An existing localized entry is kept, so the first spelling recorded for a
                    // group stays.
                    if (!LocalizedAttributeGroups.ContainsKey(name))
                        LocalizedAttributeGroups.Add(name, generalGroup);
                }

                return table;
            }

            return null;
        }

        public bool DeletePropertyTable(string generalGroup)
        {
            string name = generalGroup.ToLowerInvariant();
            LocalizedAttributeGroups.Remove(name);
            // The return value reflects only the removal from AttributeGroups.
            return AttributeGroups.Remove(name);
        }

        public bool ExistProperty(string name)
        {
            // Expects exactly one dot: "Element.Nr" checks group "element" and property "nr",
            // while "Nr" or "A.B.C" give false.
            string[] names = name.Split('.');
            if (names.Length != 2)
                return false;

            string table = names[0].ToLowerInvariant();
            string property = names[1].ToLowerInvariant();

            return ExistProperty(table, property);
        }

        public bool ExistProperty(string generalGroup, string property)
        {
            DtoAttributesGroup table = PropertyTable(generalGroup, false);
            if (table == null) return false;
            return table.ExistProperty(property);
        }

        /// <summary>
        /// adds a freeattribute as new property
        /// </summary>
        public virtual bool AddProperty(Guid attributId, object value)
        {
            // Free attributes go into the Content group, keyed by the GUID's default string form;
            // GetProperty(DtoFreeAttribute) looks up the same key first.
            return AddProperty("Content",  attributId.ToString(), value);
        }

        /// <summary>
        /// adds a property with name CyleNo.table.property
        /// </summary>
        public bool AddProperty(string name, object value)
        {
            // Same one-dot rule as ExistProperty; the group keeps its case so
            // LocalizedAttributeGroups gets the caller's spelling, and only the property is
            // lower-cased.
            string[] names = name.Split('.');
            if (names.Length != 2)
                return false;

            string table = names[0];
            string property = names[1].ToLowerInvariant();

            return AddProperty(table, property, value);
        }

        /// <summary>
        /// Used by LogParentID and Division.
        /// </summary>
        internal bool AddGuidProperty(string generalGroup, string property, Guid? value, bool replaceIfExists = true)
        {
            try
            {
                return AddProperty(generalGroup, property, value, replaceIfExists);
            }
            catch (ArgumentOutOfRangeException)
            {
                // Fallback: the value is stored as its string form instead.
                return AddProperty(generalGroup, property, value.ToString(), replaceIfExists);
            }
        }

        /// <summary>
        /// The string-based write overloads end here.
        /// </summary>
        public bool AddProperty(string generalGroup, string property, object value, bool replaceIfExists = true)
        {
            string name = generalGroup.ToLowerInvariant();

            // A null dictionary is re-created already holding this group, so the PropertyTable
            // call below finds it instead of creating it.
            if (AttributeGroups == null)
                AttributeGroups = new Dictionary<string, DtoAttributesGroup> {{name, new DtoAttributesGroup()}};
            if (LocalizedAttributeGroups == null)
                LocalizedAttributeGroups = new Dictionary<string, string> {{name, generalGroup}};

            DtoAttributesGroup table = PropertyTable(generalGroup, true);
            // PropertyTable returns null only when AttributeGroups is null, which was handled
            // above, so the result comes from the group's own AddProperty.
            return table != null && table.AddProperty(property, value, replaceIfExists);
        }

        /// <param name="generalGroup">i.e. CyleNo.Element</param>
        /// <param name="property">i.e. CyleNo.element.name</param>
        public bool AddProperty(string generalGroup, string property, object value) 
        {
            try
            {
                return AddProperty(generalGroup, property, value, true);
            }
            catch (ArgumentOutOfRangeException)
            {
                // On ArgumentOutOfRangeException the write is retried once with replaceIfExists
                // false; a second exception propagates.
                return AddProperty(generalGroup, property, value, false);
            }
        }

        public bool AddProperty(DtoAttributDefinition definition, object value)
        {
            // No group is given, so the definition lands in DtoAttributesGroup.OthersGroupName.
            return AddProperty(definition, value, null as string);
        }

        public bool AddProperty(DtoAttributDefinition definition, object value, string generalGroup)
        {
            // Group, Value and Type are set on the object returned by Clone; the entry is keyed by
            // its Name as given, without lower-casing.
            DtoAttributDefinition def = (DtoAttributDefinition) definition.Clone();

            string propertyName = def.Name;
            if (generalGroup == null)
                generalGroup = DtoAttributesGroup.OthersGroupName;
            string group = generalGroup.ToLowerInvariant();
            def.Group = generalGroup;

            if (AttributeGroups == null)
                AttributeGroups = new Dictionary<string, DtoAttributesGroup> { { group, new DtoAttributesGroup() } };
            if (LocalizedAttributeGroups == null)
                LocalizedAttributeGroups = new Dictionary<string, string> { { group, generalGroup } };

            DtoAttributesGroup table = PropertyTable(generalGroup, true);
            // DateTime is converted before the value is stored and before the type name is taken,
            // so a DateTime with no Type gets Type "DateTimeOffset".
            if (value is DateTime)
                value = ((DateTime)value).ToDateTimeOffset();
            def.Value = value;
            if (def.Type == null)
                def.Type = value.GetType().Name;
            return table != null && table.AddProperty(propertyName, def);
        }

        /// <summary>
        /// gets a property with name CyleNo.table.property
        /// </summary>
        public object GetProperty(string name)
        {
            // Dotted form of GetProperty(group, property): exactly one dot and the property
            // lower-cased, otherwise null.
            string[] names = name.Split('.');
            if (names.Length != 2)
                return null;

            string table = names[0];
            string property = names[1].ToLowerInvariant();

            return GetProperty(table, property);
        }

        public object GetProperty(DtoFreeAttribute attribute)
        {
            // Checks the free-attribute slot written by AddProperty(Guid, value) first; a null
            // there, whether stored or missing, falls through to the name search.
            var result = GetProperty("Content", attribute.Id.ToString());
            if (result != null)
                return result;

            // Then every group is searched for an entry named attribute.Name, and the first hit in
            // dictionary enumeration order wins.
            foreach (var table in AttributeGroups.Values)
            {
                if (table.TryGetValue(attribute.Name, out result))
                    return result;
            }

            return null;
        }

        public object GetProperty(string group, string property)
        {
            // A missing group gives null; the check uses the lower-cased key, matching
            // PropertyTable.
            if (!ExistPropertyTable(group)) return null;

            return PropertyTable(group, false).GetProperty(property);
        }

        /// <summary>
        /// Retreives a property as byte array with name CyleNo.table.property
        /// </summary>
        public byte[] GetByteArrayProperty(string name)
        {
            // Every dotted typed getter below splits the same way: exactly one dot, property
            // lower-cased, and null, or 0 or false for the Real and Boolean forms, when the name
            // has another shape.
            string[] names = name.Split('.');
            if (names.Length != 2)
                return null;

            string table = names[0];
            string property = names[1].ToLowerInvariant();

            return GetByteArrayProperty(table, property);
        }

        public byte[] GetByteArrayProperty(string group, string property)
        {
            // Each two-argument typed getter returns null when the group is absent and otherwise
            // leaves conversion to the DtoAttributesGroup method of the same name.
            DtoAttributesGroup table = PropertyTable(group, false);
            if (table == null) return null;
            return table.GetByteArrayProperty(property);
        }

        /// <summary>
        /// Retreives a property as string with name CyleNo.table.property
        /// </summary>
        public string GetStringProperty(string name)
        {
            string[] names = name.Split('.');
            if (names.Length != 2)
                return null;

            string table = names[0];
            string property = names[1].ToLowerInvariant();

            return GetStringProperty(table, property);
        }

        public string GetStringProperty(string group, string property)
        {
            DtoAttributesGroup table = PropertyTable(group, false);
            if (table == null) return null;
            return table.GetStringProperty(property);
        }

        /// <summary>
        /// Retreives a property as short with name CyleNo.table.property
        /// </summary>
        public short? GetInt16Property(string name)
        {
            string[] names = name.Split('.');
            if (names.Length != 2)
                return null;

            string table = names[0];
            string property = names[1].ToLowerInvariant();

            return GetInt16Property(table, property);
        }

        public short? GetInt16Property(string group, string property)
        {
            DtoAttributesGroup table = PropertyTable(group, false);
            if (table == null) return null;
            return table.GetInt16Property(property);
        }

        /// <summary>
        /// Retreives a property as int with name CyleNo.table.property
        /// </summary>
        public int? GetIntProperty(string name)
        {
            string[] names = name.Split('.');
            if (names.Length != 2)
                return null;

            string table = names[0];
            string property = names[1].ToLowerInvariant();

            return GetIntProperty(table, property);
        }

        public int? GetIntProperty(string group, string property) // as int
        {
            DtoAttributesGroup table = PropertyTable(group, false);
            if (table == null) return null;
            return table.GetIntProperty(property);
        }

        /// <summary>
        /// Retreives a property as long with name CyleNo.table.property
        /// </summary>
        public long? GetInt64Property(string name)
        {
            string[] names = name.Split('.');
            if (names.Length != 2)
                return null;

            string table = names[0];
            string property = names[1].ToLowerInvariant();

            return GetInt64Property(table, property);
        }

        public long? GetInt64Property(string group, string property)
        {
            DtoAttributesGroup table = PropertyTable(group, false);
            if (table == null) return null;
            return table.GetInt64Property(property);
        }

        /// <summary>
        /// Retreives a property as DateTime with name CyleNo.table.property
        /// </summary>
        public DateTime? GetDateTimeProperty(string name)
        {
            string[] names = name.Split('.');
            if (names.Length != 2)
                return null;

            string table = names[0];
            string property = names[1].ToLowerInvariant();

            return GetDateTimeProperty(table, property);
        }

        public DateTime? GetDateTimeProperty(string group, string property)
        {
            DtoAttributesGroup table = PropertyTable(group, false);
            if (table == null) return null;
            return table.GetDateTimeProperty(property);
        }

        /// <summary>
        /// Retreives a property as int with name CyleNo.table.property
        /// </summary>
        public int GetRealIntProperty(string name)
        {
            string[] names = name.Split('.');
            // Unlike GetIntProperty, the Real variants return plain values and use 0 both for a
            // malformed name and for a missing group.
            if (names.Length != 2)
                return 0;

            string table = names[0];
            string property = names[1].ToLowerInvariant();

            return GetRealIntProperty(table, property);
        }

        public int GetRealIntProperty(string group, string property) // as int
        {
            DtoAttributesGroup table = PropertyTable(group, false);
            // A missing group gives 0 through ??; what a missing entry gives is decided by the
            // group.
            return table?.GetRealIntProperty(property) ?? 0;
        }

        /// <summary>
        /// Retreives a property as bool with name CyleNo.table.property
        /// </summary>
        public bool GetRealBoolProperty(string name)
        {
            string[] names = name.Split('.');
            if (names.Length != 2)
                return false;

            string table = names[0];
            string property = names[1].ToLowerInvariant();

            return GetRealBoolProperty(table, property);
        }

        public bool GetRealBoolProperty(string group, string property)
        {
            DtoAttributesGroup table = PropertyTable(group, false);
            // A missing group gives false.
            return table != null && table.GetRealBoolProperty(property);
        }

        /// <summary>
        /// Retreives a property as double with name CyleNo.table.property
        /// </summary>
        public double? GetDoubleProperty(string name)
        {
            string[] names = name.Split('.');
            if (names.Length != 2)
                return null;

            string table = names[0];
            string property = names[1].ToLowerInvariant();

            return GetDoubleProperty(table, property);
        }

        public double? GetDoubleProperty(string group, string property)
        {
            DtoAttributesGroup table = PropertyTable(group, false);
            if (table == null) return null;
            return table.GetDoubleProperty(property);
        }

        public double GetRealDoubleProperty(string name)
        {
            string[] names = name.Split('.');
            if (names.Length != 2)
                return 0;

            string table = names[0];
            string property = names[1].ToLowerInvariant();

            return GetRealDoubleProperty(table, property);
        }

        public double GetRealDoubleProperty(string group, string property)
        {
            DtoAttributesGroup table = PropertyTable(group, false);
            return table?.GetRealDoubleProperty(property) ?? 0;
        }

        /// <summary>
        /// Retreives a property as Guid with name CyleNo.table.property
        /// </summary>
        public Guid? GetGuidProperty(string name)
        {
            string[] names = name.Split('.');
            if (names.Length != 2)
                return null;

            string table = names[0];
            string property = names[1].ToLowerInvariant();

            return GetGuidProperty(table, property);
        }

        public Guid? GetGuidProperty(string group, string property)
        {
            DtoAttributesGroup table = PropertyTable(group, false);
            if (table == null) return null;
            return table.GetGuidProperty(property);
        }

        /// <summary>
        /// Retreives a property as bool with name CyleNo.table.property
        /// </summary>
        public bool GetBooleanProperty(string name)
        {
            string[] names = name.Split('.');
            if (names.Length != 2)
                return false;

            string table = names[0];
            string property = names[1].ToLowerInvariant();

            return GetBooleanProperty(table, property);
        }

        public bool GetBooleanProperty(string group, string property)
        {
            DtoAttributesGroup table = PropertyTable(group, false);
            return table != null && table.GetBooleanProperty(property);
        }

        /// <summary>
        /// Nullable counterpart of GetBooleanProperty: null instead of false when the group is
        /// absent.
        /// </summary>
        public bool? GetRawBooleanProperty(string group, string property)
        {
            DtoAttributesGroup table = PropertyTable(group, false);
            return table?.GetRawBooleanProperty(property);
        }

        /// <summary>
        /// deletes a Property
        /// </summary>
        /// <param name="name">CyleNo.table.property</param>
        public bool DeleteProperty(string name)
        {
            string[] names = name.Split('.');
            if (names.Length != 2)
                return false;

            string table = names[0];
            string property = names[1].ToLowerInvariant();

            return DeleteProperty(table, property);
        }

        public bool DeleteProperty(string group, string property)
        {
            DtoAttributesGroup table = PropertyTable(group, false);
            // Returns false when the group is missing; the group itself is kept even if it ends up
            // empty.
            return table != null && table.DeleteProperty(property);
        }

        public void AddChild(DtObject node)
        {
            // The list is created on first use, which also turns IsParent true and makes Children
            // appear in JSON.
            if (Children == null)
                Children = new List<DtObject>();

            // parenting
            node.Parent = this.Id;
            // Parent comes from the current Id, so a later Id change needs SetId to re-point it;
            // the node is not taken from a previous parent and can be added twice.
            Children.Add(node);
        }

        public bool RemoveChild(DtObject node)
        {
            if (Children == null) return false;
            // Removes the first equal entry only; node.Parent keeps its old value.
            return Children.Remove(node);
        }
    }

    public class DtObjectIsAlreadyDefined : Exception
    {
        public DtObjectIsAlreadyDefined(string msg) : base(msg)
        {
        }
    }
}
