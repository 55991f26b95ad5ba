/*
 * Legend data whose properties carry DbProperty attributes holding GUID strings.
 * GetCusomAttributes on DtoProperties and DtoLegend looks up a public property by its exact,
 * case-sensitive name through reflection. It turns the first DbProperty attribute's FreeAttribId
 * into a Guid, and returns Guid.Empty when the property or the attribute is missing.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using CyleNo.Sdk.Data.DbCore;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CyleNo.Sdk.Data.TenantDto
{
    public class LegendAttributeDefinition
    {
        public static readonly Guid FreeAttSomeThing1 = new Guid("D587CDD7-03CA-43E7-B6E8-17FCBD6559CB");

        public static readonly Guid FreeAttSomeThing2 = new Guid("54A4F679-15CC-42FC-B3FC-0212D5736A04");

        public static readonly Guid FreeAttSomeThing3 = new Guid("C9C5E91F-875E-4504-A98B-8E1452AE139F");

        // properties from object
        public static readonly Guid ObjectProperties = new Guid("707D444F-B41C-4CBE-BF5F-C002E83C3A7C");
    }

    public class DtoProperties
    {
        [DbProperty("707D444F-B41C-4CBE-BF5F-C002E83C3A7C")]
        [JsonProperty("ObjectProperties", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string ObjectProperties { get; set; }


        /// <summary>
        /// For example, "ObjectProperties" yields the same Guid as
        /// LegendAttributeDefinition.ObjectProperties, and any other name yields Guid.Empty.
        /// </summary>
        public Guid GetCusomAttributes(string e)
        {
            var dtoLegendCustomAttribute = typeof(DtoProperties).GetProperty(e);
            if (dtoLegendCustomAttribute != null)
            {
                var result = (DbPropertyAttribute[])dtoLegendCustomAttribute.GetCustomAttributes(typeof(DbPropertyAttribute), false);
                return result.Length > 0 ? new Guid(result[0].FreeAttribId) : Guid.Empty;
            }

            return Guid.Empty;
        }
    }

    public class DtoLegend : BaseDto
    {
        /// <summary>
        /// A Guid is never null, so relatedObjectId is always written despite
        /// NullValueHandling.Ignore.
        /// </summary>
        [JsonProperty("relatedObjectId", NullValueHandling = NullValueHandling.Ignore)]
        public virtual Guid RelatedObjectId { get; set; }

        [JsonProperty("version", NullValueHandling = NullValueHandling.Ignore)]
        [DbProperty("DD181D37-FDDA-414F-827A-1E4F574D718D")]
        public virtual string Version { get; set; }

        [JsonProperty("typeName")]
        [DbProperty("AEDE0D59-DAF0-4BA7-B1C9-1142DFFEECBE")]
        public virtual string TypeName { get; set; }

        // see LegendAttributeDefinition
        [DbProperty("707D444F-B41C-4CBE-BF5F-C002E83C3A7C")]
        [JsonProperty("properties", NullValueHandling = NullValueHandling.Ignore)]
        public virtual JObject Properties { get; set; }

        [JsonProperty("point")]
        [DbProperty("FDD4B047-DF0A-43F6-BB55-B241808CBEB8")]
        public virtual DtoScene3DPoint Point { get; set; }

        [JsonProperty("objectIds", NullValueHandling = NullValueHandling.Ignore)]
        [DbProperty("CBE2D5C8-7ACA-4075-B418-CB3929F81900")]
        public virtual List<Guid> ObjectIds { get; set; }

        /// <summary>
        /// Same lookup against DtoLegend, which also finds inherited public properties; e.g.
        /// "TypeName" gives the AEDE0D59 Guid, while "RelatedObjectId", with no DbProperty, gives
        /// Guid.Empty.
        /// </summary>
        public Guid GetCusomAttributes(string e)
        {
            var dtoLegendCustomAttribute = typeof(DtoLegend).GetProperty(e);
            if (dtoLegendCustomAttribute != null)
            {
                var result = (DbPropertyAttribute[])dtoLegendCustomAttribute.GetCustomAttributes(typeof(DbPropertyAttribute), false);
                return result.Length > 0 ? new Guid(result[0].FreeAttribId) : Guid.Empty;
            }

            return Guid.Empty;
        }
    }
}
