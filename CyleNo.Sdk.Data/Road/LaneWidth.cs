/*
 * Holds lane width entries as one flat JSON list and groups them by lane. One method lists the
 * lanes present; the other returns a single lane's entries in list order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.Road
{
    public class LaneWidth
    {
        public static readonly Guid LaneWidthId = new Guid("363047C8-3BB7-4FD0-B5DF-26F2B4A21474");

        [JsonProperty("elements")] public List<LaneWidthItem> Elements { get; set; } = new List<LaneWidthItem>();

        public List<LaneType> LaneTypes()
        {
            var ret = new List<LaneType>();
            // Where is lazy, so each item is checked against ret as ret grows. Each lane therefore
            // comes out once, in order of first appearance.
            foreach (var item in Elements.Where(item => !ret.Contains(item.Lane)))
            {
                ret.Add(item.Lane);
            }
            return ret;
        }

        /// <summary>
        /// Returns a new list on each call, so adding or removing entries in it leaves Elements
        /// unchanged.
        /// </summary>
        public List<LaneWidthItem> LaneItems(LaneType type)
        {
            return Elements.Where(item => item.Lane == type).ToList();
        }
    }


    public class LaneWidthItem
    {
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        [JsonProperty("lane")]
        public LaneType Lane { get; set; }
        [JsonProperty("startStation")]
        public double StartStation { get; set; }
        [JsonProperty("description", NullValueHandling = NullValueHandling.Ignore)]
        public string Description { get; set; }      
        /// <summary>
        /// A null width is left out of the JSON rather than written as null.
        /// </summary>
        [JsonProperty("laneWidth", NullValueHandling = NullValueHandling.Ignore)]
        public double? LaneWidth { get; set; }
    }
}
