/*
 * Curves deserialize polymorphically. The converter on DtoCurve reads the JSON "type" integer, and
 * DtCurveReferenceList maps it to a concrete subclass, found once by reflection in its static
 * constructor. Codes with no registered class fall back to Curve. DtoCurve holds the type, the
 * node list and optional color and radius, and derives directions between neighbouring nodes.
 */
#nullable enable
using System;
using System.Collections.Generic;
using CyleNo.Sdk.Data.Bcf;
using CyleNo.Sdk.Data.Converter;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CyleNo.Sdk.Data.Analysis.GeometryObjects;

public static class DtCurveReferenceList
{
    private static readonly List<KeyValuePair<int, Type>> CurveReferences;

    /// <summary>
    /// Runs once before first use. If GetTypes throws ReflectionTypeLoadException, the list stays
    /// empty and every code resolves to Curve.
    /// </summary>
    static DtCurveReferenceList()
    {
        CurveReferences = new List<KeyValuePair<int, Type>>();
        try
        {
            var allTypes = System.Reflection.Assembly.GetExecutingAssembly().GetTypes();
            foreach (var type in System.Linq.Enumerable.Where(allTypes, type => type.IsSubclassOf(typeof(DtoCurve))))
            {
                object[]? attrlist = type.GetCustomAttributes(typeof(CurveTypeAttribute), false);
                foreach (var attr in attrlist)
                {
                    if (!(attr is CurveTypeAttribute att))
                        continue;
                    CurveReferences.Add(new KeyValuePair<int, Type>(att.Type, type));
                }
            }
        }
        catch (System.Reflection.ReflectionTypeLoadException)
        {
            // Handle cases where some types could not be loaded.
        }
    }

    /// <summary>
    /// Enumerable.First throws when no entry matches, and the catch turns that into Curve, so code
    /// 7 with no registered class returns Curve. If two types share a code, the first one scanned
    /// wins.
    /// </summary>
    public static Type? GetType(int type)
    {
        try
        {
            var reference = System.Linq.Enumerable.First(CurveReferences, x => x.Key == type);
            return reference.Value;
        }
        catch (Exception)
        {
            return typeof(Curve);
        }
    }

    public static DtoCurve? Create(int type)
    {
        var t = GetType(type);
        // The chosen type needs a public parameterless constructor.
        return Activator.CreateInstance(t) as DtoCurve;
    }
}

[JsonConverter(typeof(CustomConverter))]
public abstract class DtoCurve
{
    [JsonProperty("type")]
    public int Type { get; set; }
    
    public List<AnalysisNode> Nodes { get; set; } = new();

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public virtual uint? Color { get; set; }

    [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
    public virtual float? Radius { get; set; }

    /// <summary>
    /// Returns node index minus the next node, with the last node wrapping to node 0 and missing
    /// coordinates taken as 0. For nodes (0,0,0), (3,0,0), (3,4,0), index 0 gives (-3,0,0) and
    /// index 2 gives (3,4,0). It returns null with fewer than two nodes or for index ≥ Count.
    /// </summary>
    public Direction? GetDirection(int index)
    {
        if (Nodes.Count < 2 || index + 1 > Nodes.Count)
            return null;
        if (index + 1 == Nodes.Count)
            return new Direction(Nodes[index].X.GetValueOrDefault() - Nodes[0].X.GetValueOrDefault(),
                Nodes[index].Y.GetValueOrDefault() - Nodes[0].Y.GetValueOrDefault(),
                Nodes[index].Z.GetValueOrDefault() - Nodes[0].Z.GetValueOrDefault());
        return new Direction(Nodes[index].X.GetValueOrDefault() - Nodes[index + 1].X.GetValueOrDefault(),
            Nodes[index].Y.GetValueOrDefault() - Nodes[index + 1].Y.GetValueOrDefault(),
            Nodes[index].Z.GetValueOrDefault() - Nodes[index + 1].Z.GetValueOrDefault());
    }

    private class CustomConverter : JsonCreationConverter<DtoCurve>
    {
        protected override DtoCurve Create(Type objectType, JObject jObject)
        {
            // The JSON object must hold a "type" value convertible to int.
            var type = (int)jObject.Property("type").Value;
            return DtCurveReferenceList.Create(type);
        }
    }
}
