/*
 * Holds an axis-aligned box as a centre (x, y, z) and sizes (width, height, depth) stored as
 * floats. Assign sets it from min and max corner points, and GetMinMax writes the corners back. By
 * default both methods swap axes, so the points' Z becomes y and their Y becomes the negated z.
 */
using CyleNo.Sdk.Data.Geometry;

namespace CyleNo.Sdk.Data.TenantDto
{
    public class ThreeJsViewBox
    {
        public virtual float x { get; set; }
        public virtual float y { get; set; }
        public virtual float z { get; set; }
        public virtual float width { get; set; }
        public virtual float height { get; set; }
        public virtual float depth { get; set; }

        /// <summary>
        /// Leaves the box unchanged if either point is null. Sizes are max minus min, so swapped
        /// corners give negative sizes.
        /// </summary>
        public void Assign(Dormebex.NUtilLibrary.CElementPoint min, Dormebex.NUtilLibrary.CElementPoint max, bool switchYZ = true)
        {
            if (min == null || max == null)
                return;
            if (switchYZ)
            {
                // E.g. min (0, 2, 0) and max (4, 6, 10) give x 2, z -4, y 5, width 4, height 10
                // and depth 4, which GetMinMax turns back into the same corners.
                x = Conversions.ConvertToSingleprecision((min.X + max.X) / 2.0);
                z = Conversions.ConvertToSingleprecision((-min.Y - max.Y) / 2.0);
                y = Conversions.ConvertToSingleprecision((min.Z + max.Z) / 2.0);
                width = Conversions.ConvertToSingleprecision(max.X - min.X);
                height = Conversions.ConvertToSingleprecision(max.Z - min.Z);
                depth = Conversions.ConvertToSingleprecision(max.Y - min.Y);
            }
            else
            {
                x = Conversions.ConvertToSingleprecision((min.X + max.X) / 2.0);
                y = Conversions.ConvertToSingleprecision((min.Y + max.Y) / 2.0);
                z = Conversions.ConvertToSingleprecision((min.Z + max.Z) / 2.0);
                width = Conversions.ConvertToSingleprecision(max.X - min.X);
                height = Conversions.ConvertToSingleprecision(max.Y - min.Y);
                depth = Conversions.ConvertToSingleprecision(max.Z - min.Z);
            }
        }


        /// <summary>
        /// Both points must be non-null, because nothing checks them. With switchYZ, Z comes from
        /// y and height, and Y from the negated z and depth, the inverse of Assign.
        /// </summary>
        public void GetMinMax(ref Dormebex.NUtilLibrary.CElementPoint min, ref Dormebex.NUtilLibrary.CElementPoint max, bool switchYZ = true)
        {
            if (switchYZ)
            {
                // Values pass through float, so large coordinates can lose precision across Assign
                // and GetMinMax.
                min.X = x - width / 2.0f;
                min.Z = y - height / 2.0f;
                min.Y = -z - depth / 2.0f;

                max.X = x + width / 2.0f;
                max.Z = y + height / 2.0f;
                max.Y = -z + depth / 2.0f;
            }
            else
            {
                // Without the swap each axis maps straight back: min is the centre minus half the
                // size, max the centre plus half.
                min.X = x - width / 2.0f;
                min.Y = y - height / 2.0f;
                min.Z = z - depth / 2.0f;

                max.X = x + width / 2.0f;
                max.Y = y + height / 2.0f;
                max.Z = z + depth / 2.0f;
            }
        }

    }
}
