using System;
using Newtonsoft.Json;
using CyleNo.Sdk.Data.Validation;

namespace CyleNo.Sdk.Data.TenantDto
{
    /// <summary>
    /// Represents a markup topic points. All co-ordinates are given in meters. The also means
    /// that viewpoint.bcfv files shall use meters as the unit. Importing applcations shall
    /// make a suitable scaling if necessary.
    /// </summary>
    public class DtoBcfApiLine
    {
        /// <summary>
        /// start_Point
        /// </summary>
        /// <value>The line.</value>
        [JsonProperty("start_point")]
        public DtoBcfApiPointDirection StartPoint { get; set; }

        /// <summary>
        /// end_point
        /// </summary>
        /// <value>The line.</value>
        [JsonProperty("end_point")]
        public DtoBcfApiPointDirection EndPoint { get; set; }

        /// <summary>
        /// Leaves both points null, as deserialization expects.
        /// </summary>
        public DtoBcfApiLine() { }

        /// <summary>
        /// Copy constructor: a null source gives an empty line instead of throwing.
        /// </summary>
        public DtoBcfApiLine(DtoBcfApiLine basedtodata)
        {
            if (basedtodata == null)
                return;
            // Each point is copied into a new object, so changing the copy's points leaves the
            // source alone. A null point is passed straight into the point copy constructor.
            this.StartPoint = new DtoBcfApiPointDirection(basedtodata.StartPoint);
            this.EndPoint = new DtoBcfApiPointDirection(basedtodata.EndPoint);
        }
    }

    /// <summary>
    /// Represents a markup cliping plane - support for section viewpoints and animation. All co-ordinates are given in
    /// meters. The also means that viewpoint.bcfv files shall use meters as the unit.
    /// Importing applcations shall make a suitable scaling if necessary.
    /// </summary>
    public class DtoBcfApiClippingPlane
    {
        /// <summary>
        /// Exists as long for location.
        /// </summary>
        /// <value>The location.</value>
        [JsonProperty("location")]
        public DtoBcfApiPointDirection Location { get; set; }

        /// <summary>
        /// Exists as long for direction.
        /// </summary>
        /// <value>The direction.</value>
        [JsonProperty("direction")]
        public DtoBcfApiPointDirection Direction { get; set; }

        /// <summary>
        /// Leaves location and direction null for deserialization.
        /// </summary>
        public DtoBcfApiClippingPlane() { }

        /// <summary>
        /// Copy constructor; a null source gives an empty plane.
        /// </summary>
        public DtoBcfApiClippingPlane(DtoBcfApiClippingPlane basedtodata)
        {
            if (basedtodata == null)
                return;
            // Location and direction are copied into new objects rather than shared with the
            // source.
            this.Location = new DtoBcfApiPointDirection(basedtodata.Location);
            this.Direction = new DtoBcfApiPointDirection(basedtodata.Direction);
        }
    }

    /// <summary>
    /// Represents a markup bitmap - all co-ordinates are given in meters.
    /// Also means that viewpoint.bcfv files shall use meters as the unit.
    /// ...\Snippets\<name>.<ext>
    /// </summary>
    public class DtoBcfApiBitmap : DtoBcfApiBaseDto
    {
        /// <summary>
        /// Supported values: png or jpeg.
        /// </summary>
        /// <value>The type of the bitmap.</value>
        [JsonProperty("bitmap_type")]
        [CheckIsEnum(typeof(BitmapType),true)]
        public string BitmapType { get; set; }

        /// <summary>
        /// Location of the bitmap.
        /// </summary>
        /// <value>The location.</value>
        [JsonProperty("location")]
        public DtoBcfApiPointDirection Location { get; set; }

        /// <summary>
        /// Normal direction of the bitmap.
        /// </summary>
        /// <value>The normal.</value>
        [JsonProperty("normal")]
        public DtoBcfApiPointDirection Normal { get; set; }

        /// <summary>
        /// Up direction of the bitmap.
        /// </summary>
        /// <value>The up.</value>
        [JsonProperty("up")]
        public DtoBcfApiPointDirection Up { get; set; }

        /// <summary>
        /// Height of the bitmap in meters.
        /// </summary>
        /// <value>The height.</value>
        [JsonProperty("height")]
        public Double Height { get; set; }

        /// <summary>
        /// Leaves all fields at their defaults, with Height at 0.
        /// </summary>
        public DtoBcfApiBitmap() : base() { }

