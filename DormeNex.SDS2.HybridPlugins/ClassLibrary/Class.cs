/*
 * Holds a nullable string in a record that deconstructs to that string alone.
 */
namespace ClassLibrary
{
    public record Class
    {
        public Class(string Str) => this.Str = Str;
        public string? Str { get; init; }
        internal int Int { get; init; }

        public void Deconstruct(out string Str) => Str = this.Str;
    }
}
