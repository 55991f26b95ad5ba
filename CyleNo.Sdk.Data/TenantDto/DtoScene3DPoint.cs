using System;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.TenantDto
{

    public class DtoScene3DPoint

    {
        /// <summary>
        /// the 3d space x coordinate
        /// <para>The x-ccordinate value</para>
        /// </summary>
        [JsonProperty("x")]
        public double X { get; set; }

        /// <summary>
        /// the 3d space y coordinate
        /// <para>The y-ccordinate value</para>
        /// </summary>
        [JsonProperty("y")]
        public double Y { get; set; }

        /// <summary>
        /// the 3d space z coordinate
        /// <para>The z-ccordinate value</para>
        /// </summary>
        [JsonProperty("z")]
        public double Z { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>

        public DtoScene3DPoint()
        {
            X = 0; Y = 0; Z = 0;
        }
        public DtoScene3DPoint(double xc, double yc, double zc)
        {
            X = xc; Y = yc; Z = zc;
        }

        public DtoScene3DPoint GetNormalizedDto3DPoint()
        {
            //normalize vector
            var epsilon = 0.000001;
            var length = Math.Sqrt(X * X + Y * Y + Z * Z);
            // Lengths under 1e-6 return null rather than dividing by almost zero, so callers must
            // check for null. A NaN coordinate passes this test and gives a NaN point.
            if (length < epsilon)
                return null;
            // For example, (3, 0, 4) has length 5 and becomes (0.6, 0, 0.8).
            return new DtoScene3DPoint(X / length, Y / length, Z / length);
        }
    }
}
