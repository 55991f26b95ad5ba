namespace CyleNo.Sdk.Data.Road
{
    public abstract partial class TransitionalVerticalElement : VerticalElement
    {
        /// <summary>
        /// Stationswert bei Interval Point (Tangentenschnittpunkt vorher/nachher)
        /// </summary>
        public double IPStation { get; set; }

        /// <summary>
        /// Höhe bei Interval Point (Tangentenschnittpunkt vorher/nachher)
        /// </summary>
        public double IPElevation { get; set; }

        /// <summary>
        /// Länge der Tangente zur Erzeugung der Kurve/ Paraboel am Start
        /// </summary>
        public double LtStart { get; set; }

        /// <summary>
        /// Länge der Tangente zur Erzeugung der Kurve/ Paraboel am Ende
        /// </summary>
        public double LtEnd { get; set; }

        /// <summary>
        /// Gradient am Ende
        /// </summary>
        public double SlopeEnd { get; set; }

        /// <summary>
        /// Radius des Kreises oder der Paraboel
        /// </summary>
        public double R { get; set; }
    }
}
