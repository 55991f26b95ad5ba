/*
 * Places a point on a circular arc: the local offset is rotated by Bearing and moved to the start
 * point. A radius of 0 or less counts as counterclockwise.
 */
using System;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.Road
{
    [AlignmentElement("Arc")]
    public class CircularHorizontalElement : HorizontalElement
    {
        public override HorizontalElementType ElementType
        {
            get { return HorizontalElementType.Arc; }
        }

        public override bool PositionAtStation(double station, out double x, out double y)
        {
            if (!GetDelta(station, out var delta))
            {
                x = y = 0;
                return false;
            }

            // Example: R = -100 and delta = 157.08 give alpha = π/2 and a local offset of (100,
            // 100).
            var r = R * -1;
            var alpha = delta / r;
            x = r * Math.Sin(alpha);
            y = r * (1 - Math.Cos(alpha));
            Rotate(Bearing, ref x, ref y);
            x += StartX;
            y += StartY;
            return true;
        }


        public double R { get; set; }

        public double EndX { get; set; }
        public double EndY { get; set; }

        [JsonIgnore]
        public bool IsCcW
        {
            get { return R <= 0.0; }
        }
    }
}
