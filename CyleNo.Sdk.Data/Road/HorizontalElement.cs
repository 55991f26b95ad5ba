/*
 * Defines the base for one segment of a horizontal alignment: its start station, length, start
 * point and bearing. It also holds the station-to-offset check that subclasses such as the
 * straight element call before computing a point, plus a point rotation helper. For polymorphism,
 * XmlInclude lists the subclasses for XML, and the nested converter picks the concrete class for
 * JSON from the "elementType" property through HorizontalAlignmentReferenceList.
 */
using System;
using CyleNo.Sdk.Data.Converter;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace CyleNo.Sdk.Data.Road
{
    [JsonConverter(typeof(CustomConverter))]
    [System.Xml.Serialization.XmlInclude(typeof(StraightHorizontalElement))]
    [System.Xml.Serialization.XmlInclude(typeof(CircularHorizontalElement))]
    [System.Xml.Serialization.XmlInclude(typeof(TransitionalHorizontalElement))]
    [System.Xml.Serialization.XmlInclude(typeof(ClothoidElement))]
    [System.Xml.Serialization.XmlInclude(typeof(BlossCurveElement))]
    public abstract class HorizontalElement
    {
        /// <summary>
        /// Snap distance in station units: an offset this close to either end of the element is
        /// treated as exactly on that end.
        /// </summary>
        internal static double Tol = 0.0001;

        public abstract bool PositionAtStation(double station, out double x, out double y);

        [JsonProperty("elementType")]
        [JsonConverter(typeof(StringEnumConverter))]
        public virtual HorizontalElementType ElementType
        {
            get { return HorizontalElementType.Unknown; }
        }

        public double Station { get; set; }
        public double Length { get; set; }
        public double StartX { get; set; }
        public double StartY { get; set; }
        public double Bearing { get; set; }

        /// <summary>
        /// Example with Station 100 and Length 50: station 99.99995 snaps to delta 0 and returns
        /// true, and 150.00005 snaps to 50. Station 150.1 returns false, with delta left at the
        /// unsnapped 50.1.
        /// </summary>
        public bool GetDelta(double station, out double delta)
        {
            delta = station - Station;
            if (Math.Abs(delta) < Tol)
                delta = 0;

            if (Math.Abs(delta - Length) < Tol)
                delta = Length;

            if ((delta < 0) || (delta > Length))
                return false;

            return true;
        }

        /// <summary>
        /// Rotates the point counter-clockwise by a radians about the origin. Both originals are
        /// copied first because x is overwritten before y is computed. For example, (1, 0) rotated
        /// by π/2 gives about (0, 1).
        /// </summary>
        public static void Rotate(double a, ref double x, ref double y)
        {
            var ca = Math.Cos(a);
            var sa = Math.Sin(a);

            var x1 = x;
            var y1 = y;

            x = (ca * x1) - (sa * y1);
            y = (sa * x1) + (ca * y1);
        }

        private class CustomConverter : JsonCreationConverter<HorizontalElement>
        {
            /// <summary>
            /// Without an "elementType" property a straight element is built, while an unrecognized
            /// value yields UnknownHorizontalElement.
            /// </summary>
            protected override HorizontalElement Create(Type objectType, JObject jObject)
            {
                var jType = jObject.Property("elementType");
                if (jType != null)
                    return HorizontalAlignmentReferenceList.Create((string)jType.Value);
                return new StraightHorizontalElement();
            }
        }
    }
}
