/*
 * Plain settable slab data: EccZ, Thickness, an Alignment number, and optional Geometry and
 * Openings loops.
 */
namespace CyleNo.Sdk.Data.Analysis.GeometryObjects;

public class SlabPart
{
    public double EccZ { get; set; }
    public double Thickness { get; set; }
    public int Alignment { get; set; }
    public Loop? Geometry { get; set; }
    
    public Loop? Openings { get; set; }
}
