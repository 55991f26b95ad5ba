using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using CyleNo.Sdk.Data.Validation;

namespace CyleNo.Sdk.Data.TenantDto
{
    /// <summary>
    /// A component class which describes the ifc id and its authoring tool id.
    /// This type defines components in the BimSnippet and the BcfTopic references.
    /// </summary>
    public class DtoBcfApiComponent
    {
        /// <summary>
        /// The unique Guid of the component. Specified by the IFC schema.
        /// </summary>
        /// <value>The ifc unique identifier.</value>
        [JsonProperty("ifc_guid", NullValueHandling = NullValueHandling.Ignore)]
        public string IfcGuid { get; set; }

        /// <summary>
        /// Identifier for the system from which such authoring tool identifiers originated.
        /// Typically the name of this file format or the name of an authoring tool..
        /// </summary>
        /// <value>The originating system.</value>
        [JsonProperty("originating_system", NullValueHandling = NullValueHandling.Ignore)]
        public string OriginatingSystem { get; set; }

        /// <summary>
        /// Identifier of the component within the tool in which it was authored.
        /// </summary>
        /// <value>The authoring tool identifier.</value>
        [JsonProperty("authoring_tool_id", NullValueHandling = NullValueHandling.Ignore)]
        public string AuthoringToolId { get; set; }

        /// <summary>
        /// All identifiers start null, which leaves them out of the JSON.
        /// </summary>
        public DtoBcfApiComponent() { }

        /// <summary>
        /// Copy constructor; all three fields are strings and are shared with the source.
        /// </summary>
        public DtoBcfApiComponent(DtoBcfApiComponent basedtodata)
        {
            if (basedtodata == null)
                return;
            this.IfcGuid = basedtodata.IfcGuid;
            this.OriginatingSystem = basedtodata.OriginatingSystem;
            this.AuthoringToolId = basedtodata.AuthoringToolId;
        }
    }

    /// <summary>
    /// Optional hints about the view's intended visibility.
    /// </summary>
    public class DtoBcfApiVisibility
    {
        /// <summary>
        /// If false then all components, other than those in the exception element shall be considered to be
        /// invisible. If true then all components, other than those in the exception element shall be considered
        /// to be visible.
        /// </summary>
        /// <value>true</value>
        [JsonProperty("default_visibility")]
        public Boolean DefaultVisibility { get; set; }

        /// <summary>
        /// Collection of components with info that identifies them in authoring tools.
        /// </summary>
        /// <value>The exceptions.</value>
        [JsonProperty("exceptions", NullValueHandling = NullValueHandling.Ignore)]
        public List<DtoBcfApiComponent> Exceptions { get; set; }

        /// <summary>
        /// Optional hints about the view's intended visibility.
        /// </summary>
        /// <value>The view setup hints.</value>
        [JsonProperty("view_setup_hints", NullValueHandling = NullValueHandling.Ignore)]
        public DtoBcfApiViewSetupHints ViewSetupHints { get; set; }

        /// <summary>
        /// A new visibility hides every component except the exceptions until DefaultVisibility is
        /// set to true.
        /// </summary>
        public DtoBcfApiVisibility()
        {
            DefaultVisibility = false;
        }

        /// <summary>
        /// With a null source DefaultVisibility stays false, because the field initializer of the
        /// parameterless constructor does not run here.
        /// </summary>
        public DtoBcfApiVisibility(DtoBcfApiVisibility basedtodata)
        {
            if (basedtodata == null)
                return;
            this.DefaultVisibility = basedtodata.DefaultVisibility;
            // Only the list is new; the component objects in it are shared with the source.
            this.Exceptions = (basedtodata.Exceptions == null) ? null : new List<DtoBcfApiComponent>(basedtodata.Exceptions);
            // View setup hints get their own copy, so flag changes on the copy do not reach the
            // source.
            this.ViewSetupHints = (basedtodata.ViewSetupHints == null) ? null : new DtoBcfApiViewSetupHints(basedtodata.ViewSetupHints);
        }
    }

    /// <summary>
    /// Colors assigned to collections of Components.
    /// </summary>
    public class DtoBcfApiColoring
    {
        /// <summary>
        /// </summary>
        /// <value>The color.</value>
        [JsonProperty("color")]
        public string Color { get; set; }

        /// <summary>
        /// Collection of components with a GUID that identifies them in authoring tools.
        /// </summary>
        /// <value>The components.</value>
        [JsonProperty("components")]
        public List<DtoBcfApiComponent> Components { get; set; }

