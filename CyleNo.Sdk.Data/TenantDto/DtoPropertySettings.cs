/*
 * Carries a JSON map from attribute group names to lists of property names, and flattens it into
 * property path strings; a quantity result record sits alongside it. GetPropertiesAsList walks
 * every group that has a non-empty list and passes the lowercased group name through
 * TableNames.GetTableName. It then emits one path per listed property. Groups that resolve to
 * "tabAttribFreeAttribute" use a bracketed form instead of a dotted one.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using CyleNo.Sdk.Data.DbCore;


namespace CyleNo.Sdk.Data.TenantDto
{
    public class DtoPropertySettings
    {
        [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
        public Guid? Id { get; set; }

        [JsonProperty("attributes")]
        public Dictionary<string, List<string>> Attributes { get; set; }

        /// <summary>
        /// Returns properties as list
        /// </summary>
        /// <returns></returns>
        public virtual List<string> GetPropertiesAsList()
        {
            List<string> lstProperties = new List<string>();
            // A null map yields an empty list rather than null, so callers can enumerate the
            // result directly.
            if (Attributes == null) return lstProperties;

            // iterate through
            foreach (KeyValuePair<string, List<string>> keyValues in Attributes)
            {

                string propName = keyValues.Key;
                List<string> lstPropSets = keyValues.Value;
                // A group with a null or empty list adds nothing to the result, whatever its name.
                if (lstPropSets == null || lstPropSets.Count == 0) continue;

                //////////////////////////////////////////////////////////////////////////////////////////////////////
                // we need to replace pset names (legacy) with table/ column names
                propName = TableNames.GetTableName(propName.ToLowerInvariant());
                // When the lookup returns the lowercased key itself, the original key with its
                // casing is kept; e.g. key "Pset_Wall" with ["Width"] then yields
                // "Pset_Wall.Width".
                if (propName == keyValues.Key.ToLowerInvariant())
                {
                    // nothing was set
                    propName = keyValues.Key;
                }

                /////////////////////////////////////////////////////////////////////////////
                // we explicitly treat free attribs
                bool isFreeAttrib = (propName == "tabAttribFreeAttribute");
                foreach (string item in lstPropSets)
                {
                    string single = propName + "." + item;
                    // For this group an item "Color" becomes "[Color].Value", and the group name
                    // is dropped from the path.
                    if (isFreeAttrib)
                    {
                        // we need [].value handling otherwise macro will not work
                        single = "[" + item + "].Value";
                    }

                    lstProperties.Add(single);
                }
            }

            return lstProperties;
        }
    }

    public class DtoQuantityResults : BaseDto
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("unit", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public string Unit { get; set; }

        [JsonProperty("value")]
        public object Value { get; set; }

        /// <summary>
        /// PropertyUuid is a non-nullable Guid, so the null setting never applies;
        /// DefaultValueHandling.Ignore leaves the key out when the value is Guid.Empty.
        /// </summary>
        [JsonProperty("propertyUUID", DefaultValueHandling = DefaultValueHandling.Ignore, NullValueHandling = NullValueHandling.Ignore)]
        public Guid PropertyUuid { get; set; }

    }

}
