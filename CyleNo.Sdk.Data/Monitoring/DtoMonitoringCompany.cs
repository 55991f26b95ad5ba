/*
 * Holds one company's monitoring figures, each property bound by Json.NET to an explicit camelCase
 * JSON key.
 */
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.Monitoring
{
  /// <summary>
  /// Every property is virtual, so subclasses can override any of them.
  /// </summary>
  public class DtoMonitoringCompany
  {
    [JsonProperty("companyName")]
    public virtual string CompanyName { get; set; }
    [JsonProperty("companySlug")]
    public virtual string CompanySlug { get; set; }
    [JsonProperty("countMembers")]
    public virtual int CountMembers { get; set; }
    [JsonProperty("countProjects")]
    public virtual int CountProjects { get; set; }
    [JsonProperty("usedSpace")]
    public virtual double UsedSpace { get; set; }
  }

}