        /// <summary>
        /// Leaves Color and Components null.
        /// </summary>
        public DtoBcfApiColoring() { }

        /// <summary>
        /// Copy constructor; a null source gives an empty coloring.
        /// </summary>
        public DtoBcfApiColoring(DtoBcfApiColoring basedtodata)
        {
            if (basedtodata == null)
                return;
            this.Color = basedtodata.Color;

            // A null component list stays null in the copy.
            if (basedtodata.Components != null)
            {
                // New list holding the same component objects as the source.
                this.Components = new List<DtoBcfApiComponent>(basedtodata.Components);
            }
        }
    }

    /// <summary>
    /// Defines the currently selected components.
    /// For each component the global universally unique identifier ("GUID")
    /// as defined for the original IFC entity is specified.
    /// </summary>
    public class DtoBcfApiComponentsGeneral
    {
        /// <summary>
        /// List of selected elements
        /// </summary>
        /// <value>The selection.</value>
        [JsonProperty("selection", NullValueHandling = NullValueHandling.Ignore)]
        public List<DtoBcfApiComponent> Selection { get; set; }

        /// <summary>
        /// List of coloring objects - colors to include in that coloring.
        /// </summary>
        /// <value>The coloring.</value>
        [JsonProperty("coloring", NullValueHandling = NullValueHandling.Ignore)]
        public List<DtoBcfApiColoring> Coloring { get; set; }

        /// <summary>
        /// Optional hints about the view's intended visibility.
        /// </summary>
        /// <value>The visibility.</value>
        [JsonProperty("visibility", NullValueHandling = NullValueHandling.Ignore)]
        public DtoBcfApiVisibility Visibility { get; set; }

        /// <summary>
        /// A new instance starts with empty Selection and Coloring lists, so both go into the JSON
        /// as empty arrays, not omitted. Visibility stays null and is omitted.
        /// </summary>
        public DtoBcfApiComponentsGeneral()
        {
            Selection = new List<DtoBcfApiComponent>();
            Coloring = new List<DtoBcfApiColoring>();
        }

        /// <summary>
        /// The copy keeps null lists null, so a copy can differ from a newly constructed instance.
        /// </summary>
        public DtoBcfApiComponentsGeneral(DtoBcfApiComponentsGeneral basedtodata)
        {
            if (basedtodata == null)
                return;
            // Only the lists are new; the components and colorings in them are shared with the
            // source.
            this.Selection = (basedtodata.Selection == null) ? null : new List<DtoBcfApiComponent>(basedtodata.Selection);
            this.Coloring = (basedtodata.Coloring == null) ? null : new List<DtoBcfApiColoring>(basedtodata.Coloring);
            // Visibility is copied into a new object through its own copy constructor.
            this.Visibility = (basedtodata.Visibility == null) ? null : new DtoBcfApiVisibility(basedtodata.Visibility);
        }
    }

    /// <summary>
    /// Purpose.
    /// </summary>
    public class DtoBcfApiViewpointDataBase
    {
        /// <summary>
        /// Index of the viewpoint file.
        /// </summary>
        /// <value>The index.</value>
        [JsonProperty("index", NullValueHandling = NullValueHandling.Ignore)]
        public Int32? Index { get; set; }

        /// <summary>
        /// Viewpoint identification.
        /// </summary>
        /// <value>The GUID.</value>
        [JsonProperty("guid")]
        public String Guid { get; set; }

        /// <summary>
        /// Orthogonal camera data.
        /// </summary>
        /// <value>The orthogonal camera.</value>
        [JsonProperty("orthogonal_camera", NullValueHandling = NullValueHandling.Ignore)]
        public DtoBcfApiOrthogonalCamera OrthogonalCamera { get; set; }

        /// <summary>
        /// Perspective camera data.
        /// </summary>
        /// <value>The perspective camera.</value>
        [JsonProperty("perspective_camera", NullValueHandling = NullValueHandling.Ignore)]
        public DtoBcfApiPerspectiveCamera PerspectiveCamera { get; set; }

        /// <summary>
        /// Lines data.
        /// </summary>
        /// <value>The lines.</value>
        [JsonProperty("lines", NullValueHandling = NullValueHandling.Ignore)]
        public List<DtoBcfApiLine> Lines { get; set; }

