/*
 * Holds one optional DtoGeometryReference and nothing else.
 */
using CyleNo.Sdk.Data.Analysis.GeometryReference;
namespace CyleNo.Sdk.Data.Analysis.GeometryObjects;

public class Support
{
    public DtoGeometryReference? GeometryReference { get; set; }
}
