using CyleNo.Sdk.Data.Validation;
using CyleNo.Server.Data.Attributes;
using Newtonsoft.Json;
using System;

namespace CyleNo.Sdk.Data.UserAdministration
{
    /// <summary>
    /// Setting names for account limits; each value equals the field name, e.g. "MaxProjects".
    /// </summary>
    public static class AccountSettingsKeys
    {
        public static readonly string MaxProjects = nameof(MaxProjects);
        public static readonly string MaxTeamMembers = nameof(MaxTeamMembers);
        public static readonly string MaxTeamGuests = nameof(MaxTeamGuests);
        public static readonly string MaxStorage = nameof(MaxStorage);
    }

    /// <summary>
    /// One named setting of a personal or team account; which id is sent depends on IsTeamAccount.
    /// </summary>
    public class DtoAccountSetting
    {
        // JSON interface        
 
        /// <summary>
        /// id of the setting - managed at Core layer
        /// </summary>
        [JsonProperty("id")]
        public virtual Guid Id { get; set; }
        



        /// <summary>
        /// id of the bim account - Personal or Team - managed at Core layer
        /// </summary>
        [JsonIgnore]
        public Guid AccountId { get; set; }



        /// <summary>
        /// userid of assigned to the setting in a personal account context
        /// </summary>
        [JsonProperty("userId",  NullValueHandling = NullValueHandling.Ignore)]
        public virtual Guid? UserId
        {
            // Computed from AccountId: sent as userId only for personal accounts, otherwise null
            // and left out of the JSON.
            get { return (IsTeamAccount ? (Guid?)null : AccountId); }
        }



        /// <summary>
        /// teamid of assigned to the setting in a team account context
        /// </summary>
        [JsonProperty("teamId", NullValueHandling = NullValueHandling.Ignore)]
        public virtual Guid? TeamId
        {
            // Mirror of UserId: sent as teamId only for team accounts, so exactly one of the two
            // appears.
            get { return (IsTeamAccount ? AccountId : (Guid?)null); }
        }


        /// <summary>
        /// name of the setting
        /// </summary>
        [JsonProperty("settingName")]
        [CheckIsNotNullOrEmpty]
        [BimConverterNoNulls]
        public virtual string SettingName { get; set; }

        /// <summary>
        /// value of the setting
        /// </summary>
        [JsonProperty("value")]
        [BimConverterNoNulls]
        public virtual string Value { get; set; }



        /// <summary>
        /// expiration date of the setting - managed at Core layer
        /// </summary>
        [JsonProperty("expirationDate")]
        public virtual DateTime? ExpirationDate { get; set; }

        /// <summary>
        /// status of the setting - managed at Core layer
        /// </summary>
        [JsonProperty("status")]
        [BimConverterNoNulls]
        public virtual string Status { get; set; }



        /// <summary>
        /// log info of the setting - managed at Core layer
        /// </summary>
        [JsonProperty("logInfo", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string LogInfo { get; set; }

        /// <summary>
        /// unit of the setting - managed at Core layer
        /// </summary>
        [JsonProperty("unit", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string Unit { get; set; }

    
        // helper

        [JsonIgnore] // set by client accordingly - this is for instance used for UserId and TeamId interpretation
        public bool IsTeamAccount { get; set; }

        /// <summary>
        /// Defaults to team context; callers must clear IsTeamAccount for personal settings or the
        /// id goes out as teamId.
        /// </summary>
        public DtoAccountSetting()
        {
            IsTeamAccount = true;
        }
    }
}