        /// <summary>
        /// ClipingPlanes data.
        /// </summary>
        /// <value>The clipping planes.</value>
        [JsonProperty("clipping_planes", NullValueHandling = NullValueHandling.Ignore)]
        public List<DtoBcfApiClippingPlane> ClippingPlanes { get; set; }

        /// <summary>
        /// Snapshot data.
        /// </summary>
        /// <value>The Snapshot.</value>
        [JsonProperty("snapshot", NullValueHandling = NullValueHandling.Ignore)]
        public DtoBcfApiSnapshot Snapshot { get; set; }

        /// <summary>
        /// All fields start null; each one except Guid is then left out of the JSON.
        /// </summary>
        public DtoBcfApiViewpointDataBase() { }

        /// <summary>
        /// Copy constructor; a null source gives an empty viewpoint.
        /// </summary>
        public DtoBcfApiViewpointDataBase(DtoBcfApiViewpointDataBase basedtodata)
        {
            if (basedtodata == null)
                return;
            this.Index = basedtodata.Index;
            this.Guid = basedtodata.Guid;
            // Cameras and snapshot become new objects; either camera may be null.
            this.OrthogonalCamera = (basedtodata.OrthogonalCamera == null) ? null : new DtoBcfApiOrthogonalCamera(basedtodata.OrthogonalCamera);
            this.PerspectiveCamera = (basedtodata.PerspectiveCamera == null) ? null : new DtoBcfApiPerspectiveCamera(basedtodata.PerspectiveCamera);
            // The Lines and ClippingPlanes lists are new, but the line and plane objects in them
            // are shared with the source.
            this.Lines = (basedtodata.Lines == null) ? null : new List<DtoBcfApiLine>(basedtodata.Lines);
            this.ClippingPlanes = (basedtodata.ClippingPlanes == null) ? null : new List<DtoBcfApiClippingPlane>(basedtodata.ClippingPlanes);
            this.Snapshot = (basedtodata.Snapshot == null) ? null : new DtoBcfApiSnapshot(basedtodata.Snapshot);
        }
    }

    /// <summary>
    /// Purpose.
    /// </summary>
    public class DtoBcfApiViewpointDataGet : DtoBcfApiViewpointDataBase
    {
        /// <summary>
        /// Bitmaps data (max. 1).
        /// </summary>
        /// <value>The bitmaps.</value>
        [JsonProperty("bitmaps", NullValueHandling = NullValueHandling.Ignore)]
        public List<DtoBcfApiBitmap> Bitmaps { get; set; }

        /// <summary>
        /// Leaves Bitmaps null, so it is left out of the JSON.
        /// </summary>
        public DtoBcfApiViewpointDataGet() { }

        /// <summary>
        /// The base copies the common viewpoint data; Bitmaps gets a new list that shares its
        /// bitmap objects.
        /// </summary>
        public DtoBcfApiViewpointDataGet(DtoBcfApiViewpointDataGet basedtodata) : base(basedtodata)
        {
            if (basedtodata == null)
                return;
            this.Bitmaps = (basedtodata.Bitmaps == null) ? null : new List<DtoBcfApiBitmap>(basedtodata.Bitmaps);
        }
    }

    /// <summary>
    /// Purpose.
    /// </summary>
    public class DtoBcfApiViewpointDataInput : DtoBcfApiViewpointDataBase
    {
        /// <summary>
        /// Bitmaps data (max. 1).
        /// </summary>
        /// <value>The bitmaps.</value>
        [JsonProperty("bitmaps", NullValueHandling = NullValueHandling.Ignore)]
        public List<DtoBcfApiBitmapInput> Bitmaps { get; set; }

        /// <summary>
        /// Optional component information.
        /// </summary>
        /// <value>The components.</value>
        [JsonProperty("components", NullValueHandling = NullValueHandling.Ignore)]
        public DtoBcfApiComponentsGeneral Components { get; set; }

        /// <summary>
        /// Leaves Bitmaps and Components null.
        /// </summary>
        public DtoBcfApiViewpointDataInput() { }

        /// <summary>
        /// Converts a base or read viewpoint into input form; bitmaps and components are dropped,
        /// and a null source gives an empty viewpoint.
        /// </summary>
        public DtoBcfApiViewpointDataInput(DtoBcfApiViewpointDataBase basedtodata) : base( basedtodata )
        {
            Bitmaps = null;
            Components = null;
        }

