/*
 * Computes positions on a straight horizontal segment by moving from the start point along
 * Bearing, in radians counter-clockwise from the x axis. A station outside the segment, after
 * GetDelta's snapping, returns false with (0, 0).
 */
using System;
using CyleNo.Sdk.Data.Converter;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace CyleNo.Sdk.Data.Road
{
    [AlignmentElement("Line")]
    public class StraightHorizontalElement : HorizontalElement
    {
        public override HorizontalElementType ElementType
        {
            get { return HorizontalElementType.Line; }
        }

        public override bool PositionAtStation(double station, out double x, out double y)
        {
            double delta;
            if (!GetDelta(station, out delta))
            {
                x = y = 0;
                return false;
            }
            x = (delta * Math.Cos(Bearing)) + StartX;
            y = (delta * Math.Sin(Bearing)) + StartY;
            return true;
        }
    }
}
