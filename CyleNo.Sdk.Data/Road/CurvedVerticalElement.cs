/*
 * Computes the elevation and grade angle at a station on a vertical circular arc that rounds the
 * intersection of two tangent grades. ElevationAtStation works in a local frame with the
 * intersection point at the origin: x is the station minus IPStation, and z is the height relative
 * to IPElevation. It places the circle centre on the bisector of the two grades, then hands that
 * centre to a helper that solves the circle equation for the height at x. The result is shifted
 * back by the IP elevation. A zero radius, parallel grades, or a station beyond the circle's
 * horizontal reach all return false.
 */
using System;
using CyleNo.Sdk.Data.Converter;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CyleNo.Sdk.Data.Road
{
    /// <summary>
    /// Registered under the key "Circle". VerticalAlignmentReferenceList matches that key
    /// case-insensitively against the JSON "type" value to create this class.
    /// </summary>
    [AlignmentElement("Circle")]
    public class CurvedVerticalElement : TransitionalVerticalElement
    {
        public override VerticalElementType Type
        {
            get { return VerticalElementType.Circle; }
        }

        /// <summary>
        /// Slope and SlopeEnd are used as angles in radians, since they go through Math.Tan and are
        /// compared with atan2 results. The defaults set first are what the outputs hold when the
        /// method returns false for a zero radius or parallel grades.
        /// </summary>
        public override bool ElevationAtStation(double station,
            out double elevation, out double vertangle)
        {
            elevation = IPElevation;
            vertangle = (this.Slope + this.SlopeEnd) / 2;

            double iv_Radius = this.R;
            double iv_IPHeight = this.IPElevation;
            double iv_StartTangAngle = this.Slope;
            double iv_EndTangAngle = this.SlopeEnd;
            double iv_Station = station - this.IPStation;

            if (System.Math.Abs(iv_Radius) < PRESNOST3)
            {
                elevation = iv_IPHeight;
                vertangle = (iv_StartTangAngle + iv_EndTangAngle) / 2;
                return false;
            }

            if (System.Math.Abs(iv_StartTangAngle - iv_EndTangAngle) < PRESNOST5)
            {
                return false;
            }

            double tang = 0;
            double loc_height = tang = 1.0 * 0;

            double diff = System.Math.Abs(iv_StartTangAngle - iv_EndTangAngle);
            // length is the tangent length from the intersection point to each tangent point,
            // R·tan(Δ/2).
            double length = iv_Radius * System.Math.Tan(diff / 2.0);
            int kurvtyp = 1;					// Linkskurve
            if (iv_StartTangAngle < iv_EndTangAngle)
                kurvtyp = -1;					// Rechtskurve

            double start_angl = iv_StartTangAngle - kurvtyp * diff / 2.0;
            // Example: Slope 0.1, SlopeEnd 0 and R 1000 give diff 0.1, length ≈ 50.04, kurvtyp 1
            // and start_angl 0.05. The centre lands at about (50.04, −1000), directly below the
            // end tangent point and about 1001.25 from the IP.
            double ccoord_x = -1 * kurvtyp * System.Math.Sqrt(iv_Radius * iv_Radius + length * length);
            double ccoord_z = ccoord_x * System.Math.Sin(start_angl + System.Math.PI / 2);
            ccoord_x = ccoord_x * System.Math.Cos(start_angl + System.Math.PI / 2);

            // A nonzero result means the station lies outside the circle's horizontal span, and
            // both outputs are then zeroed.
            int ok = this.BerechnungTangenteUndZKoordinateBeiKreis(ccoord_x, ccoord_z, iv_Radius, kurvtyp, iv_Station, out tang, out loc_height);
            if (ok != 0)
            {
                elevation = vertangle = 0;
                return false;
            }

            loc_height = loc_height + iv_IPHeight;
            elevation = loc_height;
            vertangle = tang;

            return true;
        }

        /// <summary>
        /// Solves (xk−xs)² + (z−zs)² = R² for z as z² + a·z + b = 0. A non-positive discriminant
        /// means the vertical line at xk misses or only touches the circle, and the method returns
        /// 1. Continuing the example at xk 0: b ≈ 2504 and z ≈ −1.25, so the arc sits 1.25 below
        /// the IP, and tang ≈ 0.05, halfway between the grades.
        /// </summary>
        private int BerechnungTangenteUndZKoordinateBeiKreis(double xs, double zs, double radius,
            int krtyp, double xk, out double tang, out double zk)
        {
            zk = tang = 0;
            double a = -2 * zs;
            double b = (zs) * (zs) + (xk - xs) * (xk - xs) - radius * radius;
            double c = a * a - 4 * b;
            if (c <= 0)
                return 1;

            double wurzel = System.Math.Sqrt(c);
            double l_z1 = (-a + wurzel) / 2;
            double l_z2 = (-a - wurzel) / 2;

            zk = l_z1;
            if (krtyp == -1)	// Rechtskurve
            {
                zk = l_z2;
            }

            // For kurvtyp −1 the lower root is used and the radius vector is reversed (point to
            // centre). With the point under the centre, the second atan2 argument therefore stays
            // positive, just as it does for the upper root.
            if (krtyp == 1)	// Linkskurve
            {
                tang = -1.0 * System.Math.Atan2((xk - xs), (zk - zs));
            }
            else
            {
                tang = -1.0 * System.Math.Atan2((xs - xk), (zs - zk));
            }
            return 0;
        }
    }
}
