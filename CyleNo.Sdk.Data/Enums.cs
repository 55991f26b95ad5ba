/*
 * Shared enums for the data layer, covering attachments, issues, imports, exports, jobs, workers,
 * roles and workflows, plus a struct of access constants. Most enums give every member an explicit
 * number; those that do not, such as AttachmentType after Unknown, Controltype, DimensionLineType,
 * MessageSeverity and RecycleBin, number members in declaration order, so inserting one in the
 * middle shifts every later value. Many members carry a GuidTypeDescription or
 * AttachmentTypeDescription attribute holding a Guid string. In most enums the member with value 0
 * is also what an unset field or default() yields.
 */
using System;
using CyleNo.Sdk.IfcData;

namespace CyleNo.Sdk.Data
{
	/// <summary>
	/// Active is 0, so a freshly created or unset status reads as Active rather than Disabled.
	/// </summary>
	public enum ActiveStatus
    {
        Active = 0, Disabled = 1
    }

    /// <summary>
    /// Internal is 0, so an unset category reads as Internal.
    /// </summary>
    public enum AttachmentCategory
    {
        Internal = 0,
        External = 1
    }

    public enum AttachmentClassification
    {
        Unknown = 0,
        Plan = 1,
        Cost = 2,
        Contract = 3,
        Drawing = 4,
        Specification = 5,
        Report = 6,
        Image = 7,
    }

    /// <summary>
    /// Only Unknown has an explicit value; the rest count up from it, so Document is 1, Thumbnail
    /// 2, Ifc 3 and the last member 22. Five members, Document and the three Bcf ones among them,
    /// are tagged External in their attribute; the rest are Internal.
    /// </summary>
    public enum AttachmentType  : int
    {
        [AttachmentTypeDescription("00000000-0000-0000-0000-000000000000", AttachmentCategory.Internal)]
        Unknown = 0,
        [AttachmentTypeDescription("D1FCA5CE-6270-44ED-B436-1807E38AA9C2", AttachmentCategory.External)]
        Document,
        [AttachmentTypeDescription("D7B1BCA2-8284-4EB3-B89F-C6248DFF41CA", AttachmentCategory.Internal)]
        Thumbnail,
        [AttachmentTypeDescription("B18172AF-4A3D-490D-A976-5ED3B2F6D5EF", AttachmentCategory.Internal)]
        Ifc,
        [AttachmentTypeDescription("0C435CFE-87FA-4FE2-AF9F-764038312A14", AttachmentCategory.Internal)]
        SketchUp,
        [AttachmentTypeDescription("DAAEB106-D742-488E-8FB4-3D00B2DAA821", AttachmentCategory.Internal)]
        Glb,
        [AttachmentTypeDescription("73D1D26A-9F60-40F3-9BFD-3455BE5BB641", AttachmentCategory.Internal)]
        DormerioResource,
        [AttachmentTypeDescription("A5DE7FD2-2220-49E3-9971-65DFD873C091", AttachmentCategory.Internal)]
        DormerioDrawing,
        [AttachmentTypeDescription("FFD778F4-5036-4457-B90F-108FAD2263D6", AttachmentCategory.Internal)]
        DormerioLayout,
        [AttachmentTypeDescription("A251FE14-F7DC-4583-A7AD-148FA7B58E57", AttachmentCategory.Internal)]
        DormerioLayoutDocument,
        [AttachmentTypeDescription("BB0C4990-72F5-4C39-A9A3-93EDE2505165", AttachmentCategory.Internal)]
        DormerioDrawingJson,
        [AttachmentTypeDescription("A5B84B22-F3A5-438D-A90E-3A50A61607B5", AttachmentCategory.Internal)]
        AutodeskResource,
        [AttachmentTypeDescription("ADCBD72C-2930-4F8C-B049-90A2C4931714", AttachmentCategory.Internal)]
        Revit,
        [AttachmentTypeDescription("AB170487-249F-46C5-B593-C2C7FD409FDE", AttachmentCategory.Internal)]
        AutoCadDrawing,
        [AttachmentTypeDescription("D4ED10D6-86DF-474E-AFA6-DE79E6AB75C0", AttachmentCategory.External)]
        BcfLocal,
        [AttachmentTypeDescription("A11121D2-2BA5-4DFD-A1DB-55F2D163601C", AttachmentCategory.External)]
        BcfCommon,
        [AttachmentTypeDescription("F8F427B5-C10B-47F7-ACB5-DBCFDEDC1823", AttachmentCategory.External)]
        BcfZip,
        [AttachmentTypeDescription("DEF7430B-FD61-4DD4-83D1-D0E01ACD4EF1", AttachmentCategory.Internal)]
        AX3000,
        [AttachmentTypeDescription("5583FCEE-8D2C-4233-98A5-B523F67F1A91", AttachmentCategory.Internal)]
        SCIA,
        [AttachmentTypeDescription("170DF373-32AB-418A-8770-A4946A7E38FE", AttachmentCategory.Internal)]
        LandXML,
        [AttachmentTypeDescription("03598634-0E9A-4B82-99EC-DB3E46B4992E", AttachmentCategory.Internal)]
        ThumbnailHighResolution,
        [AttachmentTypeDescription("2295E011-09AD-4194-A05B-0089C344F9D5", AttachmentCategory.Internal)]
        IdeaStatiCa,
        [AttachmentTypeDescription("CAD170C5-1877-4AEC-9BE1-FEF559662AFE", AttachmentCategory.External)]
        DormerioShareBackup,
    }