        /// <summary>
        /// The base copy runs first; a null source then leaves every field of this class at its
        /// default.
        /// </summary>
        public DtoBcfApiBitmap(DtoBcfApiBitmap basedtodata) : base(basedtodata)
        {
            if (basedtodata == null)
                return;
            // BitmapType is a string and can be shared, while the three vectors are copied into
            // new objects.
            this.BitmapType = basedtodata.BitmapType;
            this.Location = new DtoBcfApiPointDirection(basedtodata.Location);
            this.Normal = new DtoBcfApiPointDirection(basedtodata.Normal);
            this.Up = new DtoBcfApiPointDirection(basedtodata.Up);
            this.Height = basedtodata.Height;
        }
    }
    /// <summary>
    /// Adds the raw bitmap payload that is sent with a bitmap.
    /// </summary>
    public class DtoBcfApiBitmapInput : DtoBcfApiBitmap
    {
        /// <summary>
        /// Empty for BCF xml-Green 4.0 and 5/2.
        /// </summary>
        /// <value>The bitmap data.</value>
        [JsonProperty("bitmap_data")]
        public String BitmapData { get; set; }
        /// <summary>
        /// Initializes a new instance of the <see cref="T:System.Object"/> class.
        /// </summary>
        public DtoBcfApiBitmapInput() : base() { }

        /// <summary>
        /// Copies the payload string too; the base part is copied by the DtoBcfApiBitmap
        /// constructor.
        /// </summary>
        public DtoBcfApiBitmapInput(DtoBcfApiBitmapInput basedtodata) : base(basedtodata)
        {
            if (basedtodata == null)
                return;
            this.BitmapData = basedtodata.BitmapData;
        }

        /// <summary>
        /// Builds an input bitmap from a plain bitmap, so BitmapData stays null.
        /// </summary>
        public DtoBcfApiBitmapInput(DtoBcfApiBitmap basedtodata): base (basedtodata) { }
    }

    /// <summary>
    /// Snippet - BCF xml Green 5/2
    /// </summary>
    public class DtoBcfApiSnapshot
    {
        /// <summary>
        /// Supported values: ".png" or ".jpeg".
        /// </summary>
        /// <value>The type of the bitmap.</value>
        [JsonProperty("snapshot_type")]
        [CheckIsEnum(typeof(BitmapType), true)]
        public String SnapshotType { get; set; }

        /// <summary>
        /// clients shall place the snapshot file adjacent to the viewpoint file
        /// </summary>
        /// <value>The bitmap data.</value>
        [JsonProperty("snapshot_data", NullValueHandling = NullValueHandling.Ignore)]
        public String SnapshotData { get; set; }

        /// <summary>
        /// Leaves type and data null; a null SnapshotData is omitted from the JSON.
        /// </summary>
        public DtoBcfApiSnapshot() { }

        /// <summary>
        /// Copy constructor; both fields are strings and are shared with the source.
        /// </summary>
        public DtoBcfApiSnapshot(DtoBcfApiSnapshot basedtodata)
        {
            if (basedtodata == null)
                return;
            this.SnapshotType = basedtodata.SnapshotType;
            this.SnapshotData = basedtodata.SnapshotData;
        }
    }

    /// <summary>
    /// Position, view direction and up vector shared by both camera kinds.
    /// </summary>
    public class DtoBcfApiBaseCamera
    {
        /// <summary>
        /// Camera view point.
        /// </summary>
        /// <value>The camera view point.</value>
        [JsonProperty("camera_view_point")]
        public DtoBcfApiPointDirection CameraViewPoint { get; set; }

        /// <summary>
        /// Camera direction.
        /// </summary>
        /// <value>The camera direction.</value>
        [JsonProperty("camera_direction")]
        public DtoBcfApiPointDirection CameraDirection { get; set; }

        /// <summary>
        /// Camera up vector.
        /// </summary>
        /// <value>The camera up vector.</value>
        [JsonProperty("camera_up_vector")]
        public DtoBcfApiPointDirection CameraUpVector { get; set; }

        /// <summary>
        /// Leaves all three vectors null.
        /// </summary>
        public DtoBcfApiBaseCamera() { }

