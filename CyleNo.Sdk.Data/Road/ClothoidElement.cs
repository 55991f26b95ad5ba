/*
 * Locates a point on a clothoid, whose curvature changes linearly from 1/StartR to 1/EndR over its
 * length. PositionAtStation turns the radii into curvatures. It passes the start point, the start
 * tangent from Bearing and the curvature coefficients to kurve2. kurve2 sums a Taylor series over
 * the distance ds and returns the position and the tangent. The private helpers derive spiral
 * values from the parameter A.
 */
using System;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.Road
{
    [AlignmentElement("Spiral")]
    public class ClothoidElement : TransitionalHorizontalElement
    {
        private const double PRESNOST4 = 0.0001;

        public override HorizontalElementType ElementType
        {
            get { return HorizontalElementType.Spiral; }
        }

        public override bool PositionAtStation(double station, out double x, out double y)
        {
            x = y = 0;

            var fp = new[] {StartX, StartY}; // starting point coordinates
            var th0 = Bearing; // starting azimuth angle
            var c0 = StartR; // radius at the beginning of the spiral
            var c1 = EndR; // radius at the end of the spiral
            var ds = station - Station; // distance from the start of the spiral
            var l = Length;

            var x1 = new double[2];
            var x2 = new double[2];
            var tt = new double[2];
            var ierr = 0;

            var eps0 = 0.001;

            tt[0] = Math.Cos(th0);
            tt[1] = Math.Sin(th0);

            double ri0; // initial curvature
            double ric; // curvature at the end of the spiral

            // A radius below 0.0001 in magnitude is treated as straight, with curvature 0.
            if (Math.Abs(c0) < PRESNOST4)
            {
                ri0 = 0.0; //PRESNOST
            }
            else
            {
                ri0 = 1 / c0;
            }

            if (Math.Abs(c1) < PRESNOST4)
            {
                ric = 0.0; //PRESNOST
            }
            else
            {
                ric = 1 / c1;
            }

            // Elements shorter than 0.0001 give no point.
            if (l < PRESNOST4) return false;

            var cv0 = ri0;
            // Curvature change per unit length. Example: StartR 0, EndR 200 and Length 100 give
            // 0.005 / 100 = 0.00005.
            var cv1 = (ric - ri0) / l;
            var cv2 = 0.0;

            kurve2(fp, tt, cv0, cv1, cv2, ds, eps0, ref x1, ref x2, ref ierr);

            if (ierr != 0)
            {
                return false;
            }


            // coordinates of the point
            x = x1[0];
            y = x1[1];
            return true;
        }

        /// <summary>
        /// Sums Taylor terms for the position x and the unit tangent t over the distance ds,
        /// starting from x0 and t0. It stops once three successive position increments together
        /// fall below tol. ierr becomes 1 if the series diverges, if 200 terms pass without
        /// converging, or if the final tangent's squared length is more than 0.002 away from 1.
        /// </summary>
        private void kurve2(double[] x0, double[] t0, double c0, double c1, double c2, double ds, double eps0,
            ref double[] x,
            ref double[] t, ref int ierr)
        {
            const int maxiter = 200; // Max. number of iterations
            const double spltol = PRESNOST4; // Splitting tolerance
            const double maxzz = 10000; // Max. multiplier for zz to prevent overflow
            const double maxtol = 1.0e250;

            double a, a2, a3, pp, qq, rr, rk2, tol, sum;
            double term, teil, teils, stepX, stepY;

            var u = new double[3, 2];
            var s = new double[2];
            var st = new double[2];

            ierr = 0;
            a = c0;
            a2 = c1;
            a3 = c2;
            pp = ds;
            tol = Math.Min(eps0, 0.01);
            st[0] = x0[0];
            st[1] = x0[1];
            s[0] = t0[0];
            s[1] = t0[1];

            // A distance shorter than tol skips the series and returns the start point and tangent
            // unchanged.
            if (Math.Abs(ds) >= tol)
            {
                // Start:
                u[0, 0] = s[0];
                u[0, 1] = s[1];
                u[1, 0] = a * s[1];
                u[1, 1] = -(a * s[0]);
                u[2, 0] = -(a * a * s[0]) + a2 * s[1];
                u[2, 1] = -(a * a * s[1]) - a2 * s[0];
                // term tracks pp^k/k!, here pp²/2.
                term = pp * pp / 2.0;
                s[0] = u[0, 0] + u[1, 0] * pp;
                s[1] = u[0, 1] + u[1, 1] * pp;
                st[0] = st[0] + u[0, 0] * pp + u[1, 0] * term;
                st[1] = st[1] + u[0, 1] * pp + u[1, 1] * term;
                teil = Math.Sqrt(u[0, 0] * u[0, 0] + u[0, 1] * u[0, 1]) * Math.Abs(pp);
                teils = Math.Sqrt(u[1, 0] * u[1, 0] + u[1, 1] * u[1, 1]) * term;

                // Loop:
                var converged = false;
                for (var k1 = 3; k1 <= maxiter; k1++)
                {
                    qq = k1;
                    rr = qq - 1;
                    rk2 = qq - 2;
                    s[0] = s[0] + u[2, 0] * term;
                    s[1] = s[1] + u[2, 1] * term;
                    term = term * pp / qq;

                    // These two loops keep term between 0.0001 and 10000 by moving factors of
                    // 10000 into or out of u, so each product u·term stays the same. Example: term
                    // 20000 becomes 2 and u is multiplied by 10000.
                    while (Math.Abs(term) >= maxzz)
                    {
                        term = term * spltol;
                        for (var k2 = 0; k2 < 3; k2++)
                        {
                            u[k2, 0] = u[k2, 0] * maxzz;
                            u[k2, 1] = u[k2, 1] * maxzz;
                        }
                    }

                    while (Math.Abs(term) <= spltol)
                    {
                        term = term * maxzz;
                        for (var k2 = 0; k2 < 3; k2++)
                        {
                            u[k2, 0] = u[k2, 0] * spltol;
                            u[k2, 1] = u[k2, 1] * spltol;
                        }
                    }

                    stepX = u[2, 0] * term;
                    stepY = u[2, 1] * term;
                    st[0] = st[0] + stepX;
                    st[1] = st[1] + stepY;
                    // sum holds the magnitudes of the last three position increments; teil and
                    // teils carry the two previous ones.
                    sum = teil;
                    teil = teils;
                    teils = Math.Abs(stepX) + Math.Abs(stepY);
                    sum = sum + teil + teils;
                    // Above 1e250 the loop ends without converging.
                    if (sum > maxtol) break;
                    if (sum < tol)
                    {
                        converged = true;
                        break;
                    }

                    // The next derivative comes from the product rule applied to the current three
                    // derivatives and the curvature coefficients; the window then shifts by one.
                    stepX = a * u[2, 1] + a2 * rr * u[1, 1] + a3 * rr * rk2 * u[0, 1];
                    stepY = -(a * u[2, 0]) - a2 * rr * u[1, 0] - a3 * rr * rk2 * u[0, 0];
                    for (var k2 = 0; k2 < 2; k2++)
                    {
                        u[k2, 0] = u[k2 + 1, 0];
                        u[k2, 1] = u[k2 + 1, 1];
                    }

                    u[2, 0] = stepX;
                    u[2, 1] = stepY;
                } // Loop:

                if (!converged)
                {
                    ierr = 1;
                    return;
                }
            }

            // Ende:
            if (Math.Abs(s[0] * s[0] + s[1] * s[1] - 1) > 0.002)
            {
                ierr = 1;
                return;
            }

            x[0] = st[0];
            x[1] = st[1];
            t[0] = s[0];
            t[1] = s[1];
        }

        /// <summary>
        /// Scales unit-spiral coordinates by |A|; gives 0 when A is 0.
        /// </summary>
        private double X(double l)
        {
            var al = Math.Abs(A);
            if (al == 0) return 0;
            return al * Taylor.UnitSpiralX(l / al);
        }

        private double Y(double l)
        {
            if (A == 0) return 0;
            return As * Taylor.UnitSpiralY(l / Math.Abs(A));
        }

        private double K1
        {
            // Only a positive radius gives a curvature, and it is negated: StartR 200 gives
            // -0.005.
            get { return StartR > 0 ? 1.0 / (-StartR) : 0; }
        }

        private double K2
        {
            get { return EndR > 0 ? 1.0 / (-EndR) : 0; }
        }

        private bool IsCcw
        {
            get { return K1 > K2; }
        }

        private double As
        {
            get { return IsCcw ? -A : A; }
        }

        private double SpiralLength(double k)
        {
            return As * Math.Abs(A) * k;
        }

        /// <summary>
        /// Example: with A 100 and not counterclockwise, l = 100 gives K 0.01 and Angle 0.5.
        /// </summary>
        private double K(double l)
        {
            if (A == 0) return 0;
            return l / As / Math.Abs(A);
        }

        private double Angle(double l)
        {
            return 0.5 * l * K(l);
        }
    }
}
