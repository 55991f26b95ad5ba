/*
 * Base element type that exposes IFC identity, quantities, material and geometry as typed views
 * over the DtObject property table. Each get reads the table again and each set writes it, so
 * nothing is cached. Geometry comes in several encodings: a Base64 polyhedron blob with a
 * compression flag, a mesh and a CSG tree held either as live objects or as Json.NET containers,
 * and a transform matrix with a Base64 fallback.
 */
using System;
using System.Runtime.InteropServices;
using CyleNo.Sdk.IfcData;
using Newtonsoft.Json;
using CyleNo.Sdk.Data.Converter;
using CyleNo.Sdk.Data.DbCore.CSG;
using CyleNo.Sdk.Data.Geometry;
using Dormebex.NUtilLibrary;

namespace CyleNo.Sdk.Data.DbCore.Building
{
    [DbType("4BA2F80C-A4D7-4D21-9FED-517F15467F24", DbObjectType.Element, DbLayer.BuildingModel)]
    public class RootElement : DtObject
    {
        /// <summary>
        /// Unlike the expression-bodied overrides elsewhere, this initializer runs once per
        /// instance, at construction.
        /// </summary>
        public override string ObjectName { get; } = DbObjectList.Objectname(typeof(RootElement));

        public override Guid Elementtyp => DbObjectList.GetKey(typeof(RootElement));



        /// <summary>
        /// JsonIgnore keeps these accessor views out of Json.NET output; their values are held only
        /// in the property groups named in each call.
        /// </summary>
        [JsonIgnore()]
        public string IfcGloballyUniqueId { get => GetStringProperty("IFC", "IfcGloballyUniqueId"); set => AddProperty("IFC", "IfcGloballyUniqueId", value); }

        [JsonIgnore()]
        public string IfcElementType { get => GetStringProperty("IFC", "IfcElementType"); set => AddProperty("IFC", "IfcElementType", value); }

        /// <summary>
        /// Material is keyed by a fixed GUID string inside the Content group rather than by a
        /// readable name.
        /// </summary>
        [JsonIgnore()]
        public string Material { get => GetStringProperty("Content", "c0f7d432-6f66-4f1a-adab-717e5fa299c1"); set => AddProperty("Content", "c0f7d432-6f66-4f1a-adab-717e5fa299c1", value); }

        [JsonIgnore()]
        public double? Length { get => GetDoubleProperty("Quantity.Length"); set => AddProperty("Quantity.Length", value); }


        [JsonIgnore()]
        public double? Width { get => GetDoubleProperty("Quantity.Width"); set => AddProperty("Quantity.Width", value); }

        [JsonIgnore()]
        public double? Height { get => GetDoubleProperty("Quantity.Height"); set => AddProperty("Quantity.Height", value); }


        [JsonIgnore()]

        public double? Volume { get => GetDoubleProperty("Quantity.Volume"); set => AddProperty("Quantity.Volume", value); }

        [JsonIgnore()]

        public double? Area { get => GetDoubleProperty("Quantity.Area"); set => AddProperty("Quantity.Area", value); }



        [JsonIgnore()]
        public Dormebex.NUtilLibrary.CBaseElementPolyeder BytePolyeder
        {
            get
            {
                // BytePolyeder takes precedence; Picture is read only when the first lookup yields
                // null.
                var base64EncodedData = GetStringProperty("Geometry", "BytePolyeder") ?? GetStringProperty("Geometry", "Picture");
                // A missing Compress entry defaults to 1; the stored short is narrowed to a byte
                // for the deserializer.
                var compress = (byte)(GetInt16Property("Geometry", "Compress") ?? 1);

                if (base64EncodedData == null) return null;
                // Malformed Base64 or a failed deserialization is swallowed and also yields null,
                // so a corrupt blob reads the same as a missing one.
                try
                {
                    var bytes = Convert.FromBase64String(base64EncodedData);
                    return DeserializeVarbinaryMax.DeserializePolyeder(bytes, compress);
                }
                catch
                {
                    return null;
                }
            }
            set
            {
                // Any exception while serializing or storing is discarded, so a failed set can
                // leave the earlier geometry entries as they were.
                try
                {
                    // Writing always uses Brotli and records that choice in Compress, so a later
                    // get decodes with the matching scheme.
                    var bytes = DeserializeVarbinaryMax.SerializePolyeder(value, BinaryCompress.Brotli);
                    var base64EncodedData = Convert.ToBase64String(bytes);
                    AddProperty("Geometry", "BytePolyeder", base64EncodedData);
                    AddProperty("Geometry", "Compress", (byte)BinaryCompress.Brotli);
                }
                catch
                {
                    // ignored exception   
                }
            }
        }

        [JsonIgnore()]
        public DbGeometry Mesh
        {
            get
            {
                // The stored value is either the DbGeometry assigned through the setter or a
                // Json.NET container, which is converted with ToObject; any other type reads as
                // null.
                var mesh = GetProperty("Geometry", "Mesh");
                if (mesh is DbGeometry geometry) return geometry;
                if (mesh is Newtonsoft.Json.Linq.JContainer t) return t.ToObject<DbGeometry>();
                return null;
            }
            set => AddProperty("Geometry", "Mesh", value);
        }

        [JsonIgnore()]
        public CSGTree CsgTree
        {
            get
            {
                // Same two-form handling as Mesh, under the csg key.
                var tree = GetProperty("Geometry", "csg");
                if (tree is CSGTree csgTree) return csgTree;
                if (tree is Newtonsoft.Json.Linq.JContainer t) return t.ToObject<CSGTree>();
                return null;
            }
            set => AddProperty("Geometry", "csg", value);
        }




        /// <summary>
        /// Element/ArticleID is the same entry that Collision.AddCollisionElement fills with
        /// ColArticleId.
        /// </summary>
        [JsonIgnore()]
        public virtual Guid? Template { get => GetGuidProperty("Element", "ArticleID"); set => AddProperty("Element", "ArticleID", value); }

        [JsonIgnore()]
        public virtual TmpMatrix Matrix
        {
            get
            {
                // Element/Matrix wins; the Base64 Geometry/matrix string is read only when that
                // entry is absent or not a TmpMatrix, and the setter never writes it.
                TmpMatrix matrix = GetProperty("Element", "Matrix") as TmpMatrix;
                if (matrix == null)
                {
                    var m = GetStringProperty("Geometry", "matrix");
                    // Text that is not valid Base64 raises FormatException out of this getter.
                    if (!string.IsNullOrEmpty(m)) matrix = new TmpMatrix(Convert.FromBase64String(m));
                }
                return matrix;
            }
            set => AddProperty("Element", "Matrix", value);
        }
    }
}
