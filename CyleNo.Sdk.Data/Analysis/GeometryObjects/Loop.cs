/*
 * Holds a list of Curve objects, initialised to an empty list.
 */
using System.Collections.Generic;

namespace CyleNo.Sdk.Data.Analysis.GeometryObjects;

public class Loop
{
    public List<Curve> Curves { get; set; } = new();
}
