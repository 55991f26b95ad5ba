/*
 * Compact issue view filled by DtoIssue.ToShortIssue, with the project name and short author and
 * responsible users; the constructor starts Responsibles, Viewers and Contacts empty so contacts
 * can be added without a null check.
 */
using System.Collections.Generic;
using CyleNo.Sdk.Data.Authentication;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.TenantDto
{
    public sealed class DtoShortIssue : DtoBaseIssue
    {
        public DtoShortIssue()
        {
            Responsibles = new List<DtoMediumUser>();
            Viewers = new List<DtoMediumUser>();
            Contacts = new List<DtoShortUser>();
        }
        
        [JsonProperty("Name")]
        public string IssueName { get; set; }
        
        [JsonProperty("projectName")]
        public string ProjectName { get; set; }
        
        [JsonProperty("author")]
        public DtoShortUser Author { get; set; }
        
        [JsonProperty("responsible")]
        public DtoShortUser Responsible { get; set; }
    }
}
