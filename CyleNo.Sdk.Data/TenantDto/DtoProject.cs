/*
 * Describes projects for JSON. A full project adds counts, disciplines, a recycle-bin flag and
 * parent settings to a short project. The file also holds attribute templates, disciplines,
 * valid-discipline flags and a project list wrapper. Disciplines opt in to serialization, so only
 * members marked JsonProperty are written, and Elements stays out of the JSON. The discipline copy
 * constructor and its scene subclass let an existing discipline be turned into a scene discipline
 * with Revision set to 1.
 */
using System;
using System.Collections.Generic;
using CyleNo.Sdk.Data.Authentication;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.TenantDto
{
    public class DtoProject : DtoShortProject
    {
        /// <summary>
        /// The JSON key is topicCount while the property is IssueCount. As an int it is never null,
        /// so the null setting does not drop a 0.
        /// </summary>
        [JsonProperty("topicCount", NullValueHandling = NullValueHandling.Ignore)]
        public virtual int IssueCount { get; set; }
        [JsonProperty("attachmentCount", NullValueHandling = NullValueHandling.Ignore)]
        public virtual int AttachmentCount { get; set; }
        [JsonProperty("projectAttachmentCount", NullValueHandling = NullValueHandling.Ignore)]
        public virtual int ProjectAttachmentsCount { get; set; }
        [JsonProperty("disciplines", NullValueHandling = NullValueHandling.Ignore)]
        public virtual IEnumerable<DtoProjectDiscipline> Disciplines { get; set; }
        [JsonProperty("recycleBin", NullValueHandling = NullValueHandling.Ignore)]
        public bool? RecycleBin { get; set; }
        [JsonProperty("parentProperties", NullValueHandling = NullValueHandling.Ignore)]
        public ParentProperties ParentProperties { get; set; }
    }

    /// <summary>
    /// No JsonProperty attributes, so these flags serialize under their own PascalCase names.
    /// </summary>
    public class ParentProperties
    {
        public Guid ProjectId { get; set; }
        public bool StructureMemberGroup { get; set; }
        public bool Members { get; set; }
        public bool StructureFolder { get; set; }
        public bool StructuresMultiModel { get; set; }
        public bool ProjectTemplate { get; set; }
        public bool ObjectFilters { get; set; }
        public bool ClashFilters { get; set; }
    }

    public class ProjectNameAlreadyExistException : Exception
    {
        public ProjectNameAlreadyExistException(string reason) : base(reason)
        {
        }
    }

    public class DtoProjectAttributeTemplate : BaseDto
    {
        [JsonProperty("name")]
        public virtual string Name { get; set; }

        [JsonProperty("description")]
        public virtual string Description { get; set; }
    }

    /// <summary>
    /// OptIn means members without JsonProperty, such as Elements, are neither written nor read.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class DtoProjectDiscipline
    {
        [JsonProperty("id")]
        public virtual Guid DisciplineId { get; set; }
        [JsonProperty("name")]
        public virtual string DisciplineName { get; set; }
        [JsonProperty("divisionId")]
        public virtual Guid DivisionId { get; set; }
        [JsonProperty("divisionName")]
        public virtual string DivisionName { get; set; }
        [JsonProperty("divisionTopologyId", NullValueHandling = NullValueHandling.Ignore)]
        public virtual Guid? DivisionTopologyId { get; set; }
        [JsonProperty("revisions", NullValueHandling = NullValueHandling.Ignore)]
        public virtual IEnumerable<int> Revisions { get; set; }
        [JsonProperty("releasedRevisions", NullValueHandling = NullValueHandling.Ignore)]
        public virtual IEnumerable<int> ReleasedRevisions { get; set; }
        [JsonProperty("visible", NullValueHandling = NullValueHandling.Ignore)]
        public virtual bool Visible { get; set; }
        [JsonProperty("opaque", NullValueHandling = NullValueHandling.Ignore)]
        public virtual bool Opaque { get; set; }
        [JsonProperty("opacity", NullValueHandling = NullValueHandling.Ignore)]
        public virtual double Opacity { get; set; }
        [JsonProperty("valid", NullValueHandling = NullValueHandling.Ignore)]
        public virtual bool Valid { get; set; }
        [JsonProperty("userGroupId", NullValueHandling = NullValueHandling.Ignore)]
        public virtual Guid? UserGroupId { get; set; }

        [JsonIgnore]
        public virtual List<Guid> Elements { get; set; }

        /// <summary>
        /// Valid starts true, so a discipline built here, or read from JSON without a valid key,
        /// counts as valid.
        /// </summary>
        public DtoProjectDiscipline()
        {
            Valid = true;
        }

        /// <summary>
        /// Copies the listed members. Revisions and Elements become the same collection instances
        /// as the source's, so a change through one shows through the other. Members not assigned
        /// here, such as ReleasedRevisions and UserGroupId, keep their defaults.
        /// </summary>
        public DtoProjectDiscipline(DtoProjectDiscipline projectDiscipline)
        {
            DisciplineId = projectDiscipline.DisciplineId;
            DisciplineName = projectDiscipline.DisciplineName;
            DivisionId = projectDiscipline.DivisionId;
            DivisionName = projectDiscipline.DivisionName;
            DivisionTopologyId = projectDiscipline.DivisionTopologyId;
            Revisions = projectDiscipline.Revisions;
            Visible = projectDiscipline.Visible;
            Opaque = projectDiscipline.Opaque;
            Opacity = projectDiscipline.Opacity;
            Elements = projectDiscipline.Elements;
            Valid = projectDiscipline.Valid;
        }
    }

    [JsonObject(MemberSerialization.OptIn)]
    public class DtoProjectDisciplineForScene : DtoProjectDiscipline
    {
        [JsonProperty("revision")]
        public virtual int Revision { get; set; }

        public DtoProjectDisciplineForScene()
        {
        }

        /// <summary>
        /// Builds a scene discipline from an existing one and sets Revision to 1 whatever the
        /// source's Revisions hold.
        /// </summary>
        public DtoProjectDisciplineForScene(DtoProjectDiscipline projectDiscipline) : base(projectDiscipline)
        {
            Revision = 1;
        }
    }

    public class DtoValidDiscipline
    {
        [JsonProperty("divisionId")]
        public virtual Guid DivisionId { get; set; }

        [JsonProperty("disciplineId")]
        public virtual Guid DisciplineId { get; set; }

        /// <summary>
        /// The JSON key private maps to the Valid property.
        /// </summary>
        [JsonProperty("private")]
        public virtual bool Valid { get; set; }
    }

    public class DtoProjects
    {
        [JsonProperty("projects")]
        public virtual IEnumerable<DtoProject> Projects { get; set; }
    }
}
