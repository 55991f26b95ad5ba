/*
 * Partial update body. Email is always written, even when null, while every other member is
 * omitted when null, so only assigned values are sent. Active is a nullable short, unlike the
 * always-written short on the user DTO. Each [DefaultValue(null)] matches that member's own
 * default.
 */
using Newtonsoft.Json;
using System.ComponentModel;

namespace CyleNo.Sdk.Data.DormerioShop;

public class DtoUpdateShopUserRequest
{
    [JsonProperty("email")]
    public string Email { get; set; }

    [JsonProperty("firstname", NullValueHandling = NullValueHandling.Ignore)]
    [DefaultValue(null)]
    public string FirstName { get; set; }

    [JsonProperty("lastname", NullValueHandling = NullValueHandling.Ignore)]
    [DefaultValue(null)]
    public string LastName { get; set; }

    [JsonProperty("preferredLanguage", NullValueHandling = NullValueHandling.Ignore)]
    [DefaultValue(null)]
    public string PreferredLanguage { get; set; }

    [JsonProperty("active", NullValueHandling = NullValueHandling.Ignore)]
    [DefaultValue(null)]
    public short? Active { get; set; }

    [JsonProperty("slug", NullValueHandling = NullValueHandling.Ignore)]
    [DefaultValue(null)]
    public string Slug { get; set; }
}
