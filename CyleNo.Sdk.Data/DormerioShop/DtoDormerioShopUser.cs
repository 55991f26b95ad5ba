/*
 * Two user shapes for the shop API. DtoDormerioShopUserOld reads upper-case keys such as "OXID"
 * and "OXUSERNAME", with every value a string except the short Active. DtoDormerioShopUser uses
 * lower-case keys for the same kind of data, plus rights, customer, VAT, password and product-line
 * values. Most of its members use NullValueHandling.Ignore, so unset ones are omitted when
 * written. Dates stay strings in both.
 */
#nullable enable
using CyleNo.Sdk.Data.Converter;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.DormerioShop;

public class DtoDormerioShopUserOld
{
    [JsonProperty("OXID")] public string Id { get; set; }

    /// <summary>
    /// Must arrive as a JSON integer within short range, -32768 to 32767.
    /// </summary>
    [JsonProperty("OXACTIVE")] public short Active { get; set; }

    [JsonProperty("OXUSERNAME")] public string UserName { get; set; }

    [JsonProperty("OXFNAME")] public string FirstName { get; set; }

    [JsonProperty("OXLNAME")] public string LastName { get; set; }

    [JsonProperty("OXCOMPANY")] public string Company { get; set; }

    /// <summary>
    /// From here on the members are declared nullable, so a missing key leaves a null the nullable
    /// context allows.
    /// </summary>
    [JsonProperty("SMX_OXLANGID")] public string? LanguageId { get; set; }

    [JsonProperty("OXADDINFO")] public virtual string? Info { get; set; }

    [JsonProperty("OXSAL")] public virtual string? Gender { get; set; }

    [JsonProperty("OXFON")] public virtual string? PhoneWork { get; set; }

    [JsonProperty("OXPRIVFON")] public virtual string? PhoneHome { get; set; }

    [JsonProperty("OXFAX")] public virtual string? Fax { get; set; }

    [JsonProperty("OXMOBFON")] public virtual string? Mobile { get; set; }

    /// <summary>
    /// is string attribute '11.04.2015 00:00:00'
    /// </summary>
    [JsonProperty("OXBIRTHDATE")] public virtual string? BirthDate { get; set; }

    [JsonProperty("OXSTREET")] public virtual string? Street { get; set; }

    [JsonProperty("OXSTREETNR")] public virtual string? StreetNr { get; set; }

    [JsonProperty("OXZIP")] public virtual string? Zip { get; set; }

    [JsonProperty("OXCITY")] public virtual string? City { get; set; }

    [JsonProperty("OXCOUNTRYID")] public virtual string? Country { get; set; }
}

public class DtoDormerioShopUser
{
    /// <summary>
    /// A public field, which Newtonsoft.Json serializes like a property. Without
    /// NullValueHandling.Ignore, a null Id is written as "oxid": null.
    /// </summary>
    [JsonProperty("oxid")] public string Id;

    /// <summary>
    /// A short is never null, so this is always written, as 0 when unset. A JSON null on read is
    /// skipped, leaving 0.
    /// </summary>
    [JsonProperty("active", NullValueHandling = NullValueHandling.Ignore)]
    public short Active { get; set; }

    [JsonProperty("rights", NullValueHandling = NullValueHandling.Ignore)]
    public string Rights { get; set; }

    /// <summary>
    /// Like Id, this is sent even when null.
    /// </summary>
    [JsonProperty("email")] public string Email { get; set; }

    [JsonProperty("firstname", NullValueHandling = NullValueHandling.Ignore)]
    public string FirstName { get; set; }

    [JsonProperty("lastname", NullValueHandling = NullValueHandling.Ignore)]
    public string LastName { get; set; }

    /// <summary>
    /// Serialized through DefaultJsonStringConverter rather than Newtonsoft.Json's built-in string
    /// handling.
    /// </summary>
    [JsonProperty("password", NullValueHandling = NullValueHandling.Ignore)]
    [JsonConverter(typeof(DefaultJsonStringConverter))]
    public string Password { get; set; }

    [JsonProperty("customer_nr", NullValueHandling = NullValueHandling.Ignore)]
    public string CustomerNr { get; set; }

    [JsonProperty("vat_id", NullValueHandling = NullValueHandling.Ignore)]
    public string VAT_Id { get; set; }

    [JsonProperty("company", NullValueHandling = NullValueHandling.Ignore)]
    public string Company { get; set; }

    [JsonProperty("street", NullValueHandling = NullValueHandling.Ignore)]
    public string Street { get; set; }

    [JsonProperty("street_nr", NullValueHandling = NullValueHandling.Ignore)]
    public string StretNr { get; set; }

    [JsonProperty("address_info", NullValueHandling = NullValueHandling.Ignore)]
    public string AddressInfo { get; set; }

    [JsonProperty("city", NullValueHandling = NullValueHandling.Ignore)]
    public string City { get; set; }

    [JsonProperty("iso2_country_code", NullValueHandling = NullValueHandling.Ignore)]
    public string Iso2CountryCode { get; set; }

    [JsonProperty("zip", NullValueHandling = NullValueHandling.Ignore)]
    public string ZipCode { get; set; }

    [JsonProperty("fon", NullValueHandling = NullValueHandling.Ignore)]
    public string Phone { get; set; }

    [JsonProperty("fax", NullValueHandling = NullValueHandling.Ignore)]
    public string Fax { get; set; }

    [JsonProperty("salutation", NullValueHandling = NullValueHandling.Ignore)]
    public string Salutation { get; set; }

    [JsonProperty("priv_fon", NullValueHandling = NullValueHandling.Ignore)]
    public string PrivatePhone { get; set; }

    [JsonProperty("mob_fon", NullValueHandling = NullValueHandling.Ignore)]
    public string MobilePhone { get; set; }

    /// <summary>
    /// Kept as a string; no date format is imposed or checked here.
    /// </summary>
    [JsonProperty("birthdate", NullValueHandling = NullValueHandling.Ignore)]
    public string BirthDate { get; set; }

    [JsonProperty("preferredLanguage", NullValueHandling = NullValueHandling.Ignore)]
    public string PreferredLanguage { get; set; }

    [JsonProperty("smx_productline", NullValueHandling = NullValueHandling.Ignore)]
    public string SmxProductLine { get; set; }
}
