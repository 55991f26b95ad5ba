/*
 * Fallback for unrecognized "elementType" values: it has no geometry, so every position query
 * returns false with (0, 0).
 */
namespace CyleNo.Sdk.Data.Road
{
    [AlignmentElement("Unknown")]
    public class UnknownHorizontalElement : HorizontalElement
    {
        public override HorizontalElementType ElementType
        {
            get { return HorizontalElementType.Unknown; }
        }

        public override bool PositionAtStation(double station, out double x, out double y)
        {
            x = y = 0;
            return false;
        }
    }
}
