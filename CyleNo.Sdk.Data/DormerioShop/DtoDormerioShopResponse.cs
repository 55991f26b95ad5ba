/*
 * Shop response envelope with a status code, a message and an error flag. Each subclass binds the
 * "data" key to its own payload type: a DtoDormerioShopUserOld list, subscriptions, restrictions
 * or functions. IsError and StatusCode are plain values that callers interpret.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.DormerioShop;

public class DtoDormerioShopResponse
{
    [JsonProperty("status")] public int StatusCode { get; set; }

    [JsonProperty("msg")] public string Message { get; set; }

    [JsonProperty("error")] public bool IsError { get; set; }
}

public class DtoShopUserResponse : DtoDormerioShopResponse
{
    [JsonProperty("data")] public List<DtoDormerioShopUserOld> Users { get; set; }
}

public class DtoShopSubscriptionResponse : DtoDormerioShopResponse
{
    [JsonProperty("data")] public DtoDormerioShopSubscriptions Data { get; set; }
}

public class DtoShopRestrictionResponse : DtoDormerioShopResponse
{
    [JsonProperty("data")] public DtoDormerioShopRestrictions Data { get; set; }
}

public class DtoShopFunctionResponse : DtoDormerioShopResponse
{
    [JsonProperty("data")] public DtoDormerioShopFunctions Data { get; set; }
}
