namespace CyleNo.Sdk.Data.TenantDto
{
    using System;
    using Newtonsoft.Json;
    
    /// <summary>
    /// Fehlermeldungen für alle anderen Dtos aktuell per Hand eingebaut. Zum jeweiligen Dto ohne meldung schick zurück
    /// </summary>
    public class DtoBcfApiBaseErrorMsgDto
    {
        /// <summary>
        /// Falls Fehler bei ReST, gewünschet zur Laufzeit OHNE DB änderung
        /// </summary>
        [JsonProperty("errorMessage", NullValueHandling = NullValueHandling.Ignore)]
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Parameterless constructor for deserialization.
        /// </summary>
        public DtoBcfApiBaseErrorMsgDto()
        {
        }

        /// <summary>
        /// Copy constructor; a null source leaves ErrorMessage unset.
        /// </summary>
        public DtoBcfApiBaseErrorMsgDto(DtoBcfApiBaseErrorMsgDto basedtodata)
        {
            if (basedtodata == null)
            {
                return;
            }
            ErrorMessage = basedtodata.ErrorMessage;
        }
    }
    /// <summary>
    /// Klasse ist ein einfaches Base Dto
    /// </summary>
    public class DtoBcfApiBaseDto : DtoBcfApiBaseErrorMsgDto
    {
        /// <summary>
        /// Guid
        /// </summary>
        [JsonProperty("guid")]
        public string Id { get; set; }

        /// <summary>
        /// Parameterless constructor for deserialization.
        /// </summary>
        public DtoBcfApiBaseDto()
        {
        }

        /// <summary>
        /// Copy constructor; the base copies ErrorMessage first, and a null source leaves both
        /// fields unset.
        /// </summary>
        public DtoBcfApiBaseDto(DtoBcfApiBaseDto basedtodata) : base(basedtodata)
        {
            if (basedtodata == null)
            {
                return;
            }
            Id = basedtodata.Id;
        }
    }
}
