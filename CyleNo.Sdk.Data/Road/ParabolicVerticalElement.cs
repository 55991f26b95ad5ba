/*
 * Evaluates a parabolic vertical curve whose grade rises by 1/R per unit station from
 * StartStation. Elevation is the offset times the mean of the start and current grades; for
 * example, R 1000, Slope 0.02 and offset 100 give grade 0.12 and a rise of 7.
 */
using CyleNo.Sdk.Data.Converter;

namespace CyleNo.Sdk.Data.Road
{
    [AlignmentElement("Parabola")]
    public class ParabolicVerticalElement : TransitionalVerticalElement
    {
        public override VerticalElementType Type
        {
            get { return VerticalElementType.Parabola; }
        }

        public override bool ElevationAtStation(double station,
            out double elevation, out double vertangle)
        {
            vertangle = (station - this.StartStation) / this.R + this.Slope;
            elevation = ((station - this.StartStation) * (vertangle + this.Slope) / 2) + this.StartElevation;
            return true;
        }
    }
}