    public enum ChangedETagType
    {
        ObjectChanged = 0,
        ChildrenChanged = 1,
        DisciplineChanged = 2,
    }
    
    /// <summary>
    /// Values follow declaration order, from Textbox at 0 to Link at 5.
    /// </summary>
    public enum Controltype
    {
        Textbox,
        Checkbox,
        Combobox,
        Enumeration,
        Calendar,
        Link,
    }

    /// <summary>
    /// Tenant is 0 and so the default.
    /// </summary>
    public enum DatabaseType
    {
        Tenant = 0,
        Content = 1
    }

    /// <summary>
    /// Each of the seven members is numbered by position, 0 to 6, and carries its own Guid string
    /// in a GuidTypeDescription attribute.
    /// </summary>
    public enum DimensionLineType
    {
        [GuidTypeDescription("FAC7F04D-03FC-4BA0-8AB9-86C646259500")]
        DimensionLocalPoint,
        [GuidTypeDescription("91D8E950-1C39-4DE3-AFEB-06F8927B86BC")]
        DimensionCalibrationPoint,
        [GuidTypeDescription("965B28D3-4FDB-43BB-A62A-107D0F6D588A")]
        DimensionObjectProperties,
        [GuidTypeDescription("74F633EA-6EA6-4338-903B-1F1A9874BF50")]
        DimensionAngle,
        [GuidTypeDescription("1D7AEFA8-53A8-470E-94BA-8455A58435F0")]
        DimensionLine,
        [GuidTypeDescription("8ACBB75A-06B8-4790-85EE-FF63E81A1445")]
        DimensionPerpendicularLine,
        [GuidTypeDescription("9175401C-7B06-4F1F-A05F-6D921CF0FA9D")]
        DimensionEdge,
    }

    /// <summary>
    /// UNKNOWN is -1, so default(ExportReturnCode) is NO_ERROR, not UNKNOWN; an unset code
    /// therefore reads as success.
    /// </summary>
    public enum ExportReturnCode
    {
        UNKNOWN = -1,
        NO_ERROR = 0,
        ERROR_DATABASE_OPERATIONS = 1,
        ERROR_DATA_CREATING = 2,
        ERROR_TEMP_IFC_FILE_CREATING = 3,
        ERROR_ATTACHMENT_CREATING = 4,
        ERROR_ATTACHMENT_UPLOADING = 5,
        ERROR_SHARE_CREATING = 6,
        ERROR_ATTACHMENT_TOO_BIG = 7,
    }

    public enum FileType
    {
        Unknown = 0,
        Dormerio = 1,
        DormerioCloudModel = 2,
        SketchUp = 3,
        Ifc = 4,
        Revit = 5,
        Glb = 6,
    }

    /// <summary>
    /// POST is 0 and so the default value.
    /// </summary>
    public enum HttpMethods
    {
        POST = 0,
        PUT = 1,
        GET = 2,
        DELETE = 3
    }

    /// <summary>
    /// Values rise by one per member from UNDEFINED_STATUS at 0 to ATTACHMENT_SHARE_STATUS at 6, so
    /// numeric comparison follows declaration order.
    /// </summary>
    public enum IfcAttachmentExportStatus
    {
        UNDEFINED_STATUS = 0,
        START_STATUS = 1,
        DATA_FILLED_STATUS = 2,
        TEMP_IFCFILE_CREATED_STATUS = 3,
        PROXY_ELEMENTS_REPLACED_STATUS = 4,
        ATTACHMENT_CREATED_STATUS = 5,
        ATTACHMENT_SHARE_STATUS = 6,
    }

