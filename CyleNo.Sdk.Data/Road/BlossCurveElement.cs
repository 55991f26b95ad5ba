/*
 * Computes points on a Bloss transition curve, whose curvature (3l²/L² - 2l³/L³)/R rises from 0 to
 * 1/R. Initialize takes R from whichever end radius is nonzero. It then precomputes the end point
 * X, Y, the end angle Theta and the series coefficients read by LocalX and LocalY.
 * PositionAtStation calls Initialize when needed, evaluates local offsets, then rotates them by
 * Bearing and moves them to the start point.
 */
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.Road
{
    [AlignmentElement("Bloss")]
    public class BlossCurveElement : TransitionalHorizontalElement
    {
        private double _a;
        private double _b;

        public override HorizontalElementType ElementType
        {
            get { return HorizontalElementType.Bloss; }
        }

        [JsonIgnore]
        public double K
        {
            get { return 1 / R; }
        }

        [JsonIgnore]
        public double L
        {
            get { return Length; }
        }

        [JsonIgnore]
        public double R { get; private set; }

        [JsonIgnore]
        public double Theta { get; private set; }

        [JsonIgnore]
        public double X { get; private set; }

        [JsonIgnore]
        public double Y { get; private set; }

        [JsonIgnore]
        public bool IsCcw
        {
            // A negative radius counts as counterclockwise.
            get { return K < 0.0; }
        }

        [JsonIgnore]
        public int Sign
        {
            get { return IsCcw ? 1 : -1; }
        }

        public override bool PositionAtStation(double station, out double x, out double y)
        {
            x = y = 0;
            double theta = 0;
            if (!GetDelta(station, out var delta)) return false;

            //global umkehren anfang-ende X=-x, ende-anfang X=x

            if ((R == 0) && (!Initialize())) return false;

            // When the curve starts straight, offsets are measured from the start. Otherwise they
            // are measured back from the end point X, Y with l = L - delta, and the rotation is
            // reduced by Theta.
            if (StartR == 0)
            {
                // LocalY has the sign of K; the next two lines flip it so that y gets the sign
                // opposite to R.
                x = LocalX(delta);
                y = LocalY(delta);
                //local verläft bei pos R nach rechts, also muss y umgekehrt werden
                if ((R > 0) && (y > 0)) y = y * -1.0;
                if ((R < 0) && (y < 0)) y = y * -1.0;
            }
            else
            {
                var l = L - delta;
                x = X - LocalX(l);
                theta = Theta;
                y = Y - LocalY(l);
            }

            Rotate(Bearing - theta, ref x, ref y);
            x += StartX;
            y += StartY;
            return true;
        }

        /// <summary>
        /// Runs only once: after R is set, later calls return true at once, so changes to StartR or
        /// EndR are not picked up. Returns false when both radii are 0.
        /// </summary>
        public bool Initialize()
        {
            if (R != 0) return true;

            R = StartR == 0 ? EndR : StartR;
            if (R == 0) return false;

            X = 0;
            Y = 0;
            _a = 0;
            _b = 0;

            for (var loop = 0; loop < 18; loop++) _x[loop] = 0;
            for (var loop = 0; loop < 22; loop++) _y[loop] = 0;
            if (K == 0) return false;
            // Total turning angle L/(2R). Example: L 100 and R 500 give 0.1.
            Theta = 0.5 * L * K;

            var c1 = L * L;
            var c2 = c1 * L;
            var c3 = c2 * L;
            var c4 = c3 * L;
            var c5 = c4 * L;
            var k1 = K * K;
            var k2 = k1 * K;
            var k3 = k2 * K;
            var k4 = k3 * K;

            // Series for the end point in the local frame; the first terms, L and 0.15·L²·K, match
            // LocalX(L) and LocalY(L).
            X = L - 23 * c2 * k1 / 1008.0 + 1607 * c4 * k3 / 5940480.0;
            Y = 0.15 * c1 * K - 63 * c3 * k2 / 22880.0 + 10461 * c5 * k4 / 468840960.0;

            // With these values LocalTheta becomes l³/(RL²) - l⁴/(2RL³) and LocalK becomes its
            // derivative.
            _a = R * c1;
            _b = 2 * R * c2;

            var a2 = _a * _a;
            var a3 = a2 * _a;
            var a4 = a3 * _a;
            var a5 = a4 * _a;
            var b2 = _b * _b;
            var b3 = b2 * _b;
            var b4 = b3 * _b;
            var b5 = b4 * _b;

            _x[1] = 1;
            _x[7] = 14 * a2;
            _x[8] = 8 * _a * _b;
            _x[9] = 18 * b2;

            if (L != 0)
            {
                _x[7] = -1 / _x[7];
                _x[8] = 1 / _x[8];
                _x[9] = -1 / _x[9];
            }

            _x[13] = 312 * a4;
            _x[14] = 84 * a3 * _b;
            _x[15] = 60 * a2 * b2;
            _x[16] = 96 * a2 * b3;
            _x[17] = 408 * b4;

            if (L != 0)
            {
                _x[13] = 1 / _x[13];
                _x[14] = -1 / _x[14];
                _x[15] = 1 / _x[15];
                _x[16] = -1 / _x[16];
                _x[17] = 1 / _x[17];
            }

            _y[4] = 4 * _a;
            _y[5] = 5 * _b;

            if (L != 0)
            {
                _y[4] = 1 / _y[4];
                _y[5] = -1 / _y[5];
            }

            _y[10] = 60 * a3;
            _y[11] = 22 * a2 * _b;
            _y[12] = 24 * _a * b2;
            _y[13] = 78 * b3;

            if (L != 0)
            {
                _y[10] = -1 / _y[10];
                _y[11] = 1 / _y[11];
                _y[12] = -1 / _y[12];
                _y[13] = 1 / _y[13];
            }

            _y[16] = 1920 * a5;
            _y[17] = 408 * a4 * _b;
            _y[18] = 216 * a3 * b2;
            _y[19] = 228 * a2 * b3;
            _y[20] = 480 * _a * b4;
            _y[21] = 2520 * b5;

            if (L != 0)
            {
                _y[16] = 1 / _y[16];
                _y[17] = -1 / _y[17];
                _y[18] = 1 / _y[18];
                _y[19] = -1 / _y[19];
                _y[20] = 1 / _y[20];
                _y[21] = -1 / _y[21];
            }

            // -1/14 + 1/16 - 1/72 = -23/1008, the factor in the second term of X.
            _ax2[0] = -1.0 / 14;
            _ax2[1] = 1.0 / 16;
            _ax2[2] = -1.0 / 72;

            _ax4[0] = 1.0 / 312;
            _ax4[1] = -1.0 / 168;
            _ax4[2] = 1.0 / 240;
            _ax4[3] = -1.0 / 768;
            _ax4[4] = 1.0 / 6528;

            // These sum to -63/5720; times 0.25 this is the -63/22880 in Y's second term.
            _ay3[0] = -1.0 / 15;
            _ay3[1] = 1.0 / 11;
            _ay3[2] = -1.0 / 24;
            _ay3[3] = 1.0 / 156;

            _ay5[0] = 1.0 / 480;
            _ay5[1] = -1.0 / 204;
            _ay5[2] = 1.0 / 216;
            _ay5[3] = -1.0 / 456;
            _ay5[4] = 1.0 / 1920;
            _ay5[5] = -1.0 / 20160;

            return true;
        }

        /// <summary>
        /// Tangent angle at distance l; 0 before Initialize. At l = L it equals L/(2R), which is
        /// Theta.
        /// </summary>
        public double LocalTheta(double l)
        {
            if (_a == 0) return 0.0;
            var l3 = l * l * l;
            return l3 / _a - l3 * l / _b; //c1 - c2
        }

        /// <summary>
        /// At l = L this is 3/R - 2/R = 1/R.
        /// </summary>
        public double LocalK(double l)
        {
            if (_a == 0) return 0.0;
            var l2 = l * l;
            return 3 * l2 / _a - 4 * l2 * l / _b;
        }

        /// <summary>
        /// Returns 0 where curvature is 0, for example at l = 0.
        /// </summary>
        public double LocalR(double l)
        {
            var r = LocalK(l);
            if (r == 0) return 0;
            return 1 / r;
        }

        /// <summary>
        /// With a = l/L and b = lK, x = l·(1 + a⁴b²·(P2(a) + a⁴b²·P4(a))), where P2 and P4 use _ax2
        /// and _ax4 through Polynom.
        /// </summary>
        public double LocalX(double l)
        {
            var a = l / L;
            var b = l * K;
            var ab4 = a * a * a * a * b * b;
            var a4 = Polynom(_ax4, a);
            a4 = Polynom(_ax2, a) + ab4 * a4;
            return l * (1 + ab4 * a4);
        }

        /// <summary>
        /// y = 0.25·l·a²b·(1 - 0.4a + (a²b)²·(P3(a) + (a²b)²·P5(a))); at l = L the leading part is
        /// 0.15·L²·K.
        /// </summary>
        public double LocalY(double l)
        {
            var a = l / L;
            var b = l * K;
            var ab3 = a * a * b;
            var ab4 = ab3 * ab3;
            var a5 = Polynom(_ay5, a);
            a5 = Polynom(_ay3, a) + ab4 * a5;
            return 0.25 * l * ab3 * (1 - 0.4 * a + ab4 * a5);
        }

        private readonly double[] _x = new double[18];
        private readonly double[] _y = new double[22];

        private readonly double[] _ax2 = new double[3];
        private readonly double[] _ax4 = new double[5];
        private readonly double[] _ay3 = new double[4];
        private readonly double[] _ay5 = new double[6];
    }
}
