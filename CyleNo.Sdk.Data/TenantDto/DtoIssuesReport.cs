/*
 * A report record with id, creation time, user and property/value pairs; JSON omits an empty id or
 * default time and a null user or report list.
 */
using System;
using System.Collections.Generic;
using CyleNo.Sdk.Data.Authentication;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.TenantDto
{
    public class DtoIssuesReport
    {
        [JsonProperty("id", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public virtual Guid Id { get; set; }

        [JsonProperty("created", DefaultValueHandling = DefaultValueHandling.Ignore)]
        public virtual DateTimeOffset DateTime { get; set; }
        
        [JsonProperty("user", NullValueHandling = NullValueHandling.Ignore)]
        public virtual DtoMediumUser User { get; set; }

        [JsonProperty("reports", NullValueHandling = NullValueHandling.Ignore)]
        public virtual List<DtoReports> Reports { get; set; }
        
        /// <summary>
        /// Reads as the user's Id, or null with no user; setting a non-empty id replaces User with
        /// a new DtoMediumUser holding only that Id, while null or Guid.Empty leaves User as it is.
        /// </summary>
        public virtual Guid? UserId
        {
            get => User?.Id;
            set
            {
                if (value.HasValue && value.Value != Guid.Empty)
                    User = new DtoMediumUser
                    {
                        Id = value.Value
                    };
            }
        }
    }
}