    /// <summary>
    /// Same layout as the export codes, with UNKNOWN at -1 and the default at NO_ERROR.
    /// NO_ERROR_IMPORT_EMPTY_MODEL is 7, so a check that treats any value above 0 as failure would
    /// count an empty-model import as an error.
    /// </summary>
    public enum ImportReturnCode
    {
        UNKNOWN = -1,
        NO_ERROR = 0,
        ERROR_PARSING_FILE = 1,
        ERROR_CREATING_OBJECT_TREE = 2,
        ERROR_DATABASE_OPERATIONS = 3,
        ERROR_IMPORT_ASYNC_WORKERTYPE = 4,
        ERROR_IMPORT_LEVELOFDETAIL_FAILED = 5,
        ERROR_IMPORT_DONE_WITH_ERRORS = 6,
        NO_ERROR_IMPORT_EMPTY_MODEL = 7,
        ERROR_IMPORT_FILE_DIVIDING_FAILED = 8,
    }

    public enum ImportType
    {
        UNKNOWN = 0,
        IFC_IMPORT = 1,
        SKP_IMPORT = 2,
        DORMERIO_IMPORT = 3,
        REVIT_IMPORT = 4,
        LANDXML_IMPORT = 5,
        GLB_IMPORT = 6,
    }

    public enum InternProjectType
    {
        DormerioShare = 0
    }

    public enum IssueMetric
    {
        AllTask=0,
        AllTaskDueDateThisWeek=1,
        CreatedTask=2,
        ResponsibleTask=3,
        ResponsibleTaskDueDateThisWeek=4,
    }

    /// <summary>
    /// Low is 0 and High 2, so priority &gt; IssuePriority.Low picks Medium and High.
    /// </summary>
    public enum IssuePriority
    {
        Low = 0,
        Medium = 1,
        High = 2,
    }

    /// <summary>
    /// Open is 0 and so the default; each status also has its own Guid string attribute.
    /// </summary>
    public enum IssueStatus
    {
        [GuidTypeDescription("B8C98F47-CD7D-4F9F-9A9C-C985D55D6E98")]
        Open = 0,
        [GuidTypeDescription("2E5C21F4-70C9-46F9-BD65-2517072D92D6")]
        Solved = 1,
        [GuidTypeDescription("1E8EA215-75A2-4B96-9263-7B10B5B5D5C5")]
        Closed = 2,
    }

    /// <summary>
    /// Nine types from Problem at 0 to StructuralDesign at 8, each with its own Guid string;
    /// Problem is the default.
    /// </summary>
    public enum IssueType
    {
        [GuidTypeDescription("DB756A7B-5B19-4DD3-9B4B-5343AD39C7DA")]
        Problem = 0,
        [GuidTypeDescription("7CFA9C1F-61F5-46F0-9C62-0DFA50C0B582")]
        Remark = 1,
        [GuidTypeDescription("4BC4E4F8-824C-4895-9C65-883AACB500CC")]
        Task = 2,
        [GuidTypeDescription("C7CADAF7-EDEE-4277-90A1-6FF6EC1366F6")]
        Appointment = 3,
        [GuidTypeDescription("BD24E270-9287-44E7-AD8F-1F34CC93B28D")]
        Document = 4,
        [GuidTypeDescription("4A6B4CC4-9405-4FCF-B0E9-DE2AFE22F8A4")]
        Contact = 5,
        [GuidTypeDescription("D64222D8-ADBF-488B-8E29-27348F04F044")]
        Clash = 6,
        [GuidTypeDescription("22AE1436-C5EB-4482-9078-C6C331AE27D7")]
        Question = 7,
        [GuidTypeDescription("344CCDB0-6A57-4D01-95A6-F9F005893151")]
        StructuralDesign = 8,
    }

    /// <summary>
    /// ALLOWED is 0, so an unset value reads as ALLOWED rather than FORBIDDEN.
    /// </summary>
    public enum JobExecuteStatus
    {
        ALLOWED = 0,
        RUNNING = 1,
        FORBIDDEN = 2,
    }

    /// <summary>
    /// The finished-sounding values are not contiguous: DONE is 4 and DONE_REFRESHED 5, but 6 is
    /// FAILED and 7 IDENTICAL_EXPORT_PROCESSING before the other DONE variants at 8 to 13, so a
    /// test like status &gt;= JobStatus.DONE also matches FAILED.
    /// </summary>
    public enum JobStatus
    {
        UNKNOWN = 0,
        PREPARING = 1,
        PENDING = 2,
        PROCESSING = 3,
        DONE = 4,
        DONE_REFRESHED = 5,
        FAILED = 6,
        IDENTICAL_EXPORT_PROCESSING = 7,
        DONE_WITH_ERRORS = 8,
        DONE_WITH_ERRORS_REFRESHED = 9,
        DONE_EMPTY_MODEL = 10,
        DONE_EMPTY_MODEL_REFRESHED = 11,
        DONE_PARALLEL_IMPORT = 12,
        DONE_PARTIAL_PARALLEL = 13,
    }

