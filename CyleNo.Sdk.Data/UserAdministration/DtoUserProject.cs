using System;
using System.Collections.Generic;
using System.Reflection;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.UserAdministration
{
    //Defination of the allowed attributes for Access Right of Acces Type
    public struct  AccessTypesRights
    {
        /// <summary>
        /// Turns an access value into a field name of AccessRights. It relies on GetFields
        /// returning the fields in declaration order, which reflection does not guarantee.
        /// </summary>
        public static string RightNamebyAccess(int acces, string layer = null)
        {
            // 1.Fill memeber into a string list for mapping and indizing
            FieldInfo[] fields = typeof(AccessRights).GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public);
            // Field names are collected in the order reflection returns them; the list index is
            // then used as the access value.
            var dtoList = new List<string>();

            // The list is rebuilt by reflection on every call.
            foreach (var item in fields)
                dtoList.Add(item.Name);

            //2. The Access can be represend by the index within the dtoList, due to an enum based order is equal to AccessRight values
            if (layer == null)
                return dtoList[acces];
                

            else
                return  layer + dtoList[acces];
        }

    }



    /// <summary>
    /// Rights of one user on one resource, given as names and as name/access pairs.
    /// </summary>
    public class DtoResourceUserRights
    {
        /// <summary>
        /// returns the resourceId
        /// </summary>
        [JsonProperty("id")]
        public Guid Id { get; set; }

        /// <summary>
        /// returns the resourceName
        /// </summary>
        [JsonProperty("resource")]
        public string ResourceName { get; set; }

        /// <summary>
        /// returns the userRight (defined within cyleNo.server/Data/UserRole/UserRights)
        /// </summary>
        [JsonProperty("rights", NullValueHandling = NullValueHandling.Ignore)]
        public List<string> UserRights { get; set; }

        /// <summary>
        /// returns the userRight (defined within cyleNo.server/Data/UserRole/UserRights)
        /// </summary>
        [JsonProperty("rightsAccess", NullValueHandling = NullValueHandling.Ignore)]
        public List<DtoResourceAccesRights> UserRightswithAccess { get; set; }
       


    }

    /// <summary>
    /// One right with its access keyword, both sent as strings.
    /// </summary>
    public class DtoResourceAccesRights
    {
        /// <summary>
        /// returns the userRight (defined within cyleNo.server/Data/UserRole/UserRights)
        /// </summary>
        [JsonProperty("id")]
        public Guid Id { get; set; }

        /// <summary>
        /// returns the userRight (defined within cyleNo.server/Data/UserRole/UserRights)
        /// </summary>
        [JsonProperty("name")]
        public string name { get; set; }

        /// <summary>
        /// returns the access (defined within cyleNo.server/Data/UserRole/UserRights)
        /// </summary>
        [JsonProperty("access")]
        public string access { get; set; }
    }

    /// <summary>
    /// All rights a resource defines, keyed by right id, together with the service keywords it
    /// allows.
    /// </summary>
    public class DtoResourceRights
    {
        /// <summary>
        /// Resurce Id
        /// </summary>
        [JsonProperty("id")]
        public Guid Id { get; set; }
        /// <summary>
        /// Resurce Name 
        /// </summary>
        [JsonProperty("resource")]
        public string ResourceName { get; set; }
        /// <summary>
        /// Rights is a Dictionary,which have an list if userRightsId as Key and a string as description of user rigth
        /// </summary>
        [JsonProperty("rights")]
        public Dictionary<Guid,string> Rights { get; set; }
        /// <summary>
        /// AllowAccess is all string KeyWords for Services.
        /// </summary>
        [JsonProperty("access", NullValueHandling = NullValueHandling.Ignore)]
        public List<string> AllowAccess { get; set; }
    }

    /// <summary>
    /// Fixed ids of user rights. The values must match those stored on the server side.
    /// </summary>
    public class UserRightID
    {
        public UserRightID() { }

        //alle Projekte user has acces to
        public static readonly Guid AllProjects = new Guid("9351251B-9631-499E-8E23-68FFE70EF3B7");
        /// <summary>
        /// Each Guid is parsed once, when the type is first used.
        /// </summary>
        public static readonly Guid AllModels = new Guid("CC3416D3-C570-4DC6-AA84-72216D3F58DA");
        public static readonly Guid AllDocuments = new Guid("3B3F10C1-93A6-4D15-A727-E38E2FB9B0B2");
        public static readonly Guid ProjectCreate = new Guid("6BBC401B-7CD5-4684-A11D-E2448BEFB3C1");
        public static readonly Guid ProjectDelete = new Guid("C64151C5-ECDE-4E2C-BA53-D0390F480461");
        public static readonly Guid Project = new Guid("815CE797-DA07-4372-8A59-609F7106AB09");
        public static readonly Guid AllProjectDocuments = new Guid("8535C06B-91E5-47AE-ACE8-16BB3A354973");
        public static readonly Guid DocumentUpdate = new Guid("D7727BED-38B8-4A77-B61D-397FB01F1AD8");
        public static readonly Guid DocumentDelete = new Guid("F53DAC0D-8EF8-48BD-9FA5-B49831BCF671");
        public static readonly Guid DocumentShare = new Guid("73CA755B-EB41-4ABF-8D72-6360F638A34C");
        public static readonly Guid DocumentDownloadDenied = new Guid("6513C54F-0531-47E2-853D-56A25A226765");
        public static readonly Guid DocumentViewDenied = new Guid("820EB26B-7469-48BD-B10F-0C69E631C910");
        public static readonly Guid AllAttributes = new Guid("99BAD6FC-0539-4848-84AF-62B6DF31EAA3");
        public static readonly Guid FreeAttribute = new Guid("061A3842-9B4D-4D19-8651-2F9373C42842");
        public static readonly Guid FreeAttributeGroup = new Guid("2A0E7BED-9FBF-46BC-987A-7A6C5C638F98");
        public static readonly Guid AttributeTemplate = new Guid("63B9BFAD-DB9F-4BBE-A902-7716C440A200");
        public static readonly Guid ProjectAttributeTemplate = new Guid("04F5C272-3DEC-4BCE-85AE-6ABB2E936EF8");
        public static readonly Guid TeamMembership = new Guid("B886CAB2-FCCE-4A77-AB2D-09F704E363B7");
    }
}
