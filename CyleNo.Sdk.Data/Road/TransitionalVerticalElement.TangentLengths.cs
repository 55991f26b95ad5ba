namespace CyleNo.Sdk.Data.Road
{
    public abstract partial class TransitionalVerticalElement : VerticalElement
    {

        /// <summary>
        /// Länge der Tangente zur Erzeugung der Kurve/ Paraboel am Start
        /// </summary>
        public double LtStart { get; set; }

        /// <summary>
        /// Länge der Tangente zur Erzeugung der Kurve/ Paraboel am Ende
        /// </summary>
        public double LtEnd { get; set; }

    }
}
