/*
 * Subscription list under the capitalised "Apps" key. Each entry has an id, an article number and
 * a Title kept as a raw JObject, so any title object shape is accepted.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CyleNo.Sdk.Data.DormerioShop;

public class DtoDormerioShopSubscriptions
{
    [JsonProperty("Apps")] public List<DtoDormerioShopSubscription> Subscriptions { get; set; }
}

public class DtoDormerioShopSubscription
{
    [JsonProperty("id")] public string Id { get; set; }

    [JsonProperty("artno")] public string ArticleNr { get; set; }

    [JsonProperty("title")] public JObject Title { get; set; }
}