        /// <summary>
        /// Copy constructor; each vector becomes a new object, and a null source gives an empty
        /// camera.
        /// </summary>
        public DtoBcfApiBaseCamera(DtoBcfApiBaseCamera basedtodata)
        {
            if (basedtodata == null)
                return;
            this.CameraViewPoint = new DtoBcfApiPointDirection(basedtodata.CameraViewPoint);
            this.CameraDirection = new DtoBcfApiPointDirection(basedtodata.CameraDirection);
            this.CameraUpVector = new DtoBcfApiPointDirection(basedtodata.CameraUpVector);
        }
    }

    /// <summary>
    /// Represents an orthogonal camera. CameraViewPoint, CameraUpVector and CameraDirection
    /// are given in meters. The also means that viewpoint.bcfv files shall use meters as the unit.
    /// </summary>
    public class DtoBcfApiOrthogonalCamera : DtoBcfApiBaseCamera
    {
        /// <summary>
        /// View To World Scale in meters.
        /// </summary>
        /// <value>The width.</value>
        [JsonProperty("view_to_world_scale")]
        public Double ViewToWorldScale { get; set; }

        /// <summary>
        /// Leaves the scale at 0 and the vectors null.
        /// </summary>
        public DtoBcfApiOrthogonalCamera() { }

        /// <summary>
        /// The base copy runs first and handles a null source on its own; the early return only
        /// skips the scale.
        /// </summary>
        public DtoBcfApiOrthogonalCamera(DtoBcfApiOrthogonalCamera basedtodata) : base(basedtodata)
        {
            if (basedtodata == null)
                return;
            this.ViewToWorldScale = basedtodata.ViewToWorldScale;
        }
    }

    /// <summary>
    /// Represents an perspective camera. CameraViewPoint, CameraUpVector and CameraDirection
    /// are given in meters. The also means that viewpoint.bcfv files shall use meters as the unit.
    /// </summary>
    public class DtoBcfApiPerspectiveCamera : DtoBcfApiBaseCamera
    {
        /// <summary>
        /// Field of view.
        /// </summary>
        /// <value>The width.</value>
        [JsonProperty("field_of_view")]
        public Double FieldOfView { get; set; }

        /// <summary>
        /// Leaves the field of view at 0 and the vectors null.
        /// </summary>
        public DtoBcfApiPerspectiveCamera() { }

        /// <summary>
        /// The base copies the vectors; this adds only FieldOfView.
        /// </summary>
        public DtoBcfApiPerspectiveCamera(DtoBcfApiPerspectiveCamera basedtodata) : base(basedtodata)
        {
            if (basedtodata == null)
                return;
            this.FieldOfView = basedtodata.FieldOfView;
        }
    }

    /// <summary>
    /// Optional hints about the view's intended visibility.
    /// </summary>
    public class DtoBcfApiViewSetupHints
    {
        /// <summary>
        /// Shall default to true if omitted.
        /// </summary>
        /// <value>The spaces visible.</value>
        [JsonProperty("spaces_visible", NullValueHandling = NullValueHandling.Ignore)]
        public Boolean? SpacesVisible { get; set; }

        /// <summary>
        /// Shall default to true if omitted.
        /// </summary>
        /// <value>The space boundaries visible.</value>
        [JsonProperty("space_boundaries_visible", NullValueHandling = NullValueHandling.Ignore)]
        public Boolean? SpaceBoundariesVisible { get; set; }

        /// <summary>
        /// Shall default to true if omitted.
        /// </summary>
        /// <value>The openings visible.</value>
        [JsonProperty("openings_visible", NullValueHandling = NullValueHandling.Ignore)]
        public Boolean? OpeningsVisible { get; set; }

        /// <summary>
        /// Null here means omitted, and omitted properties are left out of the JSON so that readers
        /// apply their own default of true.
        /// </summary>
        public DtoBcfApiViewSetupHints()
        {
            this.SpacesVisible = null;
            this.SpaceBoundariesVisible = null;
            this.OpeningsVisible = null;
        }

        /// <summary>
        /// Copies the three nullable flags, keeping null as null.
        /// </summary>
        public DtoBcfApiViewSetupHints(DtoBcfApiViewSetupHints basedtodata)
        {
            if (basedtodata == null)
                return;
            this.SpacesVisible = basedtodata.SpacesVisible;
            this.SpaceBoundariesVisible = basedtodata.SpaceBoundariesVisible;
            this.OpeningsVisible = basedtodata.OpeningsVisible;
        }
    }
}
