/*
 * Two enums for geometry pieces; in each, Undefined is 0 and so the default.
 */
namespace CyleNo.Sdk.Data.CSG
{
    public enum CsgGeoType
    {
        Undefined,
        StartPolygon,
        Line,
        Round
    }
    public enum CsgType
    {
        Undefined,
        Tube, //is synonyms of Path
        Path, 
        OuterContour,
        InnerContour
    }
}
