/*
 * Shapes the shop's function list. A wrapper holds the functions, each with an id, an optional
 * subscription, byUser and byTeam flags, and details. In the details, the byUser and byTeam keys
 * hold objects with untilDate and status strings. Dates stay strings and are not parsed.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.DormerioShop;

public class DtoDormerioShopFunctions
{
    [JsonProperty("functions")] public List<DtoDormerioShopFunction> Functions { get; set; }
}

public class DtoDormerioShopFunction
{
    [JsonProperty("id")] public string Id { get; set; }

    [JsonProperty("subscription", NullValueHandling = NullValueHandling.Ignore)]
    public string Subscription { get; set; }

    /// <summary>
    /// A bool is never null, so both flags are always written. A JSON null for either is skipped on
    /// read, leaving false.
    /// </summary>
    [JsonProperty("byUser", NullValueHandling = NullValueHandling.Ignore)]
    public bool IsUser { get; set; }

    [JsonProperty("byTeam", NullValueHandling = NullValueHandling.Ignore)]
    public bool IsTeam { get; set; }

    [JsonProperty("details")] public DtoDormerioShopFunctionDetails Details { get; set; }
}

public class DtoDormerioShopFunctionDetails
{
    [JsonProperty("byUser", NullValueHandling = NullValueHandling.Ignore)]
    public DtoDormerioShopFunctionDetail ByUser { get; set; }

    [JsonProperty("byTeam", NullValueHandling = NullValueHandling.Ignore)]
    public DtoDormerioShopFunctionDetail ByTeam { get; set; }
}

public class DtoDormerioShopFunctionDetail
{
    [JsonProperty("untilDate")] public string UntilDate { get; set; }

    [JsonProperty("status")] public string Status { get; set; }
}
