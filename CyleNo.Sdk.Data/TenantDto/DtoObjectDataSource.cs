/*
 * Defines request shapes for reading object data by table, column or free attribute, and for
 * asking for an object list in named groups of properties. Each requested property names either a
 * column or a free attribute id. ObjListRequestedGroup.Validate checks a group before use. It
 * throws ObjectListBadRequestException when the group is empty, holds a property with neither a
 * name nor an id, or mixes the two kinds.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.TenantDto
{
    public class DtoObjectDataSource
    {
        [JsonProperty("name")]
        public virtual string TableName { get; set; }

        [JsonProperty("filter")]
        public virtual List<string> FilterColumns { get; set; }

        [JsonProperty("elementsId")]
        public virtual List<Guid> ElementsGuid { get; set; }
    }

    public class DtoOneColumnDefinition
    {
        [JsonProperty("tableName")]
        public string TableName { get; set; }

        [JsonProperty("columnName")]
        public string ColumnName { get; set; }

        [JsonProperty("freeAttribId")]
        public Guid? FreeAttribId { get; set; }
    }

    public class DtoAllColumnsDefinition
    {
        /// <summary>
        /// Public field with no JsonProperty attribute, so Newtonsoft serializes it under its own
        /// name, SchemasAndObjectsId.
        /// </summary>
        public Dictionary<string, List<Guid>> SchemasAndObjectsId;

        [JsonProperty("elementsId")]
        public virtual List<Guid> ElementsGuid { get; set; }

        [JsonProperty("columnsList")]
        public List<DtoOneColumnDefinition> ColumnsList { get; set; }

    }

    public class ObjListRequestedProperty
    {
        public string PropertyName { get; set; }
        public Guid? FreeAttribID { get; set; }

        /// <summary>
        /// Each constructor sets exactly one of the two members and nulls the other, which is how
        /// Validate tells the two kinds apart.
        /// </summary>
        public ObjListRequestedProperty(string propName)
        {
            PropertyName = propName;
            FreeAttribID = null;
        }

        public ObjListRequestedProperty(Guid freAttID)
        {
            FreeAttribID = freAttID;
            PropertyName = null;
        }
    }

    public class ObjListRequestedGroup
    {
        public string GroupName { get; set; }
        public List<ObjListRequestedProperty> Properties { get; set; }

        public void Validate()
        {
            // A null or empty list is rejected first, so the count check below never sees zero
            // properties.
            if (Properties == null || Properties.Count == 0) throw new ObjectListBadRequestException("Empty properties list of group " + GroupName);
            int freeAttribCount = 0;
            foreach (ObjListRequestedProperty prop in Properties)
            {
                // A set FreeAttribID counts as a free attribute even if PropertyName is also set.
                // Only when there is no id must the name be non-empty.
                if (prop.FreeAttribID != null) freeAttribCount++;
                else if (string.IsNullOrEmpty(prop.PropertyName)) throw new ObjectListBadRequestException("Group " + GroupName + " contains invalid property");
            }
            // All-or-none rule. Example: 3 properties with 1 free attribute id give 1 != 0 and 1
            // != 3, so it throws; 0 or 3 ids pass.
            if(freeAttribCount!=0 && freeAttribCount!=Properties.Count)
                throw new ObjectListBadRequestException("Group " + GroupName + " is invalid, contains both column names and free attribute IDs");
        }
    }

    public class ObjectListRequest
    {
        public List<Guid> ElementsIDs { get; set; }
        public List<ObjListRequestedGroup> Groups { get; set; }
    }

    public class ObjectListBadRequestException : Exception
    {
        public ObjectListBadRequestException(string reason) : base(reason)
        {

        }
    }
}
