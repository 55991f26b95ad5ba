/*
 * Holds superelevation entries for all lanes as one JSON list, with the same grouping helpers as
 * LaneWidth. One helper lists the distinct lanes in order of first appearance; the other returns
 * one lane's entries in list order. Optional values are nullable and are omitted from the JSON
 * when null rather than written as null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.Road
{
    public class Superelevations
    {
        public static readonly Guid SuperElevationId = new Guid("9A13FFC1-4355-4275-A80D-471FA640038F");

        [JsonProperty("elements")] public List<SuperelevationItem> Elements { get; set; } = new List<SuperelevationItem>();

        public List<LaneType> LaneTypes()
        {
            var ret = new List<LaneType>();
            // ret is read while it is being filled: the lazy Where re-checks it for every item,
            // which drops repeated lanes.
            foreach (var item in Elements.Where(item => !ret.Contains(item.Lane)))
            {
                ret.Add(item.Lane);
            }
            return ret;
        }

        public List<SuperelevationItem> LaneItems(LaneType type)
        {
            // Builds a new list on each call, so adding or removing entries in it leaves Elements
            // unchanged.
            return Elements.Where(item => item.Lane == type).ToList();
        }
    }


    public class SuperelevationItem
    {
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        [JsonProperty("lane")]
        public LaneType Lane { get; set; }
        [JsonProperty("startStation")]
        public double StartStation { get; set; } 
        [JsonProperty("region")]
        public int Region { get; set; }
        [JsonProperty("smoothingCurveLength", NullValueHandling = NullValueHandling.Ignore)]
        public double? SmoothingCurveLength { get; set; }
        [JsonProperty("description", NullValueHandling = NullValueHandling.Ignore)]
        public string Description { get; set; }      
        [JsonProperty("superelevation", NullValueHandling = NullValueHandling.Ignore)]
        public double? Superelevation { get; set; }
        [JsonProperty("axisOffset", NullValueHandling = NullValueHandling.Ignore)]
        public double? AxisOffset { get; set; }
    }
}
