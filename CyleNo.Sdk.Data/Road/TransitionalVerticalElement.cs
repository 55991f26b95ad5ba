/*
 * Holds a vertical transition whose end is described by an intersection point (IPStation,
 * IPElevation) and an end point. ElevationAtStation uses only StartElevation and Slope. A station
 * outside GetDelta's range gives false and elevation 0.
 */
using System;
using CyleNo.Sdk.Data.Bcf;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.Road
{
    public partial class TransitionalVerticalElement : VerticalElement
    {
        protected const double PRESNOST3 = 0.001;
        protected const double PRESNOST5 = 0.00001;

        public double R { get; set; }

        public double EndStation { get; set; }

        public double EndElevation { get; set; }

        [JsonIgnore]
        public bool IsConvex
        {
            // A radius of 0 or less counts as convex.
            get { return R <= 0.0; }
        }

        public double IPElevation { get; set; }
        public double IPStation { get; set; }

        [JsonIgnore]
        public double SlopeEnd
        {
            // An angle, not a ratio: IP (50, 100) and end (150, 101) give atan(0.01) ≈ 0.01.
            get { return Math.Atan((EndElevation - IPElevation) / (EndStation - IPStation)); }
        }


        public override bool ElevationAtStation(double station, out double elevation, out double vertangle)
        {
            vertangle = Slope;

            //wenn Punkt nicht im Gültingkeittsbereich liegt (bspw abhängig von der Radiusszahl)
            if (!GetDelta(station, out var delta))
            {
                elevation = 0;
                return false;
            }

            elevation = StartElevation + delta * Slope;

            return true;
        }
    }
}
