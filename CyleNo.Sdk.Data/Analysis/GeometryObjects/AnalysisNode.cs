#nullable enable
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.Analysis.GeometryObjects;

/// <summary>
/// Represents a vertice inside a analysis model
/// </summary>
public class AnalysisNode : Data.TenantDto.BaseDto
{
    /// <summary>
    /// The Model ref Id of a Node inside a AnalysisModel. (JSON-Attribute 'idSen')
    /// </summary>
    [JsonProperty("idSen")] public int IdSen { get; set; }

    /// <summary>
    /// The x Position of a Node
    /// </summary>
    [JsonProperty("x", NullValueHandling = NullValueHandling.Ignore)]
    public double? X { get; set; }


    /// <summary>
    /// The y Position of a Node
    /// </summary>
    [JsonProperty("y", NullValueHandling = NullValueHandling.Ignore)]
    public double? Y { get; set; }

    /// <summary>
    /// The z Position of a Node
    /// </summary>
    [JsonProperty("z", NullValueHandling = NullValueHandling.Ignore)]
    public double? Z { get; set; }
}