        /// <summary>
        /// Input-to-input copy. C# picks this overload over the base one only when the argument's
        /// static type is DtoBcfApiViewpointDataInput.
        /// </summary>
        public DtoBcfApiViewpointDataInput(DtoBcfApiViewpointDataInput basedtodata) : base(basedtodata)
        {
            if (basedtodata == null)
                return;
            // The bitmap list is new but shares its bitmap objects with the source.
            this.Bitmaps = (basedtodata.Bitmaps == null) ? null : new List<DtoBcfApiBitmapInput>(basedtodata.Bitmaps);
            // Components is copied through its own copy constructor.
            this.Components = (basedtodata.Components == null) ? null : new DtoBcfApiComponentsGeneral(basedtodata.Components);
        }
    }

    // Data Transfer class for file reading. Only for internal purpose.
    // No changes for REST-API
    public class DtoBcfApiViewpointDataOutput
    {
        /// <summary>
        /// Dictionary viewpoint data -   key: viewpoint_id = snapshot_id (Guid),
        /// value: class (index, guid, OrthogonalCamera, PerspectiveCamera, Lines, ClippingPlanes, Bitmaps, Snapshot)
        /// </summary>
        public List<DtoBcfApiViewpointDataGet> DtoFileViewpointDataListOut = new List<DtoBcfApiViewpointDataGet>();

        /// <summary>
        /// Dictionary component data - key: component_id (Guid), value: components
        /// </summary>
        public Dictionary<Guid, List<DtoBcfApiComponentsGeneral>> DtoFileViewpointComponentDataListOut = new Dictionary<Guid, List<DtoBcfApiComponentsGeneral>>();
    }

    /// <summary>
    /// Data Transfer class for issue import. Only for internal purpose.
    /// No changes for REST-API
    /// </summary>
    public class DtoBcfIdMapper
    {
        /// <summary>
        /// Stays null until a database id has been assigned.
        /// </summary>
        public Guid? Id { get; set; } // id from database by import

        public Guid BcfId { get; set; }
    }

    /// <summary>
    /// Data Transfer class for issue import. Only for internal purpose.
    /// No changes for REST-API
    /// </summary>
    public class DtoBcfAttnameMapper
    {
        /// <summary>
        /// Id created for the new attribute set.
        /// </summary>
        public Guid Id { get; set; } // new id

        public string Name { get; set; } // name of new attribute set
    }

    /// <summary>
    /// No members beyond those of BaseDto.
    /// </summary>
    public class DtoShortOneIssueInfo : BaseDto
    {
    }

    /// <summary>
    /// Data Transfer class for issue import. Only for internal purpose.
    /// No changes for REST-API
    /// </summary>
    public class DtoOneIssueFromBcf
    {
        /// <summary>
        /// Issue element from BimIssue zip.
        /// </summary>
        /// <value>The issue.</value>
        [JsonProperty("issue")]
        public DtoIssue Issue { get; set; }

        /// <summary>
        /// Ppin element from BimIssue zip.
        /// </summary>
        /// <value>The pins.</value>
        [JsonProperty("pins", NullValueHandling = NullValueHandling.Ignore)]
        public List<DtoPin> Pins { get; set; }

        /// <summary>
        /// Comment element from BimIssue zip.
        /// </summary>
        /// <value>The comments.</value>
        [JsonProperty("comments", NullValueHandling = NullValueHandling.Ignore)]
        public List<DtoComment> Comments { get; set; }

        /// <summary>
        /// Hyperlink element from BimIssue zip.
        /// </summary>
        /// <value>The hyperlinks.</value>
        [JsonProperty("hyperlinks", NullValueHandling = NullValueHandling.Ignore)]
        public List<DtoHyperlink> Hyperlinks { get; set; }

        /// <summary>
        /// Attachment element from BimIssue zip.
        /// </summary>
        /// <value>The attachments.</value>
        [JsonProperty("attachments", NullValueHandling = NullValueHandling.Ignore)]
        public List<DtoAttachment> Attachments { get; set; }
    }

    /// <summary>
    /// Error messages class.
    /// </summary>
    public class DtoBcfOneErrorMessage
    {
        /// <summary>
        /// Error type.
        /// </summary>
        /// <value>The type of the problem.</value>
        [JsonProperty("problem_type")]
        [CheckIsEnum(typeof(BcfProblemType), true)]
        public string ProblemType { get; set; }

