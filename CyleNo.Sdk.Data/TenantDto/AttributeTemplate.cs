using System;
using System.Collections.Generic;
using CyleNo.Sdk.Data.Authentication;
using CyleNo.Sdk.Data.Content;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.TenantDto
{
    /// <summary>
    /// Attribut-Vorlage-Daten, CyleNo
    /// </summary>
    public class DtoAttributeTemplate : BaseDto
    {
        /// <summary>
        /// Name
        /// </summary>
        [JsonProperty("name")]
        public virtual string Name { get; set; }

        /// <summary>
        /// Beschreibung
        /// </summary>
        [JsonProperty("description", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string Description { get; set; }

        /// <summary>
        /// Element-Type-Id, wird nur bei Eigenschaftsvorlagen verwendet
        /// </summary>
        [JsonIgnore]
        public virtual Guid? ElementTypeId { get; set; }

        /// <summary>
        /// Liste von zugeordneter Elementtypen
        /// </summary>
        [JsonProperty("elementtypes", NullValueHandling = NullValueHandling.Ignore)]
        public List<DtoElementType> ElementTypes { get; set; }

        /// <summary>
        /// Liste von Projekt Attribut-Gruppen
        /// </summary>
        [JsonProperty("freeattributes", NullValueHandling = NullValueHandling.Ignore)]
        public List<DtoFreeAttribute> FreeAttributes { get; set; }

        /// <summary>
        /// Liste von Projekt-Attributgruppen
        /// </summary>
        [JsonProperty("groups", NullValueHandling = NullValueHandling.Ignore)]
        public List<DtoAttributeTemplateGroup> Groups { get; set; }

        /// <summary>
        /// Erzeugungszeitpunkt
        /// </summary>
        [JsonProperty("created", NullValueHandling = NullValueHandling.Ignore)]
        public virtual DateTime? Created { get; set; }

        /// <summary>
        /// Benutzer, der Eintrag angelegt hat
        /// </summary>
        [JsonProperty("createdby", NullValueHandling = NullValueHandling.Ignore)]
        public virtual DtoShortUser CreatedByUser { get; set; }

        /// <summary>
        /// Änderungszeitpunkt
        /// </summary>
        [JsonProperty("changed", NullValueHandling = NullValueHandling.Ignore)]
        public virtual DateTime? Changed { get; set; }

        /// <summary>
        /// Benutzer, der Eintrag geändert hat
        /// </summary>
        [JsonProperty("changedby", NullValueHandling = NullValueHandling.Ignore)]
        public virtual DtoShortUser ChangedByUser { get; set; }

        /// <summary>
        /// Sortierfolge
        /// </summary>
        [JsonProperty("orderNumber")]
        public virtual int OrderNumber { get; set; }

        /// <summary>
        /// använder projectAuttributeTemplate (Vorlage ist fester Bestandteil des Projektes ohne Änderungsrecht auf Projektseite)
        /// </summary>
        [JsonProperty("projectAttributeTemplate")]
        public virtual Guid ProjectAttributeTemplate { get; set; }

        /// <summary>
        /// Für Gruppe und Attribut: sichtbar - astKeine | astSystem | astAllContactRoles | astSpecialContactRoles
        /// </summary>
        [JsonProperty("visible", NullValueHandling = NullValueHandling.Ignore)]
        public virtual byte? Visible { get; set; }

        /// <summary>
        /// Für Gruppe und Attribut: änderbar - astKeine | astSystem | astAllContactRoles | astSpecialContactRoles
        /// </summary>
        [JsonProperty("changeable", NullValueHandling = NullValueHandling.Ignore)]
        public virtual byte? Changeable { get; set; }

        /// <summary>
        /// Switch to signal origin of freeattribute template, not part of database-protocol
        /// </summary>
        [JsonIgnore]
        public virtual Guid? SourceTemplateId { get; set; }

        /// <summary>
        /// Localized names and tooltips for attribute templates
        /// </summary>
        [JsonProperty("localization", NullValueHandling = NullValueHandling.Ignore)]
        public IDictionary<string, Dictionary<string, string>> Localization { get; set; }
    }

    /// <summary>
    /// Links a free attribute to a template, with its position in the template's sort order.
    /// </summary>
    public class DtoTemplateFreeAttrib
    {
        public Guid FreeAttributeId { get; set; }

        public Guid TemplateId { get; set; }

        public int OrderNumber { get; set; }
    }

    /// <summary>
    /// Links a free attribute to an attribute template group.
    /// </summary>
    public class DtoGroupFreeAttrib
    {
        public Guid FreeAttributeId { get; set; }

        public Guid GroupId { get; set; }
    }

    /// <summary>
    /// Links an attribute template to an element type.
    /// </summary>
    public class DtoTemplateElementType
    {
        public Guid TemplateId { get; set; }

        public Guid ElementTypeId { get; set; }
    }
}
