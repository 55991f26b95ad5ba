/*
 * Evaluates the coordinates of a unit clothoid (A = 1) at arc length l using truncated power
 * series. The ten coefficients per series are built once by recurrence and cached in static
 * arrays. UnitSpiralX sums l·Σ cx_i·l^(4i) and UnitSpiralY sums l³·Σ cy_i·l^(4i). The coefficient
 * getters trigger initialization on first use.
 */
namespace CyleNo.Sdk.Data.Road
{
    /// <summary>
    /// Berechnung von Taylor Reihenvektoren für zyklische Integrale.
    /// Basiert auf: Taylor-Series-Based Direct Integration for a Cyclic Fresnel Integral
    /// https://link.springer.com/content/pdf/10.1007%2F978-3-642-04639-1_27.pdf
    /// </summary>
    internal static class Taylor
    {
        private static double[] _taylor_coeffx = new double[10];
        private static double[] _taylor_coeffy = new double[10];
        /// <summary>
        /// Serves as the initialized flag: it stays 0 until Init has filled both arrays.
        /// </summary>
        private static int _taylor_rank = 0;

        public static void Init()
        {
            if (_taylor_rank > 0) return;

            double coeff1;
            double coeff2;
            const int rank = 10;
            _taylor_rank = rank;
            double number = 0.125;
            _taylor_coeffx[0] = 1.0;
            _taylor_coeffy[0] = 0.5 / 3;
            for (int i = 1; i < _taylor_rank; i++)
            {
                // First terms worked through: x runs 1, then 1·0.125·(−1/5) = −1/40, and y runs
                // 1/6, then −1/336. That gives x ≈ l − l⁵/40 and y ≈ l³/6 − l⁷/336.
                coeff1 = -1.0 * (4 * i - 3) / ((2 * i - 1) * (i) * (4 * i + 1));
                coeff2 = -1.0 * (4 * i - 1) / ((2 * i + 1) * (i) * (4 * i + 3));
                _taylor_coeffx[i] = _taylor_coeffx[i - 1] * number * coeff1;
                _taylor_coeffy[i] = _taylor_coeffy[i - 1] * number * coeff2;
            }
        }

        /// <summary>
        /// Valid indices are 0 to 9; larger ones throw IndexOutOfRangeException.
        /// </summary>
        public static double CoeffX(int i)
        {
            if (_taylor_rank == 0)
                Init();

            return _taylor_coeffx[i];
        }

        public static double CoeffY(int i)
        {
            if (_taylor_rank == 0)
                Init();
            return _taylor_coeffy[i];
        }

        public static double UnitSpiralX(double l)
        {
            // Calling CoeffX(0) before the loop matters: it runs Init, so _taylor_rank is 10
            // rather than 0 when the loop condition is first read.
            double sum = 1.0 * CoeffX(0);
            double step = 1.0;
            double length = l * l * l * l;
            for (int i = 1; i < _taylor_rank; i++)
            {
                step *= length;
                sum += step * CoeffX(i);
            }
            return sum * l;
        }

        public static double UnitSpiralY(double l)
        {
            // As in UnitSpiralX, CoeffY(0) must run before the loop so that _taylor_rank is
            // already set.
            double sum = 1.0 * CoeffY(0);
            double step = 1.0;
            double length = l * l * l * l;
            for (int i = 1; i < _taylor_rank; i++)
            {
                step *= length;
                sum += step * CoeffY(i);
            }
            return sum * l * l * l;
        }
    }
}
