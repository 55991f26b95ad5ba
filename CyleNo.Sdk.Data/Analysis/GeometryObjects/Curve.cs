/*
 * Concrete curve for type code 1, and also DtCurveReferenceList's fallback for unregistered codes.
 */
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.Analysis.GeometryObjects;

[CurveType(1)]
public class Curve : DtoCurve
{
}