        /// <summary>
        /// Error label.
        /// </summary>
        /// <value>The error.</value>
        [JsonProperty("title")]
        public string Title { get; set; }

        /// <summary>
        /// Error label.
        /// </summary>
        /// <value>The error.</value>
        [JsonProperty("parametricTitle", NullValueHandling = NullValueHandling.Ignore)]
        public string ParametricTitle { get; set; }

        /// <summary>
        /// Issue description.
        /// </summary>
        /// <value>The description.</value>
        [JsonProperty("description", NullValueHandling = NullValueHandling.Ignore)]
        public string Description { get; set; }

        /// <summary>
        /// bcf id for issue (only for import).
        /// </summary>
        /// <value>The identifier of the issue bcf.</value>
        [JsonProperty("issue_bcf_id", NullValueHandling = NullValueHandling.Ignore)]
        public string IssueBcfId { get; set; }

        /// <summary>
        /// Id of Title.
        /// </summary>
        /// <value>The title identifier.</value>
        [JsonProperty("title_id", NullValueHandling = NullValueHandling.Ignore)]
        public string TitleId { get; set; }

        /// <summary>
        /// (only for import).
        /// </summary>
        /// <value>The error attribute.</value>
        [JsonProperty("errorAttribute", NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, string> ErrorAttribute { get; set; }

        /// <summary>
        /// (only for import).
        /// </summary>
        /// <value>The title parameters.</value>
        [JsonProperty("titleParameters", NullValueHandling = NullValueHandling.Ignore)]
        public Dictionary<string, string> TitleParameters { get; set; }

        /// <summary>
        /// Defaults to an error with the general BCF error title; the lookup key err_BCF_000 must
        /// exist in generalBcfErrorStrings, or the dictionary indexer throws.
        /// </summary>
        public DtoBcfOneErrorMessage()
        {
            // The enum member name is stored, which keeps the value within the CheckIsEnum rule on
            // ProblemType.
            ProblemType = BcfProblemType.error.ToString();
            Title = Sdk.IfcData.IfcStaticData.generalBcfErrorStrings["err_BCF_000"];
            ParametricTitle = null;
            Description = null;
            IssueBcfId = null;
            TitleId = null;
            ErrorAttribute = null;
            TitleParameters = null;
        }

        /// <summary>
        /// Only type and title are set; every optional field stays null and is left out of the
        /// JSON.
        /// </summary>
        public DtoBcfOneErrorMessage(BcfProblemType problemType, string title)
        {
            ProblemType = problemType.ToString();
            Title = title;
            ParametricTitle = null;
            Description = null;
            IssueBcfId = null;
            TitleId = null;
            ErrorAttribute = null;
            TitleParameters = null;
        }

        /// <summary>
        /// Note the parameter order: the BCF id and title id come before the description, the
        /// parametric title after the error attributes.
        /// </summary>
        public DtoBcfOneErrorMessage(BcfProblemType problemType, string title, string issueBcfId, string titleId, string description,
                                Dictionary<string, string> errorAttribute, string parametricTitle, Dictionary<string, string> titleParameters)
        {
            ProblemType = problemType.ToString();
            Title = title;
            ParametricTitle = parametricTitle;
            Description = description;
            IssueBcfId = issueBcfId;
            TitleId = titleId;
            // The dictionaries are copied, so later changes to the caller's dictionaries do not
            // reach this message.
            ErrorAttribute = (errorAttribute != null) ? new Dictionary<string, string>(errorAttribute) : null;
            TitleParameters = (titleParameters != null) ? new Dictionary<string, string>(titleParameters) : null;
        }

        /// <summary>
        /// With a null source every field, including ProblemType and Title, stays null, unlike the
        /// parameterless constructor.
        /// </summary>
        public DtoBcfOneErrorMessage(DtoBcfOneErrorMessage other)
        {
            if (other == null)
                return;
            ProblemType = other.ProblemType;
            Title = other.Title;
            ParametricTitle = other.ParametricTitle;
            Description = other.Description;
            IssueBcfId = other.IssueBcfId;
            TitleId = other.TitleId;
            // New dictionaries for the copy; the string keys and values are shared with the
            // source.
            ErrorAttribute = (other.ErrorAttribute != null) ? new Dictionary<string, string>(other.ErrorAttribute) : null;
            TitleParameters = (other.TitleParameters != null) ? new Dictionary<string, string>(other.TitleParameters) : null;
        }
    }
}
