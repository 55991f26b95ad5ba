/*
 * Evaluates a constant-grade vertical segment, treating Slope as an angle in radians, so elevation
 * rises by offset·tan(Slope). For example, Slope 0.05 over an offset of 100 gives about 5.004. Out
 * of range, elevation is 0 but vertangle still carries Slope.
 */
using System;
using CyleNo.Sdk.Data.Converter;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace CyleNo.Sdk.Data.Road
{
    [AlignmentElement("Line")]
    public class StraightVerticalElement : VerticalElement
    {
        public override VerticalElementType Type => VerticalElementType.Line;

        public override bool ElevationAtStation(double station, out double elevation, out double vertangle)
        {
            vertangle = Slope;
            double delta;
            if (!this.GetDelta(station, out delta))
            {
                elevation = 0;
                return false;
            }

           elevation = StartElevation + (delta * Math.Tan(Slope));
           return true;
        }
    }
}
