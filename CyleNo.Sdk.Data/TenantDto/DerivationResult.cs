/*
 * Names five derivation output formats: Json, Svg, Dwg, NoiXml and Obj, numbered 0 to 4.
 */
namespace CyleNo.Sdk.Data.TenantDto
{
    public enum DerivationResult
    {
        Json,
        Svg,
        Dwg,
        NoiXml,
        Obj
    }
}
