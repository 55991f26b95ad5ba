/*
 * A JSON pair linking an action name to a right, both sent as plain strings.
 */
using Newtonsoft.Json;
using System;
using System.Diagnostics.Eventing.Reader;

namespace CyleNo.Sdk.Data.UserAdministration
{
    public class DtoActionRights
    {
        [JsonProperty("action")]
        public string Action { get; set; }

        [JsonProperty("right")]
        public string Right { get; set; }
    }
}
