/*
 * Models a saved 3D scene: view box, camera, object selection sets, clipping planes, rotation
 * center, topology and layers, all bound to JSON names. Each part has an initializer that fills in
 * defaults, and DtoScene.InitializeValues chains them to build a complete empty scene.
 * CheckAndInitializeSceneCameraValues swaps an incomplete camera for the default one. DtoScene and
 * DtoSceneEx convert into each other through constructors that share nested objects such as the
 * camera by reference and copy only the clipping plane list, so edits made through either object
 * show in both.
 */
using CyleNo.Sdk.Data.Authentication;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace CyleNo.Sdk.Data.TenantDto
{
    /// <summary>
    /// Position and Size are each expected to hold three nullable numbers, one per axis.
    /// </summary>
    public class DtoSceneViewMode
    {
        [Newtonsoft.Json.JsonProperty("position")]
        public double?[] Position { get; set; }

        [Newtonsoft.Json.JsonProperty("size")]
        public double?[] Size { get; set; }

        public void InitializeValues()
        {
            // The default box sits at the origin, with an edge of 10000 on every axis.
            Position = new double?[] { 0, 0, 0 };
            Size = new double?[] { 10000, 10000, 10000 };
        }


        /// <summary>
        /// Returns the largest of the first three Size entries, or 0 when Size is null. Each of
        /// those entries must have a value, since Value on an empty nullable throws
        /// InvalidOperationException. Size {4, 9, 2} gives 9.
        /// </summary>
        public double MaximalSize()
        {
            double max = 0;
            if (Size != null)
            {
                max = Math.Max(Size[0].Value, Size[1].Value);
                max = Math.Max(max, Size[2].Value);
            }
            return max;
        }


        /// <summary>
        /// Length of the box diagonal, the square root of the summed squared sizes: {3, 4, 12}
        /// gives 13, and the default 10000 cube gives about 17320.5.
        /// </summary>
        public double DiagonalLength(bool minLength = true)
        {
            double length = 0;
            if (Size != null)
            {
                length = Math.Sqrt((Size[0].Value * Size[0].Value) + (Size[1].Value * Size[1].Value) + (Size[2].Value * Size[2].Value));
            }
            else if (minLength)
            {
                // With no size, 1000 is returned as a floor when minLength is true, otherwise 0.
                length = 1000;
            }
            return length;
        }
    }

    public class DtoSceneCamera
    {
        [Newtonsoft.Json.JsonProperty("fov")]
        public double Fov { get; set; }

        [Newtonsoft.Json.JsonProperty("position")]
        public double[] Position { get; set; }

        [Newtonsoft.Json.JsonProperty("target")]
        public double[] Target { get; set; }

        [Newtonsoft.Json.JsonProperty("euler")]
        public object[] Euler { get; set; }
        /// <summary>
        /// The default camera has a field of view of 45, stands 10000 up the Z axis and looks at
        /// the origin. Euler holds three zero angles followed by the string "XYZ", which is why it
        /// is typed object[].
        /// </summary>
        public void InitializeValues()
        {
            Fov = 45;
            Position = new double[] { 0, 0, 10000 };
            Target = new double[] { 0, 0, 0 };
            Euler = new object[] { 0d, 0d, 0d, "XYZ" };
        }
    }
    public class DtoSectionCutSettings
    {
        [Newtonsoft.Json.JsonProperty("useObjectColorAndOpacity")]
        public bool UseObjectColorAndOpacity { get; set; }

        [Newtonsoft.Json.JsonProperty("showFaces")]
        public bool ShowFaces { get; set; }

        [Newtonsoft.Json.JsonProperty("faceColor")]
        public uint FaceColor { get; set; }

        [Newtonsoft.Json.JsonProperty("faceOpacity")]
        public double FaceOpacity { get; set; }

        [Newtonsoft.Json.JsonProperty("showEdges")]
        public bool ShowEdges { get; set; }

        [Newtonsoft.Json.JsonProperty("edgeColor")]
        public uint EdgeColor { get; set; }

        [Newtonsoft.Json.JsonProperty("edgeOpacity")]
        public double EdgeOpacity { get; set; }

        [Newtonsoft.Json.JsonProperty("edgeThickness")]
        public double EdgeThickness { get; set; }

        [Newtonsoft.Json.JsonProperty("parallelPlaneDistance")]
        public double ParallelPlaneDistance { get; set; }

        [Newtonsoft.Json.JsonProperty("sectionBoxXDistance")]
        public double SectionBoxXDistance { get; set; }

        [Newtonsoft.Json.JsonProperty("sectionBoxYDistance")]
        public double SectionBoxYDistance { get; set; }

        [Newtonsoft.Json.JsonProperty("sectionBoxZDistance")]
        public double SectionBoxZDistance { get; set; }

        [Newtonsoft.Json.JsonProperty("sectionCutPlaneOption")]
        public string SectionCutPlaneOption { get; set; }

        /// <summary>
        /// Resets every setting to fixed defaults: faces and edges shown fully opaque, edge
        /// thickness 5, plane distance 1000, a 12000 section box on each axis and the "single"
        /// plane option.
        /// </summary>
        public void InitializeDefaultValues()
        {
            UseObjectColorAndOpacity = false;

            ShowFaces = true;
            FaceColor = 0xFFCC32;
            FaceOpacity = 1;

            ShowEdges = true;
            EdgeColor = 0x000000;
            EdgeOpacity = 1;
            EdgeThickness = 5;

            ParallelPlaneDistance = 1000;
            SectionBoxXDistance = 12000;
            SectionBoxYDistance = 12000;
            SectionBoxZDistance = 12000;

            SectionCutPlaneOption = "single";

        }
    }

    public class DtoSceneObjects
    {
        [Newtonsoft.Json.JsonProperty("selected")]
        public Guid[] Selected { get; set; }

        [Newtonsoft.Json.JsonProperty("highlighted")]
        public Guid[] Highlighted { get; set; }

        [Newtonsoft.Json.JsonProperty("transparent")]
        public Guid[] Transparent { get; set; }

        [Newtonsoft.Json.JsonProperty("highlightedSelected")]
        public Guid[] HighlightedSelected { get; set; }

        [Newtonsoft.Json.JsonProperty("coloring")]
        public Dictionary<string, Guid[]> Coloring { get; set; }

        [Newtonsoft.Json.JsonProperty("visible")]
        public Guid[] Visible { get; set; }

        /// <summary>
        /// Uses empty arrays and an empty map, so every list serializes as [] or {} and callers can
        /// enumerate without null checks.
        /// </summary>
        public void InitializeEmptyField()
        {
            Selected = new Guid[] { };
            Highlighted = new Guid[] { };
            Transparent = new Guid[] { };
            HighlightedSelected = new Guid[] { };
            Coloring = new Dictionary<string, Guid[]>();
            Visible = new Guid[] { };
        }

    }

    public class DtoSceneClippingPlane
    {
        [Newtonsoft.Json.JsonProperty("axis")]
        public string Axis { get; set; }

        [Newtonsoft.Json.JsonProperty("distance")]
        public double Distance { get; set; }

        [Newtonsoft.Json.JsonProperty("selected")]
        public bool Selected { get; set; }

        [Newtonsoft.Json.JsonProperty("constant")]
        public double Constant { get; set; }

        /// <summary>
        /// Normal, ReferencePoint and SectionCutSettings are omitted from JSON while null.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("normal", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public DtoScene3DPoint Normal { get; set; }

        [Newtonsoft.Json.JsonProperty("referencePoint", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public DtoScene3DPoint ReferencePoint { get; set; }

        [Newtonsoft.Json.JsonProperty("sectionCutOptions", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public DtoSectionCutSettings SectionCutSettings { get; set; }

    }


    public class DtoScene
    {
        [Newtonsoft.Json.JsonProperty("thumbnail", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Thumbnail { get; set; }

        [Newtonsoft.Json.JsonProperty("viewMode", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ViewMode { get; set; }

        [Newtonsoft.Json.JsonProperty("viewBox", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public DtoSceneViewMode ViewBox { get; set; }

        [Newtonsoft.Json.JsonProperty("camera")]
        public DtoSceneCamera Camera { get; set; }

        [Newtonsoft.Json.JsonProperty("objects", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public DtoSceneObjects Objects { get; set; }

        [Newtonsoft.Json.JsonProperty("clippingPlane", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public DtoSceneClippingPlane ClippingPlane { get; set; }

        [Newtonsoft.Json.JsonProperty("clippingPlanes", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public List<DtoSceneClippingPlane> ClippingPlanes { get; set; }

        [Newtonsoft.Json.JsonProperty("rotationCenter")]
        public double?[] RotationCenter { get; set; }

        [Newtonsoft.Json.JsonProperty("topology")]
        public List<DtoProjectTopology> Topology { get; set; }

        [Newtonsoft.Json.JsonProperty("layers")]
        public List<DtoProjectDisciplineForScene> Layers { get; set; }

        [Newtonsoft.Json.JsonProperty("version", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public double?[] Version { get; set; }


        /// <summary>
        /// Leaves Version untouched and ClippingPlane null, which NullValueHandling.Ignore then
        /// omits from JSON; every other member gets a fresh default object.
        /// </summary>
        public void InitializeValues()
        {
            Thumbnail = string.Empty;
            ViewMode = string.Empty;
            ViewBox = new DtoSceneViewMode();
            ViewBox.InitializeValues();

            Camera = new DtoSceneCamera();
            Camera.InitializeValues();

            Objects = new DtoSceneObjects();
            Objects.InitializeEmptyField();

            ClippingPlane = null;
            ClippingPlanes = new List<DtoSceneClippingPlane>();
            RotationCenter = new double?[] { 0, 0, 0 };

            Topology = new List<DtoProjectTopology>();
            Layers = new List<DtoProjectDisciplineForScene>();
        }

        /// <summary>
        /// if scene camera is not having nulls, then it will enter if statement and the camera properties are checked
        /// if one of the camera's value is null, then a new camera of default values will be assigned by InitializeValue function
        /// </summary>
        public void CheckAndInitializeSceneCameraValues()
        {
            // A camera passes only when it is present, Position and Target have exactly three
            // entries, and Euler has at least three, which leaves room for the trailing order
            // string. Otherwise the whole camera, including any Fov, is replaced by the defaults.
            if (Camera != null && Camera.Position != null && Camera.Target != null && Camera.Euler != null && Camera.Position.Length == 3 && Camera.Target.Length == 3 && Camera.Euler.Length >= 3) { } // do nothing
            else
            {
                Camera = new DtoSceneCamera();
                Camera.InitializeValues();
            }

        }

        /// <summary>
        /// converts DtoSceneEx to DtoScene (sad but true)
        /// </summary>
        /// <param name="obj"></param>
        public DtoScene(DtoSceneEx obj)
        {
            Thumbnail = obj.Thumbnail;
            ViewMode = obj.ViewMode;
            ViewBox = obj.ViewBox;
            Camera = obj.Camera;
            Objects = obj.Objects;
            ClippingPlane = obj.ClippingPlane;
            // A new list holding the same plane objects, so adding or removing planes on one scene
            // does not change the other scene's list.
            ClippingPlanes = obj.ClippingPlanes != null ? new List<DtoSceneClippingPlane>(obj.ClippingPlanes) : null;
            RotationCenter = obj.RotationCenter;
            Topology = obj.Topology;
            Layers = obj.Layers;
        }

        /// <summary>
        /// Declaring the converting constructor removes the implicit parameterless one, so this
        /// restores it for plain construction and for deserializers that need it.
        /// </summary>
        public DtoScene()
        {
        }
    }






    /// <summary>
    /// Extends the scene with identity, name, parent, dates, order number, author, attachments and
    /// overlays.
    /// </summary>
    public class DtoSceneEx : DtoScene
    {

        /// <summary>
        /// Attachments is a public field; Newtonsoft still binds it through its JsonProperty
        /// attribute.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("attachments", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public List<DtoShortInfoAttachment> Attachments;
        [Newtonsoft.Json.JsonProperty("Id")]
        public Guid Id { get; set; }
        [Newtonsoft.Json.JsonProperty("name", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string Name { get; set; }

        public DtoSceneEx()
        {
            // Only this constructor stamps Version {1, 0, 0}. The converting constructor below
            // does not run it and takes Version from the source scene instead.
            Version = new double?[] { 1, 0, 0 };
        }

        [Newtonsoft.Json.JsonProperty("parentId", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public Guid ParentId { get; set; }

        /// <summary>
        /// CreatedDate and ModifiedDate are non-nullable, so NullValueHandling.Ignore never drops
        /// them.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("createdDate", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public DateTime CreatedDate { get; set; }

        [Newtonsoft.Json.JsonProperty("modifiedDate", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public DateTime ModifiedDate { get; set; }

        [Newtonsoft.Json.JsonProperty("orderNumber", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public int OrderNumber { get; set; }

        /// <summary>
        /// Author of the scene
        /// </summary>
        [Newtonsoft.Json.JsonProperty("author", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public DtoShortUser Author { get; set; }

        [Newtonsoft.Json.JsonProperty("oldType", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public bool OldType { get; set; }

        [Newtonsoft.Json.JsonProperty("overlays", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public List<DtoObjectsInScene> Overlays { get; set; }

        /// <summary>
        /// Copies the scene members, Version included, from obj; Id, Name and the other DtoSceneEx
        /// members keep their type defaults.
        /// </summary>
        public DtoSceneEx(DtoScene obj)
        {
            Thumbnail = obj.Thumbnail;
            ViewMode = obj.ViewMode;
            ViewBox = obj.ViewBox;
            Camera = obj.Camera;
            Objects = obj.Objects;
            ClippingPlane = obj.ClippingPlane;
            ClippingPlanes = obj.ClippingPlanes != null ? new List<DtoSceneClippingPlane>(obj.ClippingPlanes) : null;
            RotationCenter = obj.RotationCenter;
            Version = obj.Version;
            Topology = obj.Topology;
            Layers = obj.Layers;
        }
    }

    /// <summary>
    /// One overlay entry: an object id and whether that object is shown.
    /// </summary>
    public class DtoObjectsInScene
    {
        [Newtonsoft.Json.JsonProperty("id")]
        public Guid Id { get; set; }
        [Newtonsoft.Json.JsonProperty("visible")]
        public bool Visible { get; set; }
    }
      
}
