/*
 * Carries one account setting as JSON with camel-case keys; every field is kept as a string,
 * including the expiration date and the status.
 */
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.Setting
{
    public class AccountSetting
    {
        [JsonProperty(PropertyName = "id")]
        public string Id { get; set; }

        [JsonProperty(PropertyName = "userId")]
        public string UserId { get; set; }

        [JsonProperty(PropertyName = "settingName")]
        public string SettingName { get; set; }

        [JsonProperty(PropertyName = "value")]
        public string Value { get; set; }

        [JsonProperty(PropertyName = "expirationDate")]
        public string ExpirationDate { get; set; }

        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }
    }
}
