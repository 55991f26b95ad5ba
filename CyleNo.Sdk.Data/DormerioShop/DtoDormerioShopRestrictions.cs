/*
 * Restriction data held as strings: team owner, storage, projects, actives and passives. It also
 * has a forecast of storage, projects and actives with a date string, and a function list reusing
 * DtoDormerioShopFunction. No value is parsed or validated here.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.DormerioShop;

public class DtoDormerioShopRestrictions
{
    [JsonProperty("teamowner")] public string TeamOwner { get; set; }

    [JsonProperty("storage")] public string Storage { get; set; }

    [JsonProperty("projects")] public string Projects { get; set; }

    [JsonProperty("actives")] public string Actives { get; set; }

    [JsonProperty("passives")] public string Passives { get; set; }

    [JsonProperty("forecast")] public DtoDormerioShopForecast Forecast { get; set; }

    [JsonProperty("functions")] public List<DtoDormerioShopFunction> Functions { get; set; }
}

public class DtoDormerioShopForecast
{
    [JsonProperty("storage")] public string Storage { get; set; }

    [JsonProperty("projects")] public string Projects { get; set; }

    [JsonProperty("actives")] public string Actives { get; set; }

    [JsonProperty("date")] public string Date { get; set; }
}
