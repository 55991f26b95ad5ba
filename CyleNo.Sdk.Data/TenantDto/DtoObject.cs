/*
 * Holds object-related transfer types: name and info views, a change log entry, a report entry,
 * per-id status responses and an attribute listing. DtoObjectResponse builds lists of per-id
 * results with HTTP status codes. It either marks every entry of a dictionary as OK, or sorts a
 * list of ids into NotFound, Forbidden or OK by checking two other lists. DtoObjectReport lets a
 * caller supply just a user id, which becomes a minimal user object for output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using CyleNo.Sdk.Data.Authentication;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.TenantDto
{
    public class DtoObjectLog : BaseDto
    {
        public Guid ModifyUser { get; set; }
    }

    public class DtoObjectName : BaseDto
    {
        [JsonProperty("Name", NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }
    }
    public class DtoObjectInfo : DtoObjectName
    {
        public virtual Guid RelatedId { get; set; }

        [JsonProperty("type", NullValueHandling = NullValueHandling.Ignore)]
        public string Type { get; set; }

        [JsonProperty("code", NullValueHandling = NullValueHandling.Ignore)]
        public string Code { get; set; }
        [JsonProperty("version", NullValueHandling = NullValueHandling.Ignore)]
        public int? Version { get; set; }
    }

    public class DtoObjectReport : BaseDto
    {
        [JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public override Guid Id { get; set; }

        [JsonProperty("user",NullValueHandling = NullValueHandling.Ignore)]
        public virtual DtoMediumUser User { get; set; }

        /// <summary>
        /// Write-only property. Setting a non-empty id replaces User with a new DtoMediumUser
        /// holding only that id. Setting null or Guid.Empty leaves User as it was.
        /// </summary>
        public virtual Guid? UserId
        {
            set
            {
                if (value.HasValue && value.Value != Guid.Empty) User = new DtoMediumUser { Id = value.Value };
            }
        }

        [JsonProperty("created", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public virtual DateTime DateTime { get; set; }
        
        /// <summary>
        /// Include keeps version in the output even when it is 0, unlike the other report fields,
        /// which drop their defaults.
        /// </summary>
        [JsonProperty("version", DefaultValueHandling = DefaultValueHandling.Include)]
        public virtual int Version { get; set; }

        [JsonProperty("action", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public virtual string Action { get; set; }
    }

    public class DtoObjectResponse
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }
  
        [JsonProperty("type")]
        public string Type { get; set; }
  
        [JsonProperty("status")]
        public HttpStatusCode Status { get; set; }

        /// <summary>
        /// Each dictionary entry becomes one response, with the key as id, the value as type and
        /// status OK. An empty dictionary gives an empty list.
        /// </summary>
        public static List<DtoObjectResponse> PrepareMultiStatusCode(Dictionary<Guid, string> deletedObjects)
        {
            List<DtoObjectResponse> result = new List<DtoObjectResponse>();
            foreach (var item in deletedObjects)
                result.Add(new DtoObjectResponse
                {
                    Id = item.Key,
                    Type = item.Value,
                    Status = HttpStatusCode.OK
                });

            return result;
        }

        /// <summary>
        /// Gives one response per id in all, in that order, each with the given type. The found
        /// check comes first: an id missing from foundAttachments is NotFound even if it is
        /// allowed. A found id is OK when it is allowed and Forbidden when it is not. Example: all
        /// = {a, b, c}, found = {a, b} and allowed = {a} give a OK, b Forbidden and c NotFound.
        /// Duplicate ids in all give duplicate responses.
        /// </summary>
        public static List<DtoObjectResponse> PrepareMultiStatusCode(List<Guid> allowedAttachments, List<Guid> all, List<Guid> foundAttachments, string type)
        {
            List<DtoObjectResponse> result = new List<DtoObjectResponse>();
            foreach (Guid id in all)
            {
                DtoObjectResponse r = new DtoObjectResponse { Id = id, Type = type };
                if (!foundAttachments.Contains(id)) r.Status = HttpStatusCode.NotFound;
                else r.Status = allowedAttachments.Contains(id) ? HttpStatusCode.OK : HttpStatusCode.Forbidden;
                result.Add(r);
            }
            return result;
        }
    }

    public class DtoObjectsAttributes
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }
        
        [JsonProperty("name")]
        public string Name { get; set; }
        
        [JsonProperty("description")]
        public string Description { get; set; }
        
        [JsonProperty("attributes", NullValueHandling = NullValueHandling.Ignore)]
        public IDictionary<string, DtoAttributesGroup> AttributeGroups { get; set; }
    }
}
