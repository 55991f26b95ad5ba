/*
 * Adds start and end radius and parameter A for horizontal elements whose curvature changes, plus
 * a polynomial evaluator for subclasses.
 */
namespace CyleNo.Sdk.Data.Road
{
    public abstract class TransitionalHorizontalElement : HorizontalElement
    {
        public double StartR { get; set; }
        public double EndR { get; set; }
        public double A { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public bool IsStartRadiusCCW => !(StartR > 0);
        [Newtonsoft.Json.JsonIgnore]
        public bool IsEndRadiusCCW => !(EndR > 0);

        /// <summary>
        /// Horner evaluation with a[0] as the constant term. For example, {1, 2, 3} at x 2 gives
        /// 17, and an empty array gives 0.
        /// </summary>
        internal static double Polynom(double[] a, double x)
        {
            int deg = a.Length;
            if (deg < 1) return 0;
            if (x == 0.0) return a[0];
            double res = a[deg - 1];
            for (int i = deg - 2; i >= 0; i--)
            {
                res = (a[i] + (res * x));
            }
            return res;
        }
    }
}
