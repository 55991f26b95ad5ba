/*
 * Holds the vertical profile as a list of elements and answers elevation and grade at a station.
 * The covering element is found by scanning the list with a 0.001 tolerance, then asked for its
 * own values. VerticalElement is the base for each segment, supplying start station, elevation,
 * slope, projected length and the offset check. Its nested converter chooses the concrete class
 * from the JSON "type" property through VerticalAlignmentReferenceList.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace CyleNo.Sdk.Data.Road
{
    public class VerticalAlignment
    {
        public static readonly Guid IfcVerticalAlignment = new Guid("06197865-86d6-4d24-9980-1383bc239a3d");
        public List<VerticalElement> Elements { get; set; } = new List<VerticalElement>();
        public const double Presnost3 = 0.001;

        /// <summary>
        /// Sums ProjectedLength over the elements before the given index; for example, lengths 100,
        /// 50 and 30 give Distance(2) = 150. Any index outside 1 to Count−1 returns 0.
        /// </summary>
        public double Distance(int element)
        {
            var ret = 0.0;
            if ((element <= 0) || (element >= Elements.Count)) return ret;
            for (var i = 0; i < element; i++)
                ret += Elements[i].ProjectedLength;
            return ret;
        }

        /// <summary>
        /// Assumes elements are sorted by StartStation: a station more than Presnost3 before the
        /// current element ends the scan with null. Both ends are widened by Presnost3, so on a
        /// shared boundary, and up to 0.001 past it, the earlier element is returned.
        /// </summary>
        public VerticalElement GetElementByStation(double station)
        {
            foreach (var element in Elements)
            {
                if (station + Presnost3 < element.StartStation)
                    return null;
                if (station > element.StartStation + element.ProjectedLength + Presnost3)
                    continue;
                return element;
            }
            return null;
        }

        /// <summary>
        /// Returns false with zeros when no element covers the station.
        /// </summary>
        public bool ElevationAtStation(double station, out double elevation, out double gradient)
        {
            elevation = 0;
            gradient = 0;
            var element = GetElementByStation(station);
            if (element == null)
                return false;
            return element.ElevationAtStation(station, out elevation, out gradient);
        }
    }


    [JsonConverter(typeof(CustomConverter))]
    [System.Xml.Serialization.XmlInclude(typeof(StraightVerticalElement))]
    [System.Xml.Serialization.XmlInclude(typeof(CurvedVerticalElement))]
    [System.Xml.Serialization.XmlInclude(typeof(ParabolicVerticalElement))]
    public abstract class VerticalElement
    {
        internal static double Tol = 0.0001;

        public abstract bool ElevationAtStation(double station,
             out double elevation, out double vertangle);
        public double StartStation { get; set; }
        public double StartElevation { get; set; }

        public double Slope { get; set; }


        /// <summary>
        /// Horizontal projected length of the vertical element
        /// </summary>
        public double ProjectedLength { get; set; }

        [JsonProperty("type")]
        [JsonConverter(typeof(StringEnumConverter))]
        public virtual VerticalElementType Type
        {
            get { return VerticalElementType.Unknown; }
        }

        #region Methoden
        /// <summary>
        /// Same snapping as HorizontalElement.GetDelta, but against ProjectedLength and using Tol
        /// (0.0001). A station that GetElementByStation accepted within 0.001 of an end can
        /// therefore still return false here.
        /// </summary>
        public bool GetDelta(double station, out double delta)
        {
            delta = station - StartStation;
            if (Math.Abs(delta) < Tol)
                delta = 0;

            if (Math.Abs(delta - ProjectedLength) < Tol)
                delta = ProjectedLength;

            if ((delta < 0) || (delta > ProjectedLength))
                return false;

            return true;
        }


        #endregion
        #region JSON
        private class CustomConverter : Converter.JsonCreationConverter<VerticalElement>
        {
            /// <summary>
            /// Both a missing "type" property and an unrecognized value give a straight element,
            /// the latter through the reference list fallback.
            /// </summary>
            protected override VerticalElement Create(Type objectType, Newtonsoft.Json.Linq.JObject jObject)
            {
                var jType = jObject.Property("type");
                if (jType != null)
                    return VerticalAlignmentReferenceList.Create((string)jType.Value);
                return new StraightVerticalElement();
            }
        }

        #endregion



    }



}