    /// <summary>
    /// CUTTING_CALCULATION_CACHE is 3 here but 16 in WorkerType, so the two enums cannot be cast
    /// into each other by number.
    /// </summary>
    public enum LastJob
    {
        REVISIONS_COMPARISON = 0,
        CLASH_DETECTION = 1,
        TOPOLOGY_STRUCTURE = 2,
        CUTTING_CALCULATION_CACHE = 3
    }

    public enum MessageSeverity
    {
        Info,
        Warning,
        Error
    }

    /// <summary>
    /// The struct holds only two Int16 constants, deny 0 and allow 1; as consts they are compiled
    /// into any code that uses them.
    /// </summary>
    public struct ModelAccess
    {
        public const Int16 deny = 0;
        public const Int16 allow = 1;
    }
    
    /// <summary>
    /// No member has the value 8: ThreeJs follows CSGTreeGeometry (7) at 9, so casting 8 to
    /// PictureType gives an unnamed value.
    /// </summary>
    public enum PictureType
    {
        Unknown = 0,
        SVGFile = 1,
        ImageFile = 2,
        Polyeder = 3,
        Primitive2D = 4,
        ReinfPosition = 5,
        IFCGeometry = 6,
        CSGTreeGeometry = 7,
        ThreeJs = 9,
        IfcStringGeometry = 10,
        GltfMesh = 11,
        GltfLines = 12
    }

    /// <summary>
    /// Numbered by position, 0 to 2, each with a Guid string attribute.
    /// </summary>
    public enum RecycleBin
    {
        [GuidTypeDescription("7DF924E6-E75F-4C52-B9C1-EA5508661049")]
        ProjectType,
        [GuidTypeDescription("CA037B6B-5807-4DF6-86A2-61593B6D125C")]
        DivisionType,
        [GuidTypeDescription("9DE601D9-C900-47A4-81BA-D4FC97FC34B7")]
        AttachmentType,
    }

    public enum ReportAction
    {
        Create_Project = 0,
        Delete_Project = 1,
        Create_Model = 2,
        Upload_Model = 3,
        Delete_Model = 4,
        Create_Revision = 5,
        Share_Revision = 6,
        Download_Document = 7,
        Download_Model = 8,
        Release_Document = 9
    }

    /// <summary>
    /// Admin is 0 and Viewer 3, so a smaller number goes with the earlier member, and an unset
    /// field reads as Admin.
    /// </summary>
    public enum RoleAccess
    {
        Admin = 0,
        Manager = 1,
        Editor = 2,
        Viewer = 3
    }

    public enum SharedResourceType
    {
        Unknown = 0,
        Attachment = 1,
        ExportedIfcAttachment = 2,
        TemporaryExportedIfcAttachment = 3,
        ImportIfcLogAttachment = 4,
        LandXmlLogAttachment = 5
       
    }

    public enum WebHookType
    {
        Unknown = 0,
        Attachment = 1,
        Job = 2
    }

    /// <summary>
    /// Running is 0, so an unset workflow status reads as Running.
    /// </summary>
    public enum WorkFlowStatus
    {
        Running = 0,
        Delayed = 1,
        Canceled = 2,
        Approved = 3,
        Rejected = 4
    }

    /// <summary>
    /// Processing is 0, so an unset step status reads as Processing.
    /// </summary>
    public enum WorkFowStepStatus
    {
        Processing= 0, Approved = 1, Rejected = 2
    }

    /// <summary>
    /// Values run from 0 to 21 without gaps; the regions only group members in source and do not
    /// affect numbering.
    /// </summary>
    public enum WorkerType
    {
        UNKNOWN = 0,
        #region vantage and enterprise
        IMPORT = 1,
        EXPORT = 2,
        DORMERIO = 3,
        COLLISION = 4,
        REVISION = 5,
        #endregion

        #region Local and Improve
        IMPORT_LOCAL = 6,
        DORMERIO_ASYNC = 7,
        DORMERIO_ASYNC_LOCAL = 8,
        COLLISION_FILTER = 9,
        EXPORT_LOCAL = 10,
        MOBILE_GEOMETRY = 11,
        REVISIONS_COMPARISION = 12,
        LANDXML = 13, 
        SCIA_ASYNC = 14,
        PROJECT_COPY = 15,
        CUTTING_CALCULATION_CACHE = 16,
        REVIT_ASYNC = 17,
        REVIT_CONVERTER = 18,
        IDEASTATICA_CONVERTER = 19,
        LANDXML_CONVERTER = 20,
        IMPORT_PARALLEL = 21,
        #endregion
    }
}
